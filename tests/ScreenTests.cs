/*
 * Covers the screen-level components: music volume kept into the mixer, system hint text, flash
 * and fade images, the ticking gear, and several small click handlers. Each test drives components
 * through Send, Run and Until, then asserts on the objects and static flags they touch. Flags such
 * as flashCtrl.flashON and ClickCtrl.pictured are static, so one component sets them and another
 * reads them.
 */
using System.Diagnostics;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using Xunit;

public class ScreenTests : Play {
	[Fact]
	public void TheMusicVolumeIsKeptAcrossLevelsAndSetsTheMixer () {
		Slider bgm = Make<Slider> ("bgm_volume");
		bgm.value = 0.25f;
		save_value keep = Make<save_value> ();
		Send ("Start", keep);
		Run (Frame, keep);
		// The first slider is deactivated before a second "bgm_volume" slider is made, so the 0.25
		// that SetVolumes puts on next must come through save_value and not from the old slider.
		bgm.gameObject.SetActive (false);
		Slider next = Make<Slider> ("bgm_volume");
		SetVolumes volumes = Make<SetVolumes> ();
		AudioMixer mixer = new AudioMixer ();
		// mixer is a non-public instance field, so reflection injects the mixer the test reads
		// back.
		typeof (SetVolumes).GetField ("mixer", BindingFlags.Instance | BindingFlags.NonPublic).SetValue (volumes, mixer);
		Send ("Start", volumes);
		Assert.Equal (0.25f, next.value);
		volumes.masterVolume = 0.25f;
		float volume;
		Assert.True (mixer.GetFloat ("MasterVolume", out volume));
		// A masterVolume of 0.25 is expected to put exactly -60 on "MasterVolume".
		Assert.Equal (-60f, volume);
	}

	[Fact]
	public void HoverShowsTheHintAndAClickSaysItIsDone () {
		Send ("Start", Make<Text> ().gameObject.AddComponent<SysemtextCtrl> ());
		SystemTextChange save = Make<SystemTextChange> ();
		save.systex = "セーブ";
		Send ("OnMouseEnter", save);
		Assert.Equal ("セーブ", SysemtextCtrl.systemtext.text);
		save.OnMouseClicked ();
		Assert.Equal ("セーブしました", SysemtextCtrl.systemtext.text);
		Send ("OnMouseExit", save);
		Assert.Equal (string.Empty, SysemtextCtrl.systemtext.text);
	}

	[Fact]
	public void FlashesAndFadesRunTheirCourseAndTheGearTicks () {
		flashCtrl flash = Make<Image> ().gameObject.AddComponent<flashCtrl> (), back = Make<Image> ().gameObject.AddComponent<flashCtrl> ();
		Send ("Start", flash, back);
		// The image starts disabled and shows only once flashON is set.
		Assert.False (flash.GetComponent<Image> ().enabled);
		flashCtrl.flashON = true;
		Run (0.2f, flash);
		Assert.True (flash.GetComponent<Image> ().enabled);
		Assert.True (flash.GetComponent<Image> ().color.a > 0.1f);
		flashCtrl.flashoutON = true;
		Run (Frame, back);
		Assert.True (back.GetComponent<Image> ().color.a > 0.9f);
		// back must deactivate itself, and by then both static flash flags are cleared.
		Until (() => !back.gameObject.activeSelf, back);
		Assert.False (flashCtrl.flashON || flashCtrl.flashoutON);

		blackon from = Make<Image> ().gameObject.AddComponent<blackon> ();
		blackout to = Make<Image> ().gameObject.AddComponent<blackout> ();
		Send ("Start", from, to);
		// After 0.1 seconds both images are expected at alpha 0.5 to three decimals. A further
		// 0.12 seconds must deactivate the blackon object.
		Run (0.1f, from, to);
		Assert.Equal (0.5f, from.GetComponent<Image> ().color.a, 3);
		Assert.Equal (0.5f, to.GetComponent<Image> ().color.a, 3);
		Run (0.12f, from);
		Assert.False (from.gameObject.activeSelf);

		RotationgearCtrl gear = Make<AudioSource> ().gameObject.AddComponent<RotationgearCtrl> ();
		Run (1.1f, gear);
		// 1.1 seconds of updates must leave the gear at exactly 10 degrees about z with its sound
		// playing.
		Assert.Equal (10, gear.transform.eulerAngles.z);
		Assert.True (gear.GetComponent<AudioSource> ().isPlaying);
	}

	[Fact]
	public void SmallButtonsCloseShowGoBackAndLog () {
		OnClickVanish book = Make<OnClickVanish> ();
		book.book = Obj ();
		Send ("OnMouseDown", book);
		Assert.False (book.book.activeSelf);
		Onclicparentdisabled photo = Make<Onclicparentdisabled> ();
		photo.parent = Obj ();
		ClickCtrl.clickOK = false;
		ClickCtrl.pictured = true;
		photo.Onclicked ();
		Assert.True (ClickCtrl.clickOK && !ClickCtrl.pictured && !photo.parent.activeSelf);
		ScriptOn panel = Make<ScriptOn> ();
		panel.blaOrWhi = Obj (false);
		panel.OnmouseClic ();
		Assert.True (panel.blaOrWhi.activeSelf);
		Make<backstartCtrl> ().OnMouceClick ();
		Assert.Equal ("start", Application.loadedLevelName);

		// slipa's mouse handlers write through Trace, so a listener over a StringWriter captures
		// them. Newlines are swapped for "|" so the five lines can be compared in order.
		StringWriter log = new StringWriter ();
		TextWriterTraceListener listener = new TextWriterTraceListener (log);
		Trace.Listeners.Add (listener);
		slipa mouse = Make<slipa> ();
		foreach (string e in new string[] { "OnMouseDown", "OnMouseUp", "OnMouseOver", "OnMouseEnter", "OnMouseDrag" }) Send (e, mouse);
		Trace.Listeners.Remove (listener);
		Assert.Equal ("On Mouse Down Event!!!!!!!!!|On Mouse Up Event|On Mouse Over Event|On Mouse Enter Event|On Mouse Drag Event|", log.ToString ().Replace (log.NewLine, "|"));
	}
}
