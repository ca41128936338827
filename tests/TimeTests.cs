/*
 * Tests the time machine: the year dials, the jump, the battery checks and SceneCtrl's level
 * changes. Machine builds a SceneChangeSelected under an AudioSource parent, with the tens dial at
 * "0", and sends Start, after which the ones dial reads "6". The timeCtrl and time2Ctrl buttons
 * step their keta Text up with "ue" and down with "sita".
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TimeTests : Play {
	Text voice;

	public TimeTests () {
		voice = Dialog ();
	}

	static SceneChangeSelected Machine () {
		SceneChangeSelected machine = Make<SceneChangeSelected> ();
		machine.transform.parent = Make<AudioSource> ().transform;
		machine.audio = new AudioClip ();
		machine.juu = Make<Text> ();
		machine.juu.text = "0";
		machine.iti = Make<Text> ();
		machine.woooop = Obj (false);
		machine.white = Obj (false);
		Send ("Start", machine);
		return machine;
	}

	[Fact]
	public void TheDialsPickTheYearAndTheMachineTakesYouThere () {
		SceneChangeSelected machine = Machine ();
		Assert.Equal ("6", machine.iti.text);
		timeCtrl tens = Make<timeCtrl> ();
		tens.keta = machine.juu;
		tens.hantei = "ue";
		tens.OnButtonClick ();
		// From 0, two up-clicks must leave the tens dial at 1. One up-click on the ones dial must
		// leave it at 6.
		tens.OnButtonClick ();
		Assert.Equal ("1", machine.juu.text);
		time2Ctrl ones = Make<time2Ctrl> ();
		ones.keta = machine.iti;
		ones.hantei = "ue";
		ones.OnButtonClick ();
		Assert.Equal ("6", machine.iti.text);
		ones.hantei = "sita";
		// Seven down-clicks from 6 must stop at 0, not go below it. One up-click then gives 1, so
		// the dials read 1 and 1 and the jump targets 2011.
		for (int i = 0; i < 7; i++) ones.OnButtonClick ();
		Assert.Equal ("0", machine.iti.text);
		ones.hantei = "ue";
		ones.OnButtonClick ();

		machine.OnMouseclick ();
		// The jump must leave timemachineNum at 5 and Timenow at 2011, with white, woooop and the
		// flash all on.
		Assert.Equal (5, butteryCtrl.timemachineNum);
		Assert.Equal ("2011", SceneCtrl.Timenow);
		Assert.True (machine.white.activeSelf && machine.woooop.activeSelf && flashCtrl.flashON);
		Assert.Same (machine.audio, Sound (machine).clip);
		Assert.True (Sound (machine).isPlaying);
		// The level loads only between 2.9 and 3.1 seconds after the click. For 2011 the level is
		// "2011_event".
		Run (2.9f, machine);
		Assert.Null (Application.loadedLevelName);
		Run (0.2f, machine);
		Assert.Equal ("2011_event", Application.loadedLevelName);

		Clickable (26);
		Assert.True (flashCtrl.flashoutON);
		Assert.False (SceneChangeSelected.changing);
		butteryCtrl[] gauges = new butteryCtrl[7];
		for (int i = 0; i < 7; i++) {
			gauges [i] = Make<butteryCtrl> ();
			gauges [i].timeNum = i;
			Send ("Start", gauges [i]);
		}
		// Of the gauges 0 to 6, only the one whose timeNum equals the remaining charge, 5, stays
		// active.
		Assert.Equal (new bool[] { false, false, false, false, false, true, false }, System.Array.ConvertAll (gauges, g => g.gameObject.activeSelf));
	}

	[Fact]
	public void AnEmptyBatteryStrandsYouAndALowOneWarns () {
		// With no charge in 2013, the jump fails with the stranded line and Timenow is unchanged.
		// In 2016 it shows the used-up line instead, and white stays off.
		butteryCtrl.timemachineNum = 0;
		SceneCtrl.Timenow = "2013";
		SceneChangeSelected machine = Machine ();
		machine.OnMouseclick ();
		Assert.Equal ("し…しまった…\nバッテリーの残量がないから……\n2016年に戻れない！！", TextCtrl.voice2);
		Assert.Equal ("2013", SceneCtrl.Timenow);
		SceneCtrl.Timenow = "2016";
		machine.OnMouseclick ();
		Assert.Equal ("もう使えないみたいだ。\n残念。", TextCtrl.voice2);
		Assert.False (machine.white.activeSelf);
		butteryCtrl.timemachineNum = 2;
		// A charge of 2 makes the arrival object with id 26 warn about the low battery.
		Clickable (26);
		Assert.Equal ("バッテリーの残量は残り2か……。\n気をつけないと、2016年に帰れなくなるな。", TextCtrl.voice2);
	}

	[Fact]
	public void DoorsKeepThePlaceAndReturnsGoToTheYear () {
		SceneCtrl door = Make<SceneCtrl> ();
		door.name = "2016_2";
		PlayerCtrl.pos = new Vector3 (1, 1, 0.7f);
		// A door named "2016_2" loads that level, sets moving_time and copies PlayerCtrl.pos into
		// posL.
		door.OnMouseClick ();
		Assert.Equal ("2016_2", Application.loadedLevelName);
		Assert.True (SceneCtrl.moving_time);
		Assert.Equal (PlayerCtrl.pos, PlayerCtrl.posL);
		SceneCtrl.Timenow = "2016\n";
		// Clicked must load "2016" even with a trailing newline in Timenow.
		door.Clicked ();
		Assert.Equal ("2016", Application.loadedLevelName);
		TextCtrl.playText ("あいうえお");
		Run (0.2f, voice);
		SceneCtrl.Timenow = "2011";
		// call loads the level for Timenow, "2011_event" for 2011, and clears the half-typed line
		// and both speaking flags. insuu sets Timenow and loads that level.
		SceneCtrl.call ();
		Assert.Equal ("2011_event", Application.loadedLevelName);
		Assert.Equal (string.Empty, voice.text);
		Assert.False (TextCtrl.speaking || TextCtrl.clicked2);
		SceneCtrl.insuu ("2014");
		Assert.Equal ("2014", SceneCtrl.Timenow);
		Assert.Equal ("2014", Application.loadedLevelName);
	}
}
