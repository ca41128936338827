/*
 * Saves the typed text into the static name, clears the input and shows bl; once clicked is set,
 * Update loads the VSpolice scene after more than one second.
 */
using UnityEngine;
using UnityEngine.UI;

public class NameInput : MonoBehaviour {

	public InputField inputField;
	public Text text;

	public static string name = string.Empty;

	public static bool clicked;

	private float time;

	public GameObject bl;

	private float timew = 1.0f;

	public void OnMouseClick(){
		name = inputField.text;
		inputField.text = string.Empty;

		clicked = true;

		bl.SetActive (true);

	}

	void Update () {

		if (clicked) {
			time += Time.deltaTime;
			if (timew < time) {
				Application.LoadLevel ("VSpolice");	
			}
		}


	}
}
