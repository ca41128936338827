/*
 * Shows one inventory slot: each instance reads the shared static motimono array at index
 * motimonoNum every frame, hiding its whole object when the slot holds zero or less and otherwise
 * writing a fixed name and description for the slot's item code into monoName. Codes with no
 * branch leave the text as it was.
 */
using UnityEngine;
using UnityEngine.UI;

public class MemoCtrl : MonoBehaviour
{
	public int motimonoNum;
	public int setumeiText;
	public int monoNum;

	public Text setumeiBunsyo;
	public Text monoName;

	public static int[] motimono = new int[12];
	public static string[] motimonoSetumei = new string[12]; 
	// Use this for initialization

	void Start ()
	{
		// The arrays are static, so every instance's Start clears the same twelve descriptions;
		// motimono itself is not reset here.
		for (int I=0; I<12; I++) {
			motimonoSetumei [I] = string.Empty;
		}
			
	}
	// Update is called once per frame
	void Update ()
	{
		
		// motimonoNum must be 0–11 or this lookup throws.
		if (motimono [motimonoNum] <= 0) {
			this.gameObject.SetActiveRecursively (false);
		} else if (motimono [motimonoNum] == 20161) {
			monoName.text = "薬…ベッドサイドにあった薬だ。";
		} else if (motimono [motimonoNum] == 201613) {
			monoName.text = "写真…男女の写真。ロングヘアの女の顔が破られている。";
		} else if (motimono [motimonoNum] == 201500) {
			monoName.text = "イヤリング…カーディガンのポケットの中に入ってたイヤリング。片方しかない";
		} else if (motimono [motimonoNum] == 201614) {
			monoName.text = "メモ…ぐちゃぐちゃに捨ててあったメモ。「ユウが私を殺す」と書いてあった。";
		} else if (motimono [motimonoNum] == 201113) {
			monoName.text = "プリクラ…「ずっと友達だよ」と書いてあるプリクラ。";
		} else if (motimono [motimonoNum] == 201227) {
			monoName.text = "血塗れのナイフ…僕が握っていた、血塗れのナイフ。";
		} else if (motimono [motimonoNum] == 201018) {
			monoName.text = "お菓子のクズ…ソファに落ちていたお菓子のクズ。他の時代にはなかった。";
		} else if (motimono [motimonoNum] == 201626) {
			monoName.text = "変な機械\n机の上に置いてあった、変な機械。時間を移動できる…？";
		} else if (motimono [motimonoNum] == 1000) {
			monoName.text = "髪の毛…死体に付いていた、5cmほどの短い黒髪。";
		} else if (motimono [motimonoNum] == 2015002) {
			monoName.text = "カーディガン…イヤリングが入っていた、僕のシャツと同じ色のカーディガン。";
		}
 	}

	public void OnMouseClick ()
	{
	}
	
}
