using UnityEngine;
using UnityEngine.UI;

public class blackout : MonoBehaviour {
		
		private Image flash;
		private Color c;
		
		// Use this for initialization
		void Start () {
				flash = GetComponent<Image>();
				c = flash.color;
				c.a = 0;
			
				flash.color = c;
		}
		
		// Update is called once per frame
		void Update () {
						c.a +=  0.1f;
			
			
						flash.color = c;


		}
}
