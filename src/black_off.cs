using UnityEngine;
using UnityEngine.UI;

public class blackon : MonoBehaviour {

		private Image flash;
		private Color c;
		private float wait_time = 1;
		private float addtime;
		
		// Use this for initialization
		void Start () {
				flash = GetComponent<Image>();
				c = flash.color;
				c.a = 1;
		
				flash.color = c;
		}
		
		// Update is called once per frame
		void Update () {
				
			c.a -=  0.1f;
				
				flash.color = c;
			if (c.a <= 0) {
				this.gameObject.SetActive(false);
						
				}


		}
}
