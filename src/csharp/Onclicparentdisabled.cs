/*
 * Hides the parent object on Onclicked, first setting ClickCtrl.clickOK true and
 * ClickCtrl.pictured false.
 */
using UnityEngine;

public class Onclicparentdisabled : MonoBehaviour {

	public GameObject parent;

	// Use this for initialization
	void Start () {
	
	}

	public void Onclicked(){
		ClickCtrl.clickOK = true;
		ClickCtrl.pictured = false;
		parent.SetActive (false);
	}
}
