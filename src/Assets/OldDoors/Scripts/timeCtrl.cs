using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class timeCtrl : MonoBehaviour {
	public Text keta;
	private int myInt;
	public string hantei;


	// Button click performed method that is called with the OnClick() button event of the IntegerUpDown Object.
	public void OnButtonClick() {

		// Fetch cureent value
		myInt = int.Parse (keta.text);

		// "ue" steps the value up, never past 1; any other hantei steps it down, never below 0.
		// keta must hold integer text or int.Parse throws.
		if (hantei  == "ue") {
			if (myInt != 1) {
				myInt++;
			}
		}else {
			if (myInt != 0) {
				myInt--;
			}
		}

		// Display new value
		keta.text = myInt.ToString ();
	}
}
