/*
 * Shows dialogue in a shared Text. playText stores a new line in voice2, resets TypeCtrl and sets
 * clicked, which makes Update open the box. A click while speaking shows the whole line at once,
 * and the next click closes the box. Calling playText again with the current line shows it in
 * full.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextCtrl : MonoBehaviour {
	public static Text voiced;
	
	public static bool clicked;
	public static bool clicked2;
	public static bool clicked3;
		public GameObject parentObject;
		public GameObject childObject;
		public GameObject childObject2;
		public static string voice2;
		public static bool speaking;
		public static bool clickwait;
	public static float whattimenow;
	int i;
	
	void Start () {
		voiced = this.GetComponent<Text>();
		childObject.SetActive (false);
		childObject2.SetActive (false);
		voiced.enabled = false;
				i = 0;
	}
	
	void Update () {

		// clicked is set by playText and handled once, here, to open the box.
		if (clicked) {
					childObject.SetActive(true);
					childObject2.SetActive(true);
						voiced.enabled = true;
						
						clicked = false;
				} else if (Input.GetMouseButtonDown (0) && speaking) {
						voiced.text = string.Empty;
				// A leading digit 0 to 6 is dropped, and '☆' is never shown: "3Hi☆!" displays
				// "Hi!".
				if(voice2[0] == '0' || voice2[0] == '1' || voice2[0] == '2' || voice2[0] == '3' || voice2[0] == '4' || voice2[0] == '5' || voice2[0] == '6'){
					for (int i = 1; i < voice2.Length; i++) {
										if (voice2 [i] != '☆') {
											voiced.text += voice2 [i];
										}
								}
				}else{
					for (int i = 0; i < voice2.Length; i++) {
						if (voice2 [i] != '☆') {		
							voiced.text += voice2 [i];
							}
					}
				}

						clicked2 = false;
						clicked3 = false;
						// clicked4 tells TypeCtrl the line is finished. clickwait makes the next
						// click close the box.
						TypeCtrl.clicked4 = true;
						speaking = false;
						clickwait = true;
				} else if (Input.GetMouseButtonDown (0) && clickwait) {

						
						childObject.SetActive (false);
						childObject2.SetActive (false);
						voiced.enabled = false;
						voice2 = string.Empty;
				// When ClickCtrl.wooap is set, closing the box raises ClickCtrl.fuckon.
				if(ClickCtrl.wooap == true){ClickCtrl.fuckon = true;}
				}
		}
			
	
	public static void playText(string voice){
		// && binds tighter than ||, so this matches either a repeat of the current line or that
		// one specific pair of lines.
		if (voice2 == voice || voice == "……よく見てみると、片耳にだけピアスをしている。もう片方はどうしたんだろう？落としちゃったのかな？" && voice2 == "…?\u3000短い黒髪がついてる……。\nこの子の髪の毛じゃないみたいだけど…、僕のものでもないな……。") {
			voiced.text = string.Empty;
			if (voice2[0] == '0' || voice2[0] == '1' || voice2[0] == '2' || voice2[0] == '3' || voice2[0] == '4' || voice2[0] == '5' || voice2[0] == '6'){
								for (int i = 1; i < voice2.Length; i++) {
									if (voice2 [i] != '☆') {
										voiced.text += voice2[i];
									}
									
									
								}
						}else{
				for (int i = 0; i < voice2.Length; i++) {
					if (voice2 [i] != '☆') {
						voiced.text += voice2 [i];
					}
				}
						}
						clicked = false;
						speaking = false;
						clicked2 = false;
			clickwait = true;
			ClickCtrl.specialSecond = false;
				} else {
						// The TypeCtrl state is reset, so the new line is typed from index 0.
						TypeCtrl.skipend = false;
						TypeCtrl.skipstart = false;
						TypeCtrl.started = false;
						TypeCtrl.currentIndex = 0;
						voice2 = voice;
						voiced.text = string.Empty;
						clicked = true;
						speaking = true;
						// max counts every character, including any leading digit and '☆'.
						TypeCtrl.max = voice2.Length;
						clicked2 = true;
				}
	}
}
