using UnityEngine;
using UnityEngine.UI;

public class fadeout : MonoBehaviour {

private Image flash;

private float wait_time = 1.0f;

private float addtime;

private Color c;

	// Use this for initialization
	void Start () {

		flash = GetComponent<Image>();
		c = flash.color;
		c.a = 0;
		flash.color = c;

	}
	
	// Update is called once per frame
	void Update () {

		if(saibanctrl.fadeout){
			c.a += 0.1f;
			flash.color = c;
			Debug.Log(c.a);

			if(c.a > 1){
				Debug.Log("come");
				Application.LoadLevel("start");
			}
		}
	
	}
}
