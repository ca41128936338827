/*
 * Types TextCtrl.voice2 into TextCtrl.voiced one character per WAIT_TIME while TextCtrl.clicked2
 * is set, advancing the static currentIndex up to the static max. The first character picks the
 * portrait texture. Tags from '<' to '>' are consumed at zero delay and left out. After an opening
 * tag, each printed character is wrapped in its own yellow color markup. Punctuation adds a pause.
 */
using UnityEngine;
using UnityEngine.UI;

public class TypeCtrl : MonoBehaviour
{
		private float waitTimer;
		public static int currentIndex;
	public static bool clicked4;
		private Text test;
		public Texture normal;
		public Texture surp;
		public Texture what;
		public Texture angry;
		public Texture smile;
		public Texture kid;
		public Texture swet;
		public RawImage img;
		public static int max;
		private float WAIT_TIME = 0.05f;
		private string wholeText = "This is a simple text.";
		private string typewriterText = string.Empty;
	public static bool started;

	
		private Text text1;
	public static bool skipstart;
	public static int skipcount;
	public static bool skipend;
		void Update () {
		if (TextCtrl.clicked2) {
			waitTimer += Time.deltaTime;
						if (waitTimer > WAIT_TIME && currentIndex < max) {
				if(currentIndex == 0){
					// Face codes '0' to '6' set the portrait and are not printed; any other first
					// character gets the normal face and is printed.
					switch (TextCtrl.voice2 [currentIndex]) { //voice2はメッセージ
						case '0':
							img.texture = normal;
							break;
						case '1':
							img.texture = surp;
							break;
						case '2':
							img.texture = what;
							break;
						case '3':
							img.texture = angry;
							break;
						case '4':
							img.texture = smile;
							break;
						case '5':
							img.texture = kid;
							break;
						case '6':
							img.texture = swet;
							break;
						default:
							img.texture = normal;
							TextCtrl.voiced.text += TextCtrl.voice2[currentIndex];
							break;
						}
				}else if (TextCtrl.voice2 [currentIndex] != '<') {
					// Inside a tag, characters are dropped until '>' sets skipend. The next
					// character then restores the 0.05 s delay and is printed.
					if(skipstart && !skipend){
						if(TextCtrl.voice2 [currentIndex] == '>'){
							skipend = true;}
						}else{
					WAIT_TIME = 0.05f;
					skipcount = 0;
						skipstart = false;
							if(started){TextCtrl.voiced.text += "<color=#FFFF66>";}
						
						TextCtrl.voiced.text += TextCtrl.voice2[currentIndex];
						if(started){TextCtrl.voiced.text += "</color>";}
				
				}
				}else if (TextCtrl.voice2 [currentIndex+6] == '=') {
					WAIT_TIME = 0;skipend = false;
						skipstart = true;
						started = true;
				
				} else if (TextCtrl.voice2 [currentIndex+6] != '=') {
					WAIT_TIME = 0;skipend = false;
					skipstart = true;
					started = false;
									}

				if(ClickCtrl.wooap == true){
					if(TextCtrl.voice2 [currentIndex] == 'う' ){ClickCtrl.fuckon = true;}
				}


				if(TextCtrl.voice2 [currentIndex] == '…' || TextCtrl.voice2 [currentIndex] == '。' || TextCtrl.voice2[currentIndex] =='？' || TextCtrl.voice2 [currentIndex] == '！'|| TextCtrl.voice2 [currentIndex] == '、' ){
							// The negative timer lengthens the wait: after '。' the next character
							// needs 0.55 s instead of 0.05 s.
							waitTimer = -0.5f;
						} else {waitTimer = 0f;
						}
				currentIndex += 1;
							}
				// Lowering clicked2 stops the typing in this Update, and currentIndex stays at
				// max.
				if(currentIndex == max){
					TextCtrl.speaking = false;
						TextCtrl.clickwait = true;
						TextCtrl.clicked2 = false;
						TextCtrl.clicked3 = false;
						clicked4 = false;
						TextCtrl.speaking = false;
						TextCtrl.clickwait = false;
						if(ClickCtrl.wooap == true){ClickCtrl.fuckon = true;}
				}
		}
	}
}
