/*
 * Entered hides its own object, then reads the item code at index sentakushiCtrl.yes of
 * SyuttouCtrl.motimonoSyuttoHantei. It sets the matching sentakushiCtrl flag (timem, medi, ear or
 * hair) to 1, and other codes set nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class Syuttouselected : MonoBehaviour {
		public InputField inputField;

		public void Entered(){
					
			gameObject.SetActive (false);
			if(SyuttouCtrl.motimonoSyuttoHantei[sentakushiCtrl.yes] == 201626){
				sentakushiCtrl.timem = 1;
			}
			if(SyuttouCtrl.motimonoSyuttoHantei[sentakushiCtrl.yes] == 20161){
				sentakushiCtrl.medi = 1;
			}
			if(SyuttouCtrl.motimonoSyuttoHantei[sentakushiCtrl.yes] == 201500){
				sentakushiCtrl.ear = 1;
			}
			if(SyuttouCtrl.motimonoSyuttoHantei[sentakushiCtrl.yes] == 1000){
				sentakushiCtrl.hair = 1;
			}

				}
}
