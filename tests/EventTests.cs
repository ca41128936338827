/*
 * Plays the hiding scene after the footsteps: the floor the player stands on when it starts, and
 * whether he stays there, decide whether he is caught and sent to the title level or sees the boy
 * and goes on to 2011.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EventTests : Play {
	secondEVENT steps;
	OnTheFloor floor;

	/// <summary>
	/// Restarts first so it can run twice in one test; the floor trigger is sent before
	/// secondEVENT's Start, so the floor is already set when that Start runs.
	/// </summary>
	void Footsteps (string where) {
		Restart ();
		floor = Make<OnTheFloor> ();
		floor.wherehere = where;
		Send ("OnTriggerStay2D", floor);
		steps = Make<secondEVENT> ();
		steps.gameObject.AddComponent<AudioSource> ();
		steps.asi = new AudioClip ();
		steps.door = new AudioClip ();
		steps.secondme = Obj (false);
		steps.sec = Obj (false);
		steps.all = Obj ();
		steps.panel = Obj ();
		steps.speaking = Make<Text> ();
		steps.animator = Make<Animator> ();
		steps.rigid = Make<Rigidbody2D> ();
		steps.img = Make<RawImage> ();
		steps.boy = new Texture ();
		Send ("Start", steps);
	}

	[Fact]
	public void HiddenOnFloor3YuuSeesHisYoungerSelfAndStaysIn2011 () {
		Footsteps ("3");
		Assert.Same (steps.asi, steps.GetComponent<AudioSource> ().clip);
		Assert.True (steps.GetComponent<AudioSource> ().isPlaying);
		List<string> lines = Talk (steps.speaking, Loaded, steps);
		Assert.Equal ("………！？\n足音がする……！！\nどこかに隠れなきゃ………！！！", lines [0]);
		Assert.Equal ("…わかったって！\nここにおいておけばいいんだろ！", lines [1]);
		Assert.Equal ("………今のは……？\n………とりあえず、どこかに行ったみたいだし……部屋を探索するか……。", lines [lines.Count - 1]);
		Assert.Equal (14, lines.Count);
		Assert.True (firstEVENT.opening);
		Assert.True (steps.sec.activeSelf);
		Assert.False (steps.secondme.activeSelf);
		Assert.Same (steps.boy, steps.img.texture);
		Assert.Equal ("2011", Application.loadedLevelName);
	}

	[Fact]
	public void AnywhereElseOrLeavingFloor3HeIsCaught () {
		Footsteps ("1");
		List<string> lines = Talk (steps.speaking, Loaded, steps);
		Assert.Equal ("う…うわあ！あんた誰だ！？", lines [1]);
		Assert.Equal ("start", Application.loadedLevelName);

		Footsteps ("3");
		// After 10.1 s on floor 3 the player leaves it, and the caught lines are expected from
		// their first.
		Run (10.1f, steps);
		Send ("OnTriggerExit2D", floor);
		lines = Talk (steps.speaking, Loaded, steps);
		Assert.Equal ("う…うわあ！あんた誰だ！？", lines [0]);
		Assert.Equal ("start", Application.loadedLevelName);
	}

	[Fact]
	public void CaughtTheLinesStayWholeForAReaderWhoLetsThemFinish () {
		Footsteps ("1");
		List<string> lines = new List<string> ();
		string shown = string.Empty;
		float still = 0;
		// A slow reader: the mouse is pressed only after the line has stood unchanged for more
		// than a second, and a line is recorded each time the text goes empty after showing
		// something.
		for (int n = 0; n < 100000 && !Loaded (); n++) {
			if (still > 1) Click (steps); else Run (Frame, steps);
			if (steps.speaking.text == string.Empty && shown != string.Empty) lines.Add (shown);
			still = steps.speaking.text == shown ? still + Frame : 0;
			shown = steps.speaking.text;
		}
		Assert.Equal ("うわああ！！アキ！警察！！警察ーーーー！！！", lines [lines.Count - 1]);
		// The last line is still on screen when the level loads, so the text never goes empty
		// after it and it is not in lines.
		Assert.Equal ("ま…待って！僕は怪しいものじゃ……！まってくれー！！！", shown);
		Assert.Equal ("start", Application.loadedLevelName);
	}
}
