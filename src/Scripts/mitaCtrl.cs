/*
 * Hides its object until the saved "firstevent" value is 1; clicking resets shared flags, saves
 * that value and loads scene "2016".
 */
using UnityEngine;

public class mitaCtrl : MonoBehaviour {

	public static bool mita;

	// Use this for initialization
	void Start () {

		if(PlayerPrefs.GetInt ("firstevent") != 1){
			this.gameObject.SetActive(false);
		}

	}

	public void OnmouseCLick () {
		firstEVENT.opening_move = true;
		ClickCtrl.clickOK = true;
		TextCtrl.clicked2 = false;
		TextCtrl.clicked3 = false;
		TypeCtrl.clicked4 = true;
		TextCtrl.clickwait = false;
		TextCtrl.clicked = false;
		firstEVENT.opening = false;

		mita = true;

		// Once this value is saved, later Start calls leave this object visible.
		PlayerPrefs.SetInt ("firstevent", 1);

		Application.LoadLevel ("2016");
	}

}
