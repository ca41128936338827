using UnityEngine;

public class button : MonoBehaviour {

		public void OnGUI () {
						PlayerPrefs.DeleteAll();
						Debug.Log ("データ全消去したわよッ!!(・∀・)");
				}
		}
