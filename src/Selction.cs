/*
 * Shows a five-answer question for each item code in SyuttouCtrl.motteiku, starting at index i.
 * Start resets i and shows the first question. Update calls next again each time selSpeakCtrl.next
 * is raised, then lowers that flag. Once i reaches SyuttouCtrl.count, the question panels are
 * hidden and final is shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelCtrl : MonoBehaviour {
	public GameObject all;
	public GameObject final;
	

	public Text b1;
	public Text b2;
	public Text b3;
	public Text b4;
	public Text b5;

	public Text question;
	public GameObject alltext;
	public GameObject sel;
	int clicked;
	public static int[] handan = new int[3];
	public static int i = 0;


	void Update(){

		if (selSpeakCtrl.next) {
			next();
			selSpeakCtrl.next = false;
		}
	
	}

	// Use this for initialization
	void Start () {
		NameInput.clicked = false;
				i = 0;
				clicked = 0;
				
						next ();
	
	}
	

	
	public void next(){
	Debug.Log (i + "imanonumnext");
		// This is tested before motteiku is indexed, so the skip branch's recursion ends at count.
		if(SyuttouCtrl.count == i){
			all.SetActive(false);
			alltext.SetActive(false);
			final.SetActive(true);

		}else if(SyuttouCtrl.motteiku[i] == 201626){
			question.text = "このタイムマシンは…";
			b1.text = "アキを殺害するときに使われた";
			b2.text = "アキを殺害するときには使われていない";
			b3.text = "アキ殺害に間接的に関係がある";
			b4.text = "アキが殺害されたこととは一切関わりがない";
			b5.text = "ただの時計であり、今までのタイムトラベルは僕の幻覚だ";
		}else if(SyuttouCtrl.motteiku[i] == 1000){
			question.text = "この死体についていた短い髪の毛は…";
			b1.text = "アキのものだ";
			b2.text = "マオのものだ";
			b3.text = "ユキのものだ";
			b4.text = "ケイのものだ";
			b5.text = "僕のものだ";
			
		}else if(SyuttouCtrl.motteiku[i] == 201500){
			question.text = "このイヤリングが示しているのは…";
			b1.text = "第三者の存在";
			b2.text = "僕のアリバイ";
			b3.text = "アキの恋心";
			b4.text = "僕の恋心";
			b5.text = "なにも示していない";
			
		}else {
			Debug.Log ("GOTONEXT!");
		// Codes that have no question are skipped. With motteiku {5, 1000}, i goes from 0 to 1 and
		// the hair question is shown.
		i += 1;
			next ();
		}
	}



}
