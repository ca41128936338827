// Stands in for PlayerPrefsX, a community add-on to Unity's PlayerPrefs that is not here:
// only what src/Save.cs calls. The values are kept as text through PlayerPrefs.
// A missing key reads back as an empty array and a zero vector.
using System;
using System.Globalization;
using UnityEngine;

public class PlayerPrefsX {

	public static void SetVector3 (string key, Vector3 vector) {
		float[] xyz = { vector.x, vector.y, vector.z };
		PlayerPrefs.SetString (key, string.Join (" ", Array.ConvertAll (xyz, f => f.ToString (CultureInfo.InvariantCulture))));
	}

	public static Vector3 GetVector3 (string key) {
		float[] xyz = Array.ConvertAll (Split (key), s => float.Parse (s, CultureInfo.InvariantCulture));
		return xyz.Length == 3 ? new Vector3 (xyz [0], xyz [1], xyz [2]) : new Vector3 ();
	}

	public static void SetIntArray (string key, int[] array) {
		PlayerPrefs.SetString (key, string.Join (" ", Array.ConvertAll (array, i => i.ToString (CultureInfo.InvariantCulture))));
	}

	public static int[] GetIntArray (string key) {
		return Array.ConvertAll (Split (key), s => int.Parse (s, CultureInfo.InvariantCulture));
	}

	static string[] Split (string key) {
		return PlayerPrefs.GetString (key).Split (new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
	}
}
