using UnityEngine;

public class OnTheFloor : MonoBehaviour {

	public string wherehere;
	public static string whereareyou;

	void OnTriggerStay2D(Collider2D coll){
		whereareyou = wherehere;
	}
	void OnTriggerExit2D(Collider2D coll){
		whereareyou = "0";
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
