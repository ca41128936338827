/*
 * Saves game state held in other controllers' static fields to PlayerPrefs. Load resets those
 * fields, reads them back, clears the selection state and reloads the saved scene. It then raises
 * load and SceneCtrl.moving_time, which PlayerCtrl.Update reads in the new scene.
 */
using UnityEngine;

public class SaveCtrl : MonoBehaviour
{

		private string key;
		private string x;
		private string y;
		private int buttery;
		private int howm;
	public static Vector3 player;
		private string year;
		private string r = string.Empty;
		public static bool load;
		private int[] motimonoo = new int[12];
		private string[] motimonoo2 = new string[12];
	
		public void Save ()
		{
				// The saved position is posL, the arrival point PlayerCtrl uses on a scene move,
				// not the live transform.
				PlayerPrefsX.SetVector3 ("player", PlayerCtrl.posL);

				PlayerPrefs.SetInt ("buttery", butteryCtrl.timemachineNum);
				PlayerPrefs.SetInt ("howm", ClickCtrl.HowManyHave);
				PlayerPrefs.SetString ("haa", SceneCtrl.Timenow);
						// PlayerPrefs has no bool, so the flag is stored as 1 or 0.
						if (ClickCtrl.kagi == true) {
								PlayerPrefs.SetInt ("key", 1);
						} else {
								PlayerPrefs.SetInt ("key", 0);
						}
				Debug.Log ("wanwanooooooo" + year);

				PlayerPrefsX.SetIntArray ("motimonoo", MemoCtrl.motimono);
		
				PlayerPrefsX.SetIntArray ("Clickhantei", ClickCtrl.Clickhantei);


				PlayerPrefs.Save ();

						
		}
		
		public void Load ()
		{		butteryCtrl.timemachineNum = 6;
						ClickCtrl.kagi = false;
						ClickCtrl.pictured = false;
						ClickCtrl.clickOK = true;
				
						int i;
						for (i = 0; i < 12; i++) {
				
								// This zeroes the existing arrays. The GetIntArray calls below
								// then replace the array references outright.
								MemoCtrl.motimono [i] = 0;
								ClickCtrl.Clickhantei [i] = 0;
						}
						ClickCtrl.HowManyHave = 0;
				
						butteryCtrl.timemachineNum = PlayerPrefs.GetInt ("buttery", butteryCtrl.timemachineNum);
						// GetInt without a default gives 0 when the key is absent.
						ClickCtrl.HowManyHave = PlayerPrefs.GetInt ("howm");
						MemoCtrl.motimono = PlayerPrefsX.GetIntArray ("motimonoo");
				year = PlayerPrefs.GetString ("haa");
				player = PlayerPrefsX.GetVector3 ("player");
						ClickCtrl.Clickhantei = PlayerPrefsX.GetIntArray ("Clickhantei");
						if (PlayerPrefs.GetInt ("key") == 1) {
							
								ClickCtrl.kagi = true;
						} else {
							
								ClickCtrl.kagi = false;
						}
				NameInput.name = string.Empty;
				// -1 marks an empty entry, the same marker SyuttouCtrl.Start uses.
				SelCtrl.handan[2] = -1;
				SelCtrl.handan[1] = -1;
				SelCtrl.handan[0] = -1;
				SyuttouCtrl.motteiku[2] = -1;
				SyuttouCtrl.motteiku[1] = -1;
				SyuttouCtrl.motteiku[0] = -1;
				SyuttouCtrl.saibanHantei[2] = -1;
				SyuttouCtrl.saibanHantei[1] = -1;
				SyuttouCtrl.saibanHantei[0] = -1;
				SceneCtrl.Timenow = year;
				if(year == "2016\n"){
					Application.LoadLevel("2016");
				}else{Application.LoadLevel(year);}
						

				// These flags are static, so they outlive the scene load and are consumed by
				// PlayerCtrl.Update.
				load = true;
				SceneCtrl.moving_time = true;
		}
	
}
