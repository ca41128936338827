/*
 * Shows one fixed prompt line through TextCtrl.playText at start.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class syuttouSpeak : MonoBehaviour {

	// Use this for initialization
	void Start () {
		TextCtrl.playText ("真犯人を示す、一番大事な証拠のメモを３つだけ選ぼう……。");
	}
}
