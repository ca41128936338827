/*
 * Each instance is one item button, bound to slot motimonoNum of MemoCtrl.motimono. Update hides
 * empty slots and names known item codes. Clicks toggle up to three selections in the shared
 * static arrays. clicked copies the chosen codes into saibanHantei, puts those from a fixed set
 * into motteiku, and then loads endingsel.
 */
using UnityEngine;
using UnityEngine.UI;

public class SyuttouCtrl : MonoBehaviour {
	public Text setumeiBunsyo;
	public int motimonoNum;
	public Text monoName;
	public int setumeiText;
	public Button button;
	public int monoNum;
	/// <summary>
	/// Static, so all buttons share it: one entry per slot, with 0 meaning not selected.
	/// </summary>
	public static int[] motimonoSyuttoHantei = new int[12];
	public static int[] saibanHantei = new int[3];
	public static int count = 0;
	public static int seikaikosuu = 0;
	public static int[] motteiku = new int[3];
		int count2;
		bool onof = false;
		
		void Start () {
				// Every instance runs this Start, so each one resets the same shared statics.
				count = 0;
				count2 = 0;
				seikaikosuu = 0;
				int i;
				for (i = 0; i < 12; i++) {
						motimonoSyuttoHantei [i] = 0;
				}
				for (i = 0; i < 3; i++) {
						saibanHantei [i] = -1;
						motteiku [i] = -1;
				}
	}
	// Update is called once per frame
	void Update () {
		// A code of 0 or below deactivates the button. Codes not listed leave the Text unchanged.
		if (MemoCtrl.motimono[motimonoNum] <= 0){
			gameObject.SetActiveRecursively (false);
		}else if(MemoCtrl.motimono [motimonoNum] == 20161){
			monoName.text = "薬";

		}else if(MemoCtrl.motimono [motimonoNum] == 201613){
			monoName.text = "写真";

		}else if(MemoCtrl.motimono [motimonoNum] == 201500){
			monoName.text = "イヤリング";
		}else if(MemoCtrl.motimono [motimonoNum] == 201614){
			monoName.text = "メモ";

		}else if(MemoCtrl.motimono [motimonoNum] == 201113){
			monoName.text = "プリクラ";

		}else if(MemoCtrl.motimono [motimonoNum] == 201227){
			monoName.text = "血濡れのナイフ";
		}else if(MemoCtrl.motimono [motimonoNum] == 201018){
			monoName.text = "お菓子のクズ";
		}else if(MemoCtrl.motimono [motimonoNum] == 201626){
			monoName.text = "変な機械";

		}else if(MemoCtrl.motimono [motimonoNum] == 1000){
			monoName.text = "髪の毛";
		}else if(MemoCtrl.motimono [motimonoNum] == 2015002){
			monoName.text = "カーディガン";
		}
	}

	public void OnMouseClick(){

				ColorBlock Red = button.colors;
				if (onof == true) {
						Red.normalColor = Color.white;
						Red.highlightedColor = Color.white;
						button.colors = Red;
						count -= 1;
						onof = false;
						motimonoSyuttoHantei [motimonoNum] = 0;
				} else {
						// The check comes before the increment, so counts 0, 1 and 2 pass, and at
						// most three items end up selected.
						if (count <= 2) {
								Red.normalColor = Color.yellow;
								Red.highlightedColor = Color.yellow;
								button.colors = Red;
								onof = true;
								count += 1; 
								// The item code itself is stored, so any held item marks its slot
								// as nonzero.
								motimonoSyuttoHantei [motimonoNum] = MemoCtrl.motimono [motimonoNum];
								Debug.Log (motimonoSyuttoHantei [motimonoNum]);
						}
				}
		}
			
	public void clicked(){
				int i;
				// Slots are scanned from 0 to 11, so saibanHantei gets codes in slot order, not
				// click order.
				for (i = 0; i < 12; i++) {
						if (motimonoSyuttoHantei [i] != 0) {
								Debug.Log ("kazu:" + count2);
								saibanHantei [count2] = motimonoSyuttoHantei [i];
								count2 += 1;
						}

				// Only codes 201500, 201626 and 1000 go into motteiku, and seikaikosuu counts
				// them.
				if(motimonoSyuttoHantei[i] == 201500 || motimonoSyuttoHantei[i] == 201626 || motimonoSyuttoHantei[i] == 1000){
				Debug.Log ("seikaikosuu:" + seikaikosuu);
					motteiku [seikaikosuu] = motimonoSyuttoHantei [i];
								seikaikosuu += 1;
				}
				}
		Debug.Log(seikaikosuu);
			Application.LoadLevel ("endingsel");
		}
	}
