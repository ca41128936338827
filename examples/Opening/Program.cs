// The start: does the engine's part for the opening scene (src/Assets/firstEVENT.cs) and no more.
// It makes the objects that firstEVENT's fields name, sends Start, then runs the frames, pressing
// the mouse once the spoken line has stood still for two seconds. It prints each line once it stands
// whole (as the player reads it, without the colour tags), and at the end the level asked for.
using System;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

class Opening {
	static void Main () {
		firstEVENT opening = new GameObject ("opening").AddComponent<firstEVENT> ();
		opening.gameObject.AddComponent<AudioSource> ();
		opening.knifesound = new AudioClip ();
		opening.text = new GameObject ("text").AddComponent<Text> ();
		opening.speaking = new GameObject ("speaking").AddComponent<Text> ();
		opening.all = new GameObject ("all");
		opening.blink = new GameObject ("blink");
		opening.knife = new GameObject ("knife");
		opening.img = new GameObject ("face").AddComponent<RawImage> ();
		opening.normal = new Texture ();
		opening.surp = new Texture ();
		opening.what = new Texture ();
		opening.angry = new Texture ();
		opening.smile = new Texture ();
		opening.kid = new Texture ();
		opening.swet = new Texture ();
		opening.animator = new GameObject ("player").AddComponent<Animator> ();
		opening.rigid = opening.animator.gameObject.AddComponent<Rigidbody2D> ();
		opening.gameObject.SendMessage ("Start");

		Time.deltaTime = 0.02f;
		string words = string.Empty, line = string.Empty, printed = string.Empty;
		float still = 0;
		while (Application.loadedLevelName == null) {
			Input.mouseDown = still >= 2;
			if (Input.mouseDown) {
				still = 0;
				if (line != string.Empty && line != printed) Console.WriteLine (Regex.Replace (printed = line, "<[^>]*>", string.Empty));
			}
			opening.gameObject.SendMessage ("Update");
			if (opening.text.text != words && (words = opening.text.text) != string.Empty) Console.WriteLine (words);
			still = opening.speaking.text == line ? still + Time.deltaTime : 0;
			line = opening.speaking.text;
		}
		Console.WriteLine (Application.loadedLevelName);
	}
}
