using UnityEngine;
using UnityEngine.UI;

public class save_value : MonoBehaviour {

	public Slider slider_bgm;
	public static float value_bgm;

	// Use this for initialization
	void Start () {
		// GameObject.Find で、スライダー取得
		slider_bgm = GameObject.Find("bgm_volume").GetComponent<Slider>();
	}

	// Update is called once per frame
	void Update () {
		value_bgm = slider_bgm.value;
	}
}
