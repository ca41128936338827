/*
 * Runs the time-travel button. With charge left, a click shows the flash and effect, plays the
 * clip, spends one charge and builds the target year. Update then waits timein seconds before
 * calling SceneCtrl.call.
 */
using UnityEngine;
using UnityEngine.UI;

public class SceneChangeSelected : MonoBehaviour {
	public Text juu;
	public Text iti;
	public GameObject woooop;
	public AudioClip audio;
	bool go;
	float time;
	float timein = 3.0f;
	public static bool changing;
	public GameObject white;
	AudioSource audioSource;
	// Use this for initialization
	void Start () {
		audioSource = gameObject.transform.parent.GetComponent<AudioSource> ();
		audioSource.clip = audio;
		// iti starts as the fourth character of Timenow: "2015" gives "5".
		iti.text = SceneCtrl.Timenow [3].ToString ();
	}
	
	// Update is called once per frame
	void Update () {
		if (go) {
			time += Time.deltaTime;
			if(time > timein){
				travel();
								go = false;
				time = 0;
	}
		}
	}

	public void OnMouseclick(){
		if (butteryCtrl.timemachineNum == 0 && SceneCtrl.Timenow != "2016") {
			TextCtrl.playText ("し…しまった…\nバッテリーの残量がないから……\n2016年に戻れない！！");
		}else if (butteryCtrl.timemachineNum == 0 && SceneCtrl.Timenow == "2016") {
			TextCtrl.playText ("もう使えないみたいだ。\n残念。");
		}else {
				white.SetActive (true);
					changing = true;
					flashCtrl.flashON = true;
						go = true;
									butteryCtrl.timemachineNum -= 1;
									woooop.SetActive (true);
									audioSource.Play ();
				// The year is "20" plus both digit texts: juu "1" and iti "3" give "2013".
				SceneCtrl.Timenow = "20"+juu.text + iti.text;
		}
	}
	void travel(){
		SceneCtrl.call ();
	}
}
