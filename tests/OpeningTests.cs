/*
 * Runs the opening scene, the skip shown to players who have seen it, and the walking player. The
 * opening's Start is expected to restore a new game whatever earlier play left, so the test first
 * sets each value away from it; the skip depends on the firstevent preference the opening sets.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class OpeningTests : Play {
	[Fact]
	public void TheOpeningStartsANewGameTellsTheDreamAndTheWakingAndLoads2016 () {
		// Each value here differs from a new game, so the check after Start shows the reset:
		// timemachineNum to 6, the time to 2016, memo and clicks to 0, answers and brought pieces
		// to -1, the name to empty.
		butteryCtrl.timemachineNum = 1;
		SceneCtrl.Timenow = "2011";
		ClickCtrl.kagi = true;
		MemoCtrl.motimono [0] = 1000;
		ClickCtrl.Clickhantei [8] = 1000;
		ClickCtrl.HowManyHave = 1;
		SelCtrl.handan [2] = 1;
		SyuttouCtrl.saibanHantei [0] = 1000;
		NameInput.name = "アキ";
		firstEVENT opening = Make<firstEVENT> ();
		opening.gameObject.AddComponent<AudioSource> ();
		opening.knifesound = new AudioClip ();
		opening.text = Make<Text> ();
		opening.speaking = Make<Text> ();
		opening.all = Obj (false);
		opening.blink = Obj (false);
		opening.knife = Obj ();
		opening.img = Make<RawImage> ();
		opening.what = new Texture ();
		opening.kid = new Texture ();
		opening.animator = Make<Animator> ();
		opening.rigid = Make<Rigidbody2D> ();
		Send ("Start", opening);
		Assert.Equal (new object[] { 6, "2016", false, 0, 0, 0, -1, -1, "" }, new object[] { butteryCtrl.timemachineNum, SceneCtrl.Timenow, ClickCtrl.kagi, MemoCtrl.motimono [0],
			ClickCtrl.Clickhantei [8], ClickCtrl.HowManyHave, SelCtrl.handan [2], SyuttouCtrl.saibanHantei [0], NameInput.name });
		Assert.True (opening.blink.activeSelf);
		Assert.False (opening.knife.activeSelf);

		// The dream text is timed: the first words stand by 2.5 s, the next by 4.5 s and the last
		// by 8.5 s after Start.
		Run (2.5f, opening);
		Assert.Equal ("ユウ…", opening.text.text);
		Run (2f, opening);
		Assert.Equal ("…ユウ……", opening.text.text);
		Run (4f, opening);
		Assert.Equal ("大好き……", opening.text.text);
		List<string> lines = Talk (opening.speaking, Loaded, opening);
		Assert.Equal (14, lines.Count);
		Assert.Equal ("ん……？", lines [0]);
		Assert.Equal ("…ここは……？", lines [1]);
		Assert.Equal ("と…とにかく…\n<color=#FFFF66>真犯人の証拠</color>を見つけて……\nそれから警察に行こう……！！", lines [13]);
		Assert.Same (opening.kid, opening.img.texture);
		Assert.True (opening.knife.activeSelf);
		Assert.Same (opening.knifesound, opening.GetComponent<AudioSource> ().clip);
		Assert.True (opening.GetComponent<AudioSource> ().isPlaying);
		Assert.Equal (1, PlayerPrefs.GetInt ("firstevent"));
		// The saved player place; the skip later puts the player at the same x and y with depth
		// 0.7.
		Assert.Equal (new Vector3 (0.694f, 0.271f, 0.999f), PlayerCtrl.posL);
		Assert.Equal ("2016", Application.loadedLevelName);
	}

	[Fact]
	public void TheSkipShowsOnceTheOpeningWasSeenAndGoesTo2016 () {
		mitaCtrl skip = Make<mitaCtrl> ();
		Send ("Start", skip);
		Assert.False (skip.gameObject.activeSelf);
		// Without the preference the skip hides itself on Start; a new skip is made after setting
		// it so its Start reads the new value.
		PlayerPrefs.SetInt ("firstevent", 1);
		skip = Make<mitaCtrl> ();
		Send ("Start", skip);
		Assert.True (skip.gameObject.activeSelf);
		ClickCtrl.clickOK = false;
		skip.OnmouseCLick ();
		Assert.True (ClickCtrl.clickOK && firstEVENT.opening_move && mitaCtrl.mita);
		Assert.Equal ("2016", Application.loadedLevelName);
		PlayerCtrl player = Player ();
		Run (Frame, player);
		Assert.Equal (new Vector3 (0.694f, 0.271f, 0.7f), player.transform.position);
	}

	[Fact]
	public void AxesWalkThePlayerAndTheFloorsSetHisDepthAndPlace () {
		PlayerCtrl player = Player ();
		SceneCtrl.moving_time = true;
		PlayerCtrl.posL = new Vector3 (1, 2, 0);
		// Axes of 1 and -0.5 give a velocity of 2 and -1, twice each axis, and reach the animator
		// unchanged.
		Input.axes ["Horizontal"] = 1;
		Input.axes ["Vertical"] = -0.5f;
		Run (Frame, player);
		Assert.Equal (new Vector3 (1, 2, 0.7f), player.transform.position);
		Assert.Equal (new Vector2 (2, -1), player.GetComponent<Rigidbody2D> ().velocity);
		Assert.Equal (1, player.GetComponent<Animator> ().GetFloat ("walkhantei"));
		Assert.Equal (-0.5f, player.GetComponent<Animator> ().GetFloat ("walkmaehantei"));
		ObjectsCtrl bed = Make<ObjectsCtrl> ();
		bed.z = 0.3f;
		// The triggers are sent to the bed and the floor, not the player; the player's next frame
		// takes the bed's depth 0.3, and after the exit goes back to 0.7.
		Send ("OnTriggerStay2D", bed);
		Run (Frame, player);
		Assert.Equal (0.3f, player.transform.position.z);
		Send ("OnTriggerExit2D", bed);
		Run (Frame, player);
		Assert.Equal (0.7f, player.transform.position.z);
		OnTheFloor floor = Make<OnTheFloor> ();
		floor.wherehere = "2";
		Send ("OnTriggerStay2D", floor);
		Assert.Equal ("2", OnTheFloor.whereareyou);
		Send ("OnTriggerExit2D", floor);
		Assert.Equal ("0", OnTheFloor.whereareyou);
	}
}
