/*
 * Drives the evidence choice, the reasoning questions and the name entry, each test starting from
 * the state Play's constructor restores. Choices are made by calling the click handlers directly,
 * and results are read back from the scripts' static arrays and counters, so the order of clicks
 * decides which memo value lands in which place of those arrays.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ChoiceTests : Play {
	/// <summary>
	/// Resets the twelve memo entries so only the given values are held, then makes one slot more
	/// than there are values, so the last slot reads an empty entry; each slot gets Start and one
	/// frame, so the checks on names and active state see it after its first Update.
	/// </summary>
	SyuttouCtrl[] Slots (params int[] memo) {
		MemoCtrl.motimono = new int[12];
		memo.CopyTo (MemoCtrl.motimono, 0);
		SyuttouCtrl[] slots = new SyuttouCtrl[memo.Length + 1];
		for (int i = 0; i < slots.Length; i++) {
			slots [i] = Make<SyuttouCtrl> ();
			slots [i].motimonoNum = i;
			slots [i].monoName = Make<Text> ();
			slots [i].button = Make<Button> ();
			Send ("Start", slots [i]);
			Run (Frame, slots [i]);
		}
		return slots;
	}

	[Fact]
	public void ThreePiecesAreChosenAndTheKeyOnesAreBrought () {
		Dialog ();
		Send ("Start", Make<syuttouSpeak> ());
		Assert.Equal ("真犯人を示す、一番大事な証拠のメモを３つだけ選ぼう……。", TextCtrl.voice2);
		// Five memo values give six slots; slot 5 sees only the zero left in the reset array and
		// is expected hidden.
		SyuttouCtrl[] slots = Slots (20161, 201500, 2015002, 201626, 1000);
		Assert.Equal ("薬", slots [0].monoName.text);
		Assert.Equal ("カーディガン", slots [2].monoName.text);
		Assert.False (slots [5].gameObject.activeSelf);
		// Slot 0 is clicked twice: the first click marks it yellow and the second unmarks it, so
		// the kept picks are slots 1, 2 and 4 in that order, giving 201500, 2015002 and 1000
		// below.
		slots [0].OnMouseClick ();
		Assert.Equal (Color.yellow, slots [0].button.colors.normalColor);
		slots [0].OnMouseClick ();
		Assert.Equal (Color.white, slots [0].button.colors.highlightedColor);
		slots [1].OnMouseClick ();
		slots [2].OnMouseClick ();
		slots [4].OnMouseClick ();
		slots [0].clicked ();
		Assert.Equal (new int[] { 201500, 2015002, 1000 }, SyuttouCtrl.saibanHantei);
		// Of those three picks only two are expected in the brought list, and two is also the
		// count of right pieces.
		Assert.Equal (new int[] { 201500, 1000 }, SyuttouCtrl.motteiku.Take (2));
		Assert.Equal (2, SyuttouCtrl.seikaikosuu);
		Assert.Equal ("endingsel", Application.loadedLevelName);

		sentakushiCtrl choice = Make<sentakushiCtrl> ();
		choice.motimonoNum = 1;
		Send ("Start", choice);
		Syuttouselected selected = Make<Syuttouselected> ();
		selected.Entered ();
		Assert.False (selected.gameObject.activeSelf);
		Assert.Equal (1, sentakushiCtrl.ear);
		// Slots resets the memo again and only two values are picked, so the third place of each
		// array is expected to stay -1.
		slots = Slots (20161, 201626);
		slots [0].OnMouseClick ();
		slots [1].OnMouseClick ();
		slots [0].clicked ();
		Assert.Equal (new int[] { 20161, 201626, -1 }, SyuttouCtrl.saibanHantei);
		Assert.Equal (new int[] { 201626, -1, -1 }, SyuttouCtrl.motteiku);
	}

	[Fact]
	public void AFourthChoiceIsRefused () {
		SyuttouCtrl[] slots = Slots (20161, 201500, 201626, 1000);
		// All four slots are clicked, but the count stops at 3 and the fourth slot is neither
		// marked nor coloured.
		for (int i = 0; i < 4; i++) slots [i].OnMouseClick ();
		Assert.Equal (3, SyuttouCtrl.count);
		Assert.Equal (0, SyuttouCtrl.motimonoSyuttoHantei [3]);
		Assert.NotEqual (Color.yellow, slots [3].button.colors.normalColor);
	}

	[Fact]
	public void EachKeyPieceIsReasonedAboutAndTheAnswersAreKept () {
		SyuttouCtrl.count = 3;
		SyuttouCtrl.motteiku = new int[] { 201500, 201626, -1 };
		SelCtrl sel = Make<SelCtrl> ();
		sel.question = Make<Text> ();
		sel.b1 = Make<Text> ();
		sel.b2 = Make<Text> ();
		sel.b3 = Make<Text> ();
		sel.b4 = Make<Text> ();
		sel.b5 = Make<Text> ();
		sel.all = Obj ();
		sel.alltext = Obj ();
		sel.final = Obj (false);
		Send ("Start", sel);
		Assert.Equal ("このイヤリングが示しているのは…", sel.question.text);
		Assert.Equal ("僕のアリバイ", sel.b2.text);
		selSpeakCtrl answer = Make<selSpeakCtrl> ();
		answer.speak = Make<Text> ();
		answer.alltext = Obj (false);
		answer.clickedbutton = 1;
		answer.buttonCLicked ();
		Run (3, answer, sel);
		Assert.Equal ("このイヤリングは、犯行現場に僕とアキの２人の他にもがいた証拠になるはずだ。", answer.speak.text);
		Assert.Equal ("このタイムマシンは…", sel.question.text);
		answer.clickedbutton = 5;
		answer.buttonCLicked ();
		Run (3, answer, sel);
		Assert.Equal ("……タイムトラベルなんてありえない。今までのは、僕の幻覚だ…。", answer.speak.text);
		Assert.True (sel.final.activeSelf);
		Assert.False (sel.all.activeSelf);
		// Only two pieces were brought, so two answers are given and the third place of handan
		// stays 0.
		Assert.Equal (new int[] { 1, 5, 0 }, SelCtrl.handan);
	}

	[Fact]
	public void TheNameIsKeptAndThePoliceCome () {
		NameInput name = Make<NameInput> ();
		name.inputField = Make<InputField> ();
		name.inputField.text = "アキ";
		name.bl = Obj (false);
		name.OnMouseClick ();
		Assert.Equal ("アキ", NameInput.name);
		Assert.Equal (string.Empty, name.inputField.text);
		Assert.True (name.bl.activeSelf);
		// 0.9 s is 45 frames and does not load yet; 10 more frames, 1.1 s after the click, load
		// the police level.
		Run (0.9f, name);
		Assert.Null (Application.loadedLevelName);
		Run (0.2f, name);
		Assert.Equal ("VSpolice", Application.loadedLevelName);
	}
}
