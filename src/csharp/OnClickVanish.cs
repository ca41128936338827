/*
 * Deactivates the assigned book object when this object receives a mouse-down.
 */
using UnityEngine;

public class OnClickVanish : MonoBehaviour {

	public GameObject book;

	public void OnMouseDown () {
		book.SetActive (false);

	}
}
