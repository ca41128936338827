/*
 * Checks the typing dialog: a line sent with playText shows from the next frame, types out over
 * time with the face its leading digit picks, and clicks first complete it, then close the window.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DialogTests : Play {
	[Fact]
	public void PlayTextTypesTheLineWithItsFaceAndColour () {
		Text voice = Dialog ();
		TextCtrl.playText ("3あ…<color=red>い</color>う");
		Assert.False (voice.enabled);
		Run (Frame, voice);
		Assert.True (voice.enabled);
		Assert.True (voice.GetComponent<TextCtrl> ().childObject.activeSelf);
		Run (0.3f, voice);
		Assert.Equal ("あ…", voice.text);
		Assert.Same (voice.GetComponent<TypeCtrl> ().angry, voice.GetComponent<TypeCtrl> ().img.texture);
		Run (1f, voice);
		// The red tag in the input comes back as the colour #FFFF66 once the whole line has typed.
		Assert.Equal ("あ…<color=#FFFF66>い</color>う", voice.text);
	}

	[Fact]
	public void AClickShowsTheLineWholeTheNextClosesItAndTheSameLineAgainShowsWhole () {
		Text voice = Dialog ();
		TextCtrl.playText ("2あ☆いうえお");
		Run (0.2f, voice);
		Click (voice);
		Assert.Equal ("あいうえお", voice.text);
		Click (voice);
		Assert.False (voice.enabled);
		Assert.False (voice.GetComponent<TextCtrl> ().childObject2.activeSelf);
		TextCtrl.playText ("かきくけこ");
		Run (0.1f, voice);
		Assert.NotEqual ("かきくけこ", voice.text);
		TextCtrl.playText ("かきくけこ");
		Assert.Equal ("かきくけこ", voice.text);
	}
}
