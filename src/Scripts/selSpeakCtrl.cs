/*
 * Handles one of five answer buttons for the item at SelCtrl.i in SyuttouCtrl.motteiku. The item
 * code and clickedbutton pick a reply, and the right answer raises the shared correctnum. For
 * three of the items the choice is also stored in SelCtrl.handan. The method then advances
 * SelCtrl.i and sets next, and Update types the reply into speak one character at a time.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class selSpeakCtrl : MonoBehaviour {
	private bool speaking;
	private string playText;
	private float time;
	public Text speak;
	public int clickedbutton;
	private int p;
	/// <summary>
	/// correctnum is static, so every button adds to one total, and nothing here resets it.
	/// </summary>
	public static int correctnum;
	private float waitime = 0.03f;
	public GameObject alltext;
	public static bool next;

	public void buttonCLicked(){

			Debug.Log ("before plus i:" + SelCtrl.i);
			// Restarting p lets a new reply begin from its first character even if the previous
			// reply was still typing.
			p = 0;
			// Only these four codes get a reply; for any other code the index still advances
			// below.
			if (SyuttouCtrl.motteiku [SelCtrl.i] == 201626) {
				alltext.SetActive (true);
				speak.text = string.Empty;
				switch (clickedbutton) {
				case 1:
					playText = "うん。アキを殺すのにタイムマシンは使われたはずだ。";
					correctnum++;
					SelCtrl.handan [1] = 1;
					break;
				case 2:
					playText = "うん。アキを殺すのにタイムマシンは使われてはいないだろう。";
					SelCtrl.handan [1] = 2;
					break;
				case 3:
					playText = "アキを殺害するためには使われていないけれど、間接的には関係があるはずだ。";
					SelCtrl.handan [1] = 3;
					break;
				case 4:
					playText = "アキの死亡とは全然関係がないはずだ。これは、アキのミスリードだ。";
					SelCtrl.handan [1] = 4;
					break;
				case 5:
					playText = "……タイムトラベルなんてありえない。今までのは、僕の幻覚だ…。";
					SelCtrl.handan [1] = 5;
					break;

				}
				speaking = true;

			} else if (SyuttouCtrl.motteiku [SelCtrl.i] == 1000) {
				alltext.SetActive (true);
				speak.text = string.Empty;
				switch (clickedbutton) {
				case 1:
					playText = "そうだ。この短い髪の毛は…アキのもののはずだ。今の彼女との髪の長さは違うけれど…。";
					correctnum++;
					SelCtrl.handan [2] = 1;
					break;
				case 2:
					playText = "そうだ。この短い髪の毛は、マオのもののはずだ。";
					SelCtrl.handan [2] = 2;
					break;
				case 3:
					playText = "そうだ。この短い髪の毛は、ユキのもののはずだ。";
					SelCtrl.handan [2] = 3;
					break;
				case 4:
					playText = "そうだ。この短い髪の毛は、ケイのものだ。髪の長さも、色も、ぴったりだ。";
					SelCtrl.handan [2] = 4;
					break;
				case 5:
					playText = "…この短い髪の毛は、僕のものだ。";
					SelCtrl.handan [2] = 5;
					break;

				}
				speaking = true;
			} else if (SyuttouCtrl.motteiku [SelCtrl.i] == 201500) {
				alltext.SetActive (true);
				speak.text = string.Empty;
				switch (clickedbutton) {
				case 1:
					playText = "このイヤリングは、犯行現場に僕とアキの２人の他にもがいた証拠になるはずだ。";
					correctnum++;
					SelCtrl.handan [0] = 1;
					break;
				case 2:
					playText = "このイヤリングは、僕のアリバイを証明してくれるはずだ。";
					SelCtrl.handan [0] = 2;
					break;
				case 3:
					playText = "このイヤリングは、アキが僕のことを好きだった証拠になる。";
					SelCtrl.handan [0] = 3;
					break;
				case 4:
					playText = "このイヤリングは、僕がアキのことを好きだった証拠だ。";
					SelCtrl.handan [0] = 4;
					break;
				case 5:
					playText = "このイヤリングは、特に何かの証拠ではないな。";
					SelCtrl.handan [0] = 5;
					break;

				}
				speaking = true;



			} else if (SyuttouCtrl.motteiku [SelCtrl.i] == 20161) {

				alltext.SetActive (true);
				speak.text = string.Empty;
				switch (clickedbutton) {
				case 1:
				playText = "この薬を飲まされて眠っていたのは、おそらくアキだ。";
					break;
				case 2:
				playText = "この薬を飲まされ眠っていたのは、…僕だ。";
					correctnum++;
					break;
				case 3:
				playText = "この薬を飲まされ眠っていたのは、アキと僕の２人だ。";
					break;
				case 4:
				playText = "この薬を飲んだのは、僕とアキ以外の誰かだ。";
					break;
				case 5:
				playText = "この薬は、誰もこの殺害のためには使用していない。";
					break;

				}
				speaking = true;
			}
			// SelCtrl.i moves on after every click, matched or not, so each button press uses up
			// one item.
			SelCtrl.i++;

			Debug.Log ("now i:" + SelCtrl.i);
			next = true;
	}


	void Update(){
		Debug.Log ("i syokika:" + SelCtrl.i);
		if (speaking) {
			Debug.Log (playText);
			time += Time.deltaTime;
			int len = playText.Length;
			// Each character waits waitime (0.03 s). When the character about to come next is 。, …
			// or 、, time restarts at -0.05, so that character appears after 0.08 s. The p != len
			// check keeps this look-ahead inside the string.
			if (time > waitime && p < len) {
				speak.text += playText [p];
				p++;
				time = 0;
				if (p != len) {
					if ((playText [p] == '。' || playText [p] == '…' || playText [p] == '、')) {
						time -= 0.05f;
					}
				}

			} else if (p >= len) {
				time = 0;
				p = 0;
				len = 0;
				speaking = false;
			}
		}

	}

}
