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
		Assert.Equal ("あ…<color=#FFFF66>い</color>う", voice.text);
	}
}
