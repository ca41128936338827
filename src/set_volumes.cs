/*
 * Loads the BGM slider from save_value at start. masterVolume maps 0..1 linearly onto -80..0, so
 * 0.5 gives -40.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public class SetVolumes : MonoBehaviour {
	[SerializeField]
	AudioMixer mixer;

	Slider b_slider;

	void Start () {
		b_slider = GameObject.Find ("bgm_volume").GetComponent<Slider>();
		b_slider.value = save_value.value_bgm;

	}

	public float  masterVolume
	{
		set { mixer.SetFloat("MasterVolume", Mathf.Lerp(-80.0f, 0.0f, value)); }
	}
}
