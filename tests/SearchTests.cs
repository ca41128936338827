/*
 * Exercises ClickCtrl objects through OnMouseUp. The tests cover evidence entering the memo,
 * containers opening, the distance and photo checks, the locked drawer and the first time jump.
 * Clickable makes each object from a numeric id. The constructor makes the dialog Text and sends
 * OnTriggerStay2D from an OnTheFloor with wherehere "1", so objects tagged "1" count as near.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SearchTests : Play {
	Text voice;

	public SearchTests () {
		voice = Dialog ();
		OnTheFloor floor = Make<OnTheFloor> ();
		floor.wherehere = "1";
		Send ("OnTriggerStay2D", floor);
	}

	[Fact]
	public void EvidenceGoesIntoTheMemoOnceAndItsLineIsPlayed () {
		ClickCtrl medicine = Clickable (20161);
		medicine.voice = "薬だ。";
		Send ("OnMouseUp", medicine);
		// The item is clicked twice, but it must still be recorded only once.
		Send ("OnMouseUp", medicine);
		Assert.Equal ("薬だ。", TextCtrl.voice2);
		Send ("OnMouseUp", Clickable (201500));
		// Only two distinct items are clicked, yet three slots fill: 201500 is expected to bring
		// 2015002 with it, and HowManyHave counts all three.
		Assert.Equal (new int[] { 20161, 201500, 2015002, 0 }, MemoCtrl.motimono.Take (4));
		Assert.Equal (3, ClickCtrl.HowManyHave);
		Assert.Equal ("メモしました", SysemtextCtrl.systemtext.text);
		Assert.Same (medicine.special, Sound (medicine).clip);
		Assert.True (Sound (medicine).isPlaying);
	}

	[Fact]
	public void DrawersClosetBookAndBagOpenAndTheLightShowsTheInk () {
		ClickCtrl closet = Clickable (20), drawer = Clickable (24), bag = Clickable (2014100), light = Clickable (201322), book = Clickable (201327);
		Send ("OnMouseUp", closet);
		Assert.True (closet.closet.activeSelf);
		Send ("OnMouseUp", drawer);
		Assert.True (drawer.tansu.activeSelf);
		Send ("OnMouseUp", bag);
		Assert.True (bag.kagibag.activeSelf);
		// The book shares the lamp's light object. With the light off, the book opens but its ink
		// stays hidden.
		book.light = light.light;
		light.light.SetActive (false);
		Send ("OnMouseUp", book);
		Assert.True (book.book.activeSelf);
		Assert.False (book.toumeiink.activeSelf);
		Onclicparentdisabled close = Make<Onclicparentdisabled> ();
		close.parent = book.book;
		close.Onclicked ();
		// After the lamp is clicked, reopening the book must show the ink and play the discovery
		// line.
		Send ("OnMouseUp", light);
		Send ("OnMouseUp", book);
		Assert.True (book.toumeiink.activeSelf);
		Assert.Equal ("…わ！文字が浮かび上がってきてる…！……なんの数字だろう。", TextCtrl.voice2);
	}

	[Fact]
	public void TooFarOrBehindAPhotoNothingOpens () {
		ClickCtrl closet = Clickable (20);
		closet.gameObject.tag = "2";
		Send ("OnMouseUp", closet);
		Assert.Equal ("遠くて見えないな。", TextCtrl.voice2);
		Assert.False (closet.closet.activeSelf);
		closet.gameObject.tag = "1";
		// Behind a photo, even a near closet must not open, and the spoken line stays the far
		// message.
		ClickCtrl.pictured = true;
		Send ("OnMouseUp", closet);
		Assert.False (closet.closet.activeSelf);
		Assert.Equal ("遠くて見えないな。", TextCtrl.voice2);
	}

	[Fact]
	public void TheKeyOpensTheDrawerAndThePhotoAndPurikuraAreTakenOnce () {
		ClickCtrl drawer = Clickable (201613), purikura = Clickable (201113);
		Send ("OnMouseUp", drawer);
		Assert.Equal ("机の上にはゴミが散らばっている。……引き出しは、鍵がかかっていて開かないな。", TextCtrl.voice2);
		// Clicking 201513 first is what lets the drawer open and show its picture.
		Send ("OnMouseUp", Clickable (201513));
		Send ("OnMouseUp", drawer);
		Assert.True (drawer.picture.activeSelf);
		Onclicparentdisabled close = Make<Onclicparentdisabled> ();
		close.parent = drawer.picture;
		close.Onclicked ();
		Send ("OnMouseUp", purikura);
		Send ("OnMouseUp", drawer);
		close.Onclicked ();
		Send ("OnMouseUp", purikura);
		// Despite the repeat clicks, only the drawer and purikura ids are recorded, once each and
		// in the order taken; 201513 is not recorded.
		Assert.Equal (new int[] { 201613, 201113, 0 }, MemoCtrl.motimono.Take (3));
		Assert.Equal (2, ClickCtrl.HowManyHave);
	}

	[Fact]
	public void TheFirstJumpFlashesAndLands2010 () {
		ClickCtrl machine = Clickable (201626);
		Send ("OnMouseUp", machine);
		Assert.Equal ("……？？\nなんだこれ？時計にしてはおかしい…。\nうわあっ！？！", TextCtrl.voice2);
		// The line is typed out over time, so only its prefix is checked once the flash and sound
		// start. No level is loaded yet.
		Until (() => machine.fuck.activeSelf, voice, machine);
		Assert.StartsWith ("……？？\nなんだこれ？時計にしてはおかしい…。\nう", voice.text);
		Assert.True (flashCtrl.flashON);
		Assert.Same (machine.fuckyou, Sound (machine).clip);
		Assert.Null (Application.loadedLevelName);
		// A further 2.1 seconds loads "2010", and Timenow follows.
		Run (2.1f, voice, machine);
		Assert.Equal ("2010", Application.loadedLevelName);
		Assert.Equal ("2010", SceneCtrl.Timenow);

		// An id-26 object made in the new level plays the arrival line and starts the flash-out.
		// Clicking the machine again then loads "timemachine".
		Clickable (26);
		Assert.Equal ("……？今のはなんだ…？？\n…………あれ？\n部屋の様子が……？", TextCtrl.voice2);
		Assert.True (flashCtrl.flashoutON);
		Send ("OnMouseUp", machine);
		Assert.Equal ("timemachine", Application.loadedLevelName);
	}
}
