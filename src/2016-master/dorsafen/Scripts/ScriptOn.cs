/*
 * Activates the assigned blaOrWhi object each time OnmouseClic is called.
 */
using UnityEngine;

public class ScriptOn : MonoBehaviour {

	public GameObject blaOrWhi;

	public void OnmouseClic () {

		blaOrWhi.SetActive (true);

	}
	
}
