/*
 * On start, labels the three text slots with a testimony title for each character cleared in
 * PlayerPrefs or in this session. text3 shows clearhantei index 0 and text1 shows index 2.
 * Uncleared slots keep their existing text.
 */
using UnityEngine;
using UnityEngine.UI;

public class omakeCtrl : MonoBehaviour {
    public Text text1;
    public Text text2;
    public Text text3;
	// Use this for initialization
	void Start () {
        int yuki = PlayerPrefs.GetInt("clear1", 0);
        int mao = PlayerPrefs.GetInt("clear2", 0);
        int kei = PlayerPrefs.GetInt("clear3", 0);

        if( yuki != 0 || saibanctrl.clearhantei[0] != 0 )
        {
            text3.text = "ユキの証言";
        }
        if( mao != 0 || saibanctrl.clearhantei[1] != 0 )
        {
            text2.text = "マオの証言";
        }
        if( kei != 0 || saibanctrl.clearhantei[2] != 0 )
        {
            text1.text = "ケイの証言";
        }
	}
}
