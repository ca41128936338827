/*
 * Loads scenes by name, first copying PlayerCtrl.pos into PlayerCtrl.posL and raising the static
 * moving_time flag. call and insuu also blank TextCtrl.voiced and clear the dialogue flags. insuu
 * stores its argument in Timenow, so a later call or Clicked loads that same scene.
 */
using UnityEngine;

public class SceneCtrl : MonoBehaviour {

		public string name;
		public static string Timenow = "2016";
		public static bool moving_time;

		public void OnMouseClick()
		{
				moving_time = true;
				PlayerCtrl.posL = PlayerCtrl.pos;
				Application.LoadLevel(name);
			
		}

	public static void call(){
		TextCtrl.voiced.text = string.Empty;
		TextCtrl.clicked2 = false;
				TextCtrl.clicked3 = false;
				TypeCtrl.clicked4 = false;
				TextCtrl.speaking = false;
				TextCtrl.clickwait = false;
			
				PlayerCtrl.posL = PlayerCtrl.pos;
				moving_time = true;
		// The initial "2016" has no trailing newline, so it fails this test but still loads scene
		// "2016" through the else branch.
		if(Timenow == "2016\n"){
			Application.LoadLevel ("2016");
		}else if (Timenow == "2011") {
			Application.LoadLevel ("2011_event");
		} else {
			Application.LoadLevel (Timenow);
				}
	}
	public static void insuu(string ins){

		TextCtrl.voiced.text = string.Empty;
		TextCtrl.clicked2 = false;
		TextCtrl.clicked3 = false;
		TypeCtrl.clicked4 = false;
		TextCtrl.speaking = false;
		TextCtrl.clickwait = false;

		moving_time = true;
		Timenow = ins;
		Debug.Log ("?????" + ins);
		PlayerCtrl.posL = PlayerCtrl.pos;

		if(ins == "2016\n"){
			Application.LoadLevel ("2016");
		}else if (ins == "2011") {
			Application.LoadLevel ("2011_event");
		} else {
			Application.LoadLevel (ins);
				}
	}

	public void Clicked(){
		moving_time = true;
		PlayerCtrl.posL = PlayerCtrl.pos;
		// There is no "2011" case here, so a Timenow of "2011" loads a scene named "2011" rather
		// than "2011_event".
		if(Timenow == "2016\n"){
			Debug.Log (Timenow);
			Application.LoadLevel ("2016");
		}else {
			Application.LoadLevel (Timenow);
		}
	


	}



	}
