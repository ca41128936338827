/*
 * Tests a four-digit lock panel, a memo slot and a delete-all button. The lock tests use Button to
 * wire each new buttonPP to the same four digit Texts and the same two GameObjects, so clicks on
 * any button build up shared state that later buttons and asserts read.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PuzzleTests : Play {
	/// <summary>
	/// The four digit Texts, first digit to last, in the order Button assigns them.
	/// </summary>
	Text[] digits = new Text[4];
	GameObject all = Obj (), letter = Obj (false);

	public PuzzleTests () {
		Dialog ();
		for (int i = 0; i < 4; i++) digits [i] = Make<Text> ();
	}

	/// <summary>
	/// Builds a fresh buttonPP for code me. All buttons share digits, all and letter, so Turn can
	/// make a new button for each click and the changes still add up.
	/// </summary>
	buttonPP Button (int me) {
		buttonPP b = Make<buttonPP> ();
		b.me = me;
		b.sen = digits [0];
		b.hyaku = digits [1];
		b.ju = digits [2];
		b.iti = digits [3];
		b.all = all;
		b.memo = letter;
		return b;
	}

	void Turn (int me, int times) {
		for (int i = 0; i < times; i++) Button (me).clicked ();
	}

	[Fact]
	public void TheLockTurnsWithinItsDigitsAndOpensWith7251 () {
		// Starting from 0000, the turns below are expected to land on 7251, so changing any count
		// changes the final number.
		foreach (Text d in digits) d.text = "0";
		buttonPP ok = Button (0);
		Send ("Start", ok);
		Assert.True (ClickCtrl.pictured);
		Turn (10009, 10);
		Turn (10008, 2);
		Turn (1009, 2);
		Turn (109, 5);
		Turn (18, 1);
		Turn (19, 1);
		Assert.Equal ("7251", digits [0].text + digits [1].text + digits [2].text + digits [3].text);
		ok.selected ();
		Assert.Equal ("手紙だ。これは…僕が書いたもの、なのか？", TextCtrl.voice2);
		Assert.False (all.activeSelf);
		Assert.True (letter.activeSelf);
		ok.baibai ();
		Assert.False (ClickCtrl.pictured);
	}

	[Fact]
	public void AnotherNumberDoesNotOpen () {
		// 1111 is not 7251, so selecting must leave the letter hidden.
		foreach (Text d in digits) d.text = "1";
		Button (0).selected ();
		Assert.Equal ("……数字が違うようだ。", TextCtrl.voice2);
		Assert.False (letter.activeSelf);
	}

	[Fact]
	public void MemoSlotsNameTheirItemsAndEmptyOnesHide () {
		// Only slot 0 is filled. The second MemoCtrl points at slot 1, which is empty, and is
		// expected to deactivate itself after one frame.
		MemoCtrl.motimono [0] = 201500;
		MemoCtrl full = Make<MemoCtrl> (), empty = Make<MemoCtrl> ();
		full.monoName = Make<Text> ();
		empty.motimonoNum = 1;
		Send ("Start", full, empty);
		Run (Frame, full, empty);
		Assert.Equal ("イヤリング…カーディガンのポケットの中に入ってたイヤリング。片方しかない", full.monoName.text);
		Assert.True (full.gameObject.activeSelf);
		Assert.False (empty.gameObject.activeSelf);
	}

	[Fact]
	public void DeleteAllEmptiesTheSavedData () {
		PlayerPrefs.SetInt ("clear1", 1);
		button delete = Make<button> ();
		Send ("OnGUI", delete);
		// The key is still saved after OnGUI, so it is the click alone that clears it.
		Assert.Equal (1, PlayerPrefs.GetInt ("clear1", -1));
		delete.OnMouseClick ();
		Assert.Equal (-1, PlayerPrefs.GetInt ("clear1", -1));
	}
}
