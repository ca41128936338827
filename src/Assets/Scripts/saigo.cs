/*
 * Shows sono3, sono2 or sono1 when SyuttouCtrl.seikaikosuu is 5, 4 or anything else; after 50
 * seconds it shows image, then loads the "start" scene 2 seconds later.
 */
using UnityEngine;

public class saigo : MonoBehaviour {

	public GameObject sono1;
	public GameObject sono2;
	public GameObject sono3;
	public GameObject image;
	float time=0.0f;
	float waitime=50.0f;
	// Use this for initialization
	void Start () {
		sono1.SetActive(false);
		sono2.SetActive(false);
		sono3.SetActive(false);
		image.SetActive(false);
		if(SyuttouCtrl.seikaikosuu==5){
			sono3.SetActive(true);
		}
		else if(SyuttouCtrl.seikaikosuu==4){
			sono2.SetActive(true);
		}
		else{
			sono1.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
		time+=Time.deltaTime;
		if(time>waitime){
			// waitime doubles as the phase flag: 50 during the first wait, 2 once image is shown.
			if(waitime==2f){
				Application.LoadLevel("start");
			}
			else{
				time=0.0f;
				waitime=2;
				image.SetActive(true);
			}
		}
	}
}
