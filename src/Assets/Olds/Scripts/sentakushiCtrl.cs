using UnityEngine;

public class sentakushiCtrl : MonoBehaviour {
	public int motimonoNum;//分かれている場合、単数が渡す引数

	public static int yes, timem, dia, hair, ear, medi, memo;//互いのScript間で使い回す場合staticが必要

	private int count;
	// Use this for initialization
	void Start () {
		// yes is static, so with several instances the last one to start sets it.
		yes = motimonoNum;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
