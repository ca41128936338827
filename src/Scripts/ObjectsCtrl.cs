/*
 * Writes z into PlayerCtrl.z during trigger overlap, restoring 0.7 on exit.
 */
using UnityEngine;

public class ObjectsCtrl : MonoBehaviour {

	public float z;

	void OnTriggerStay2D (Collider2D c) {

		PlayerCtrl.z = z; 
	}


	void OnTriggerExit2D (Collider2D c) {

		PlayerCtrl.z = 0.7f; 
	
	}
}
