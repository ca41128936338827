/*
 * Loads the scene named start when OnMouceClick is called.
 */
using UnityEngine;

public class backstartCtrl : MonoBehaviour {

    public void OnMouceClick()
    {
        Application.LoadLevel("start");
    }
}
