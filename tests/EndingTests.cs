/*
 * Covers the ending scene, its credits roll and the extras screen that replays testimonies for
 * cleared endings, driving each by frames and reading the level name loaded.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EndingTests : Play {
	[Fact]
	public void TheEndingPictureShowsThenTheTitleAndTheRollMovesUp () {
		// A count of 4 right pieces is expected to show only the second of the three pictures.
		SyuttouCtrl.seikaikosuu = 4;
		saigo end = Make<saigo> ();
		end.sono1 = Obj ();
		end.sono2 = Obj (false);
		end.sono3 = Obj ();
		end.image = Obj ();
		Send ("Start", end);
		Assert.Equal (new bool[] { false, true, false, false }, new bool[] { end.sono1.activeSelf, end.sono2.activeSelf, end.sono3.activeSelf, end.image.activeSelf });
		// 50.1 s is 2505 frames: the picture shows by then, and the title level loads about two
		// seconds later.
		Run (50.1f, end);
		Assert.True (end.image.activeSelf);
		Assert.Null (Application.loadedLevelName);
		Run (2.1f, end);
		Assert.Equal ("start", Application.loadedLevelName);
		staffroll roll = Make<staffroll> ();
		roll.sono1 = Obj ();
		// 0.24 s rounds to 12 frames, which lift the roll from y 0 to y 4.
		Run (0.24f, roll);
		Assert.Equal (4, roll.sono1.transform.position.y);
	}

	[Fact]
	public void ClearedTestimoniesShowAndPlayLineByLine () {
		PlayerPrefs.SetInt ("clear2", 1);
		omakeCtrl titles = Make<omakeCtrl> ();
		titles.text1 = Make<Text> ();
		titles.text2 = Make<Text> ();
		titles.text3 = Make<Text> ();
		Send ("Start", titles);
		Assert.Equal (new string[] { "", "マオの証言", "" }, new string[] { titles.text1.text, titles.text2.text, titles.text3.text });
		omakeClicked mao = Make<omakeClicked> ();
		mao.mine = 2;
		mao.OnMouseClicked ();
		Assert.Equal ("evidencing", Application.loadedLevelName);

		// Cleared back to null so Loaded waits for the level the testimony asks for, not the one
		// just loaded.
		Application.loadedLevelName = null;
		evidenceCtrl testimony = Make<evidenceCtrl> ();
		testimony.b = new Texture ();
		testimony.img = Make<RawImage> ();
		testimony.all = Obj (false);
		testimony.place = Obj ();
		testimony.speaking = Make<Text> ();
		Send ("Start", testimony);
		List<string> lines = Talk (testimony.speaking, Loaded, testimony);
		Assert.Same (testimony.b, testimony.img.texture);
		Assert.True (testimony.all.activeSelf);
		Assert.False (testimony.place.activeSelf);
		Assert.Equal (17, lines.Count);
		Assert.Equal ("アキはユウ君のせいで死んだんです。", lines [0]);
		Assert.Equal ("………アキ…。", lines [16]);
		Assert.Equal ("evidence", Application.loadedLevelName);
	}

	[Fact]
	public void ALockedTestimonyLoadsNothing () {
		// Only clear3 is set, yet the click on entry 1 is expected to load nothing.
		PlayerPrefs.SetInt ("clear3", 1);
		omakeClicked yuki = Make<omakeClicked> ();
		yuki.mine = 1;
		yuki.OnMouseClicked ();
		Assert.Null (Application.loadedLevelName);
	}
}
