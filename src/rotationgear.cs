/*
 * Turns the object 10 degrees about z each time more than a second passes, and plays its sound on
 * each step.
 */
using UnityEngine;

public class RotationgearCtrl : MonoBehaviour {

	float TimeT;
	int TimeInterval = 1;//何秒置きに回すか
	public float yRotation = 5f ;
	int count;
	AudioSource audioSource;




	// Update is called once per frame
	void Update () {
		audioSource = gameObject.transform.GetComponent<AudioSource> ();
		transform.eulerAngles = new Vector3(0.0f, 0.0f, count);
		TimeT += Time.deltaTime;
		if(TimeT > TimeInterval)
		{
			count += 10;
			TimeT = 0;
			audioSource.Play ();
		}
	}
}
