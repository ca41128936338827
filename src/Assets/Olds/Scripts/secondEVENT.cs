/*
 * Runs a timed cutscene: footsteps and a prompt play first, and after ten seconds
 * OnTheFloor.whereareyou decides the outcome, with "3" starting the long next() sequence and
 * anything else the short bad() sequence. Both sequences read the step counter i. Update raises i
 * on a click once a line has finished typing, or by itself when a walk started by walk() has
 * lasted movingwait seconds. Each step sets a portrait through facechange and a playText that
 * Update types out, and the last step of either sequence loads another scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class secondEVENT : MonoBehaviour {
	private int i, speed = 1;
	AudioSource audioSource;
	/// <summary>
	/// addtime counts seconds from the first frame; once it passes wait (10), the outcome branch in
	/// Update runs, and only once.
	/// </summary>
	private float addtime, wait = 10f;
	bool started = false;
	public AudioClip door, asi;
	private string playText = string.Empty;
	public GameObject secondme, all, panel;
	private float waitTimer;
	private int currentIndex;
	private bool speak, clickwait;
	private float WAIT_TIME = 0.03f;
	public Text speaking;
	public Animator animator;
	public Rigidbody2D rigid;
	private bool moving;
	private float movingadd, movingwait = 2;
	private bool skip;
	private bool baddy;
	private bool totyuu;
	public Texture none, oldboy, boy, scaled;
	public RawImage img;
	public GameObject sec;

	// Use this for initialization
	void Start () {
		audioSource = gameObject.GetComponent<AudioSource>();
		audioSource.clip = asi;

		audioSource.Play();
		all.SetActive (false);
		panel.SetActive (false);
		speak = true;
		playText = "………！？\n足音がする……！！\nどこかに隠れなきゃ………！！！";
		animator.SetFloat ("walkhantei", 0f);
		animator.SetFloat ("walkmaehantei", 0f);

	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log (OnTheFloor.whereareyou);
		// A move ends only when its time is up and no line is still typing; the step then advances
		// as a click would. The walk begun at step 15 ends by hiding secondme.
		if (moving) {
			movingadd += Time.deltaTime;
			if (movingadd > movingwait && !speak) {
				moving = false;
				if (i == 15) {
					secondme.SetActive (false);
				}

				i++;
				if (baddy) {
					bad ();
				} else {
					next ();
				}
			}
		}
		if (speak) {
			all.SetActive (true);
			panel.SetActive (true);
			waitTimer += Time.deltaTime;	
			int len = playText.Length;
			// Characters appear every 0.03 s. After …, 。, ！, ？ or 、 the timer restarts at -0.5, so
			// the next character waits about 0.53 s.
			if (waitTimer > WAIT_TIME) {
				if(currentIndex < len) {
					Debug.Log(len);
					speaking.text += playText[currentIndex];
					if(playText[currentIndex] == '…' || playText[currentIndex] == '。' || playText[currentIndex] == '！' || playText[currentIndex] == '？' || playText[currentIndex] == '、') {
						waitTimer = -0.5f;
					} else {
						waitTimer = 0.0f;
					}
					currentIndex++; 
				}
				else {
					waitTimer = 0.0f;
					currentIndex = 0;
					speak = false;
					clickwait = true;
				}
			}
			if(Input.GetMouseButtonDown(0)) { 
				speaking.text = playText; 
				currentIndex = 0; 
				speak = false;
				clickwait = true;
				skip = true;
			}
		}
		// started blocks advancing during the opening prompt. If this click is the same one that
		// just finished the typing, skip consumes it so the step stays put.
		if (Input.GetMouseButtonDown(0) && clickwait && started) {
			if (skip) {
				skip = false;
			} else {
				clickwait = false;
				i++;
				if (baddy) {
					bad ();
				} else {
					next ();
				}
			}
		}
		// If whereareyou stops being "3" after the start, play switches to bad() from its first
		// step, even midway through next(); totyuu lets this happen only once.
		if (started && OnTheFloor.whereareyou != "3" && !totyuu) {
			currentIndex = 0;
			waitTimer = 0.0f;
			i = 1;
			totyuu = true;
			bad();
		}
		addtime += Time.deltaTime;
		if (wait < addtime && !started) {
			secondme.SetActive(true);
			if (OnTheFloor.whereareyou == "3") {
				firstEVENT.opening = true;
				i = 1;
				next();
			} else {
				Debug.Log("gameover...");
				started = true;
				i = 1;
				bad();
			}
		}
	}

	/// <summary>
	/// Step 4 walks the figure off, step 5 plays the door sound and hides secondme, and step 6
	/// loads the start scene.
	/// </summary>
	private void bad() {
		baddy = true;
		if (i == 1) {
			speaking.text = string.Empty;
			speak = true;
			started = true;
			facechange(1);
			playText = "う…うわあ！あんた誰だ！？";
		}
		if (i == 2) {
			speaking.text = string.Empty;
			speak = true;
			facechange(2);
			playText = "え……ええと僕は……";
		}
		if (i == 3) {
			speaking.text = string.Empty;
			speak = true;
			facechange(3);
			playText = "……………………";
		}

		if (i == 4) {
			walk(-1, 0.5f);
			speaking.text = string.Empty;
			speak = true;
			facechange(1);
			playText = "うわああ！！アキ！警察！！警察ーーーー！！！";
		}
		if (i == 5) {
			audioSource.clip = door;
			audioSource.Play();
			secondme.SetActive(false);
			speaking.text = string.Empty;
			speak = true;
			facechange(3);
			playText = "ま…待って！僕は怪しいものじゃ……！まってくれー！！！";
		}
		if (i == 6) {
			Application.LoadLevel("start");
		}
	}
	/// <summary>
	/// Steps 7, 12 and 15 only start a walk, so Update moves past them when movingwait elapses
	/// rather than on a click.
	/// </summary>
	private void next() {
		if (i == 1) {
			audioSource.clip = door;
			audioSource.Play();;
			speaking.text = string.Empty;
			speak = true;
			started = true;
			facechange(1);
			playText = "…わかったって！\nここにおいておけばいいんだろ！";
		}
		if (i == 2) {
			speaking.text = string.Empty;
			speak = true;
			facechange(2);
			playText = "あれは…昔の僕…？？？";
		}
		if (i == 3) {
			speaking.text = string.Empty;
			speak = true;
			facechange(0);
			playText = "「……ぜったいだからね！\nもう、絶対に使っちゃいけないから！」";
		}
		if (i == 4) {
			speaking.text = string.Empty;
			speak = true;
			facechange(2);
			playText = "……こんなこと…あったんだっけ……。……何も思い出せない……。";
		}
		if (i == 5) {
			speaking.text = string.Empty;
			speak = true;
			facechange(1);
			playText = "わかったって！！……はあ。せっかくのタイムマシーンだったのにさ……。";
		}
		if (i == 6) {
			speaking.text = string.Empty;
			speak = true;
			facechange(2);
			playText = "タイムマシーン？……やっぱりこれはタイムマシーンなのか…。";
		}
		if (i == 7) {
			movingwait = 0.5f;
			walk(1f, -0.5f);
		}
		if (i == 8) {
			walk (0, 0);
			speaking.text = string.Empty;
			speak = true;
			facechange(1);
			playText = "………あれ？僕……？……？ここ……どこ……？";
		}
		if (i == 9) {
			speaking.text = string.Empty;
			speak = true;
			facechange(3);
			playText = "……！？";
		}
		if (i == 10) {
			speaking.text = string.Empty;
			speak = true;
			facechange(0);
			playText = "「……ユウ！まだー？」";
		}
		if (i == 11) {
			speaking.text = string.Empty;
			speak = true;
			facechange(1);
			playText = "…あ、う、うん！そうだった。タイムマシーンをここにおいておいて……。";
		}
		if (i == 12) {
			movingwait = 0.8f;
			walk(1f, -0.5f);
		}
		if (i == 13) {
			sec.SetActive(true);
			walk (0, 0);
			speaking.text = string.Empty;
			speak = true;
			facechange(0);
			playText = "「早くそんなの捨てて遊びに行こうよー！ね！」";
		}
		if (i == 14) {
			speaking.text = string.Empty;
			speak = true;
			facechange(1);
			playText = "……………………\n………わかったって！";
		}

		if (i == 15) {
			walk(-1, 0.5f);

		}
		if (i == 16) {
			audioSource.clip = door;
			audioSource.Play();
			speaking.text = string.Empty;
			speak = true;
			facechange(2);
			playText = "………今のは……？\n………とりあえず、どこかに行ったみたいだし……部屋を探索するか……。";
		}
		if (i == 17) {
			// Stores PlayerCtrl.pos in posL before loading scene "2011".
			PlayerCtrl.posL= PlayerCtrl.pos;
			SceneCtrl.moving_time = true;
			SceneChangeSelected.changing = false;
			Application.LoadLevel("2011");
		}
		

	}
	/// <summary>
	/// The timed move that Update ends starts only when both h and w are nonzero; walk(0, 0) just
	/// stops the figure and leaves the step waiting for a click.
	/// </summary>
	private void walk(float h, float w) {
		if (h != 0 && w != 0) {
			moving = true;
			movingadd = 0.0f;
		}
		animator.SetFloat ("walkhantei", h);
		animator.SetFloat ("walkmaehantei", w);
		rigid.velocity = new Vector2 (h, w) * speed;
	}

	/// <summary>
	/// Values other than 0–3 leave the current portrait unchanged.
	/// </summary>
	private void facechange(int face) {
		switch (face) {
		case 0:
			img.texture = none;
			break;
		case 1:
			img.texture = oldboy;
			break;
		case 2:
			img.texture = boy;
			break;
		case 3:
			img.texture = scaled;
			break;
		}
	}

}
