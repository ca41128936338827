// The engine's part for the tests: each test starts the game anew (its static play state and the
// stand-in's), makes and wires the objects that a script's fields name, and runs the frames.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test class derives from this. xUnit makes a new instance per test, so the constructor
/// restarts the game before every test.
/// </summary>
public abstract class Play {
	protected const float Frame = 0.02f;

	// Every static field of the scripts and of the stand-in as the program starts.
	static readonly List<KeyValuePair<FieldInfo, object>> start = new List<KeyValuePair<FieldInfo, object>> ();

	/// <summary>
	/// Taken once, before any test runs. Const and readonly fields are left out, as they cannot be
	/// set, and so are open generic types, as their statics cannot be read.
	/// </summary>
	static Play () {
		foreach (Assembly a in new Assembly[] { typeof (TextCtrl).Assembly, typeof (GameObject).Assembly }) {
			foreach (Type t in a.GetTypes ()) {
				if (t.ContainsGenericParameters) continue;
				foreach (FieldInfo f in t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)) {
					if (!f.IsLiteral && !f.IsInitOnly) start.Add (new KeyValuePair<FieldInfo, object> (f, Fresh (f.GetValue (null))));
				}
			}
		}
	}

	protected Play () {
		Restart ();
	}

	// As a new run of the program.
	protected static void Restart () {
		foreach (KeyValuePair<FieldInfo, object> s in start) s.Key.SetValue (null, Fresh (s.Value));
	}

	/// <summary>
	/// Arrays are checked first, since they are collections too, and come back as a copy with their
	/// contents. Any other collection comes back new and empty, whatever it held.
	/// </summary>
	static object Fresh (object v) {
		if (v is Array) return ((Array)v).Clone ();
		if (v is System.Collections.ICollection) return Activator.CreateInstance (v.GetType ());
		return v;
	}

	protected static T Make<T> (string name = "GameObject") where T : Component, new() {
		return new GameObject (name).AddComponent<T> ();
	}

	protected static GameObject Obj (bool active = true) {
		GameObject g = new GameObject ();
		g.SetActive (active);
		return g;
	}

	protected static void Send (string message, params Component[] to) {
		foreach (Component c in to) c.gameObject.SendMessage (message);
	}

	protected static void Run (float seconds, params Component[] to) {
		Time.deltaTime = Frame;
		// Frames are rounded: 0.3 s is 15 frames, 0.01 s is none.
		for (int n = (int)Math.Round (seconds / Frame); n > 0; n--) Send ("Update", to);
	}

	/// <summary>
	/// The mouse is down for one frame only.
	/// </summary>
	protected static void Click (params Component[] to) {
		Input.mouseDown = true;
		Run (Frame, to);
		Input.mouseDown = false;
	}

	protected static void Until (Func<bool> done, params Component[] to) {
		for (int n = 0; n < 100000 && !done (); n++) Run (Frame, to);
	}

	// Frames until done, the mouse pressed in each, as a player who reads fast: each line shows whole
	// at once and the next click goes on. Gives back the lines of `line` as they stood.
	protected static List<string> Talk (Text line, Func<bool> done, params Component[] to) {
		List<string> lines = new List<string> ();
		// The cap of 100000 frames (2000 s) ends a scene that never loads.
		for (int n = 0; n < 100000 && !done (); n++) {
			Click (to);
			// A line is kept once, when it first shows and differs from the last one kept; empty
			// text between lines is not kept.
			if (line.text != string.Empty && (lines.Count == 0 || lines [lines.Count - 1] != line.text)) lines.Add (line.text);
		}
		return lines;
	}

	protected static bool Loaded () {
		return Application.loadedLevelName != null;
	}

	// The dialog window: TextCtrl and TypeCtrl on the text, with their window parts and faces.
	protected static Text Dialog () {
		Text voice = Make<Text> ("voice");
		TextCtrl text = voice.gameObject.AddComponent<TextCtrl> ();
		text.childObject = Obj ();
		text.childObject2 = Obj ();
		TypeCtrl type = voice.gameObject.AddComponent<TypeCtrl> ();
		type.img = Make<RawImage> ();
		type.normal = new Texture ();
		type.surp = new Texture ();
		type.what = new Texture ();
		type.angry = new Texture ();
		type.smile = new Texture ();
		type.kid = new Texture ();
		type.swet = new Texture ();
		Send ("Start", voice);
		return voice;
	}

	protected static PlayerCtrl Player () {
		PlayerCtrl player = Make<PlayerCtrl> ();
		player.gameObject.AddComponent<Animator> ();
		player.gameObject.AddComponent<Rigidbody2D> ();
		Send ("Start", player);
		return player;
	}

	// A searchable object on floor "1", under a parent that holds the sound, with the hint line.
	protected static ClickCtrl Clickable (int motiNum) {
		if (SysemtextCtrl.systemtext == null) Send ("Start", Make<Text> ().gameObject.AddComponent<SysemtextCtrl> ());
		ClickCtrl c = Make<ClickCtrl> ();
		c.transform.parent = Make<AudioSource> ().transform;
		c.gameObject.tag = "1";
		c.motiNum = motiNum;
		c.voice = "これは" + motiNum;
		c.closet = Obj (false);
		c.tansu = Obj (false);
		c.picture = Obj (false);
		c.book = Obj (false);
		c.light = Obj ();
		c.toumeiink = Obj (false);
		c.kagibag = Obj (false);
		c.fuck = Obj (false);
		c.special = new AudioClip ();
		c.fuckyou = new AudioClip ();
		Send ("Start", c);
		return c;
	}

	protected static AudioSource Sound (Component c) {
		return c.transform.parent.GetComponent<AudioSource> ();
	}
}
