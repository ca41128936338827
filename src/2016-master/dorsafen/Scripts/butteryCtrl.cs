/*
 * Shows this object only when its timeNum equals the shared static timemachineNum, checked once in
 * Start; every other instance starts hidden.
 */
using UnityEngine;
using System.Collections;

public class butteryCtrl : MonoBehaviour {

	public static int timemachineNum = 6;

	public int timeNum;

	void Start () {
		this.gameObject.SetActive (false);
		// Each case activates only on equality, so a timemachineNum outside 0–6 hides every
		// instance; with the initial value 6, only timeNum 6 shows.
		switch (timemachineNum) {
		case 6:
			if (timeNum == 6) {
				this.gameObject.SetActive(true);
			}
			break;
		case 5:
			if (timeNum == 5) {
				this.gameObject.SetActive(true);
			}
			break;
		case 4:
			if (timeNum == 4) {
				this.gameObject.SetActive(true);
			}
			break;
		case 3:
			if (timeNum == 3) {
				this.gameObject.SetActive(true);
			}
			break;
		case 2:
			if (timeNum == 2) {
				this.gameObject.SetActive(true);
			}
			break;
		case 1:
			if (timeNum == 1) {
				this.gameObject.SetActive(true);
			}
			break;
		case 0:
			if (timeNum == 0) {
				this.gameObject.SetActive(true);
			}
			break;
		default:
			break;
		}
	}

	IEnumerator speak () {
			
		yield return null;
			
	}

}
