/*
 * Erases every PlayerPrefs key, including all saved game data.
 */
using UnityEngine;

public class button : MonoBehaviour {

		public void OnMouseClick () {
						PlayerPrefs.DeleteAll();
						Debug.Log ("データ全消去したわよッ!!(・∀・)");
				}
		}
