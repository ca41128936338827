/*
 * Shows systex in the shared SysemtextCtrl.systemtext label while the pointer is over this object
 * and clears it on exit. OnMouseClicked shows systex followed by しました.
 */
using UnityEngine;

public class SystemTextChange : MonoBehaviour {
	public string systex;

	public void OnMouseExit(){
		SysemtextCtrl.systemtext.text = string.Empty;
	}
	
	public void OnMouseEnter(){
		SysemtextCtrl.systemtext.text = systex;
	}

	public void OnMouseClicked(){
		SysemtextCtrl.systemtext.text = systex + "しました";
		}
}
