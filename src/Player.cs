/*
 * Each frame decides where the player stands, then drives walking from the input axes. A pending
 * scene move places the player at posL, a pending load places it at SaveCtrl.player, and otherwise
 * it stays where it is. An opening event can override that position, and depth is forced to z
 * before the position is written back.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerCtrl : MonoBehaviour {
	public  static float z;//奥行き
	public float player_x;//プレイヤーの座標
	public float player_y;
	public static Vector3 pos;
	public static Vector3 Spos;
	public static Vector3 posL;
	int speed = 2;//プレイヤーの移動量
	private Animator animator;
	Vector3 fuckpos = new Vector3(-4.3f,0.1f,0.7f);
	Vector3 me = new Vector3(0.694f,0.271f,0.7f);
	// Use this for initialization
	void Start () {
		z = 0.7f;
		animator = GetComponent<Animator>();
	}

	// Update is called once per frame

	void Update () {
		Debug.Log (transform.position);
		if (SceneCtrl.moving_time) {
			SceneCtrl.moving_time = false;
			transform.position = posL;
			pos = posL;
		} else if (SaveCtrl.load) {
			pos = SaveCtrl.player;
			SaveCtrl.load = false;
			transform.position = pos;
			pos = transform.position;
		} else {
			pos = transform.position;
		}
	
		if (firstEVENT.opening_move == true) {
			pos = me;
			firstEVENT.opening_move = false;
		}

		pos.z = z;
		transform.position = pos;
		
		pos = transform.position;

		float h = Input.GetAxis("Horizontal");
		float v = Input.GetAxis("Vertical");
		
		
		animator.SetFloat("walkhantei", h);
		animator.SetFloat("walkmaehantei", v);
		
		Vector2 dir = new Vector2(h, v);
		// The input is not normalised, so a diagonal of (1,1) moves at about 2.83 rather than 2,
		// with speed 2.
		GetComponent<Rigidbody2D>().velocity = dir * speed;
		}


}
