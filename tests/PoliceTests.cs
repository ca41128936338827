/*
 * Plays the police scene to its end for a given name, reasoning answers and brought pieces, then
 * reads the spoken lines, the verdict text and the clear preferences it leaves.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PoliceTests : Play {
	saibanctrl police;

	/// <summary>
	/// The three answers fill handan in order and the brought list is taken as given; the fade
	/// object gets Start and every frame along with the police script.
	/// </summary>
	List<string> Face (string name, int ear, int time, int hair, params int[] brought) {
		NameInput.name = name;
		SelCtrl.handan = new int[] { ear, time, hair };
		SyuttouCtrl.saibanHantei = brought;
		police = Make<saibanctrl> ();
		police.gameObject.AddComponent<AudioSource> ();
		police.img = Make<RawImage> ();
		police.all = Obj ();
		police.place = Obj ();
		police.blackout = Obj ();
		police.speaking = Make<Text> ();
		police.mozi = Make<Text> ();
		fadeout fade = Make<Image> ().gameObject.AddComponent<fadeout> ();
		police.fadeoutt = fade.gameObject;
		Send ("Start", police, fade);
		return Talk (police.speaking, Loaded, police, fade);
	}

	[Fact]
	public void TheRightAnswersAndAkiAreSetFree () {
		List<string> lines = Face ("アキ", 1, 1, 1, 201500, 201626, 1000);
		Assert.Equal ("僕、あの、僕！！ひ、人が死んでて！でも！僕がやったんじゃないんです！！", lines [0]);
		Assert.Contains ("これは……過去のあの部屋で見つけたものなんです！でも…外出をしていた彼女の部屋にこれがあるはずはないんです！", lines);
		Assert.Contains ("この機械は……アキを殺害するときに…誰かが使用したんです！", lines);
		Assert.Contains ("この髪の毛は、アキのものなんです！きっと……いや、そうに決まっています！", lines);
		Assert.Contains ("真犯人は…アキだと思うんです！！", lines);
		Assert.Contains ("タイムマシンが…タイムトラベルをすることが検証できました！", lines);
		Assert.Equal ("……アキ……。", lines [lines.Count - 1]);
		Assert.Equal ("無罪釈放", police.mozi.text);
		Assert.Equal (1, PlayerPrefs.GetInt ("clear1"));
		Assert.Equal (1, PlayerPrefs.GetInt ("clear3"));
		Assert.False (police.place.activeSelf);
		Assert.True (police.fadeoutt.activeSelf);
		Assert.Equal ("start", Application.loadedLevelName);
		// Cleared so the second Face waits for its own load; with no Restart the first run's
		// preferences stay set, and the last line is expected unchanged.
		Application.loadedLevelName = null;
		Assert.Equal ("……アキ……。", Face ("アキ", 1, 1, 1, 201500, 201626, 1000).Last ());
	}

	[Fact]
	public void TheEarringIsArguedWithTheAnswerGiven () {
		// Only the earring is brought, so only its answer differs between the two runs: answer 2
		// draws one reply and answer 5 another.
		List<string> alibi = Face ("", 2, -1, -1, 201500, -1, -1);
		Assert.Contains ("このイヤリングは僕のアリバイを証明してくれるんです！", alibi);
		Assert.Contains ("アリバイ、ですかっ？……本官にはちょっとわかりかねますが…。", alibi);
		// Restart clears the preferences and statics the first Face left.
		Restart ();
		Assert.Contains ("……まあ、それは特に関係のない証拠品です。", Face ("", 5, -1, -1, 201500, -1, -1));
	}

	[Fact]
	public void TheVerdictFollowsTheNameAndTheAnswers () {
		Face ("ケイ", 2, 1, 3, 201500, 201626, 1000);
		Assert.Equal ("監視下釈放", police.mozi.text);
		Assert.Equal (0, PlayerPrefs.GetInt ("clear1"));
		Assert.Equal (1, PlayerPrefs.GetInt ("clear2"));
		Restart ();
		// No answers and nothing brought, with this name, give the arrest and set only clear3 of
		// the two checked.
		List<string> lines = Face ("ユウ", -1, -1, -1, -1, -1, -1);
		Assert.Equal ("逮捕", police.mozi.text);
		Assert.Equal (0, PlayerPrefs.GetInt ("clear2"));
		Assert.Equal (1, PlayerPrefs.GetInt ("clear3"));
		Assert.Contains ("しょ、証拠は無いですけど！でも僕じゃないんです！それで…真犯人は…。", lines);
		Assert.Contains ("……僕だと思うんです……。", lines);
	}

	/// <summary>
	/// Two of these names get the line that the culprit is unknown; the third is spoken as the
	/// culprit.
	/// </summary>
	[Theory]
	[InlineData ("", "真犯人は…わからないですけど…でも…僕じゃないんです…！")]
	[InlineData ("マオ", "マオだと、思うんです……。")]
	[InlineData ("先生", "真犯人は…わからないですけど…でも…僕じゃないんです…！")]
	public void TheCulpritIsNamed (string name, string line) {
		Assert.Contains (line, Face (name, -1, -1, -1, -1, -1, -1));
	}
}
