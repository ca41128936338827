/*
 * Handles a click on one of three testimony buttons, identified by mine (1 to 3). A button acts
 * only when its character is cleared, either in saved PlayerPrefs or in saibanctrl.clearhantei for
 * this session. It then stores the index mine-1 in speak and loads the evidencing scene.
 */
using UnityEngine;

public class omakeClicked : MonoBehaviour {
    public int mine;
    public static int speak;

	public void OnMouseClicked()
    {
        int yuki = PlayerPrefs.GetInt("clear1", 0);
        int mao = PlayerPrefs.GetInt("clear2", 0);
        int kei = PlayerPrefs.GetInt("clear3", 0);

        if (yuki != 0 || saibanctrl.clearhantei[0] != 0)
        {
            if (mine == 1)
            {
                // speak is static, so the value outlives this object across the scene load.
                speak = 0;
                Application.LoadLevel("evidencing");
            }

        }
        if (mao != 0 || saibanctrl.clearhantei[1] != 0)
        {
            if (mine == 2)
            {
                speak = 1;
                Application.LoadLevel("evidencing");
            }
        }
        if (kei != 0 || saibanctrl.clearhantei[2] != 0)
        {
            if (mine == 3)
            {
                speak = 2;
                Application.LoadLevel("evidencing");
            }

        }
    }
}
