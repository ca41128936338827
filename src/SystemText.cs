/*
 * Exposes this object's Text statically and clears it at start.
 */
using UnityEngine;
using UnityEngine.UI;

public class SysemtextCtrl : MonoBehaviour {
		// Use this for initialization
	public static Text systemtext;
		void Start () {
				systemtext = GetComponent<Text>();
				systemtext.text = string.Empty;
		}


}
