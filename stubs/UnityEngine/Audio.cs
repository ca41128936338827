// Stands in for Unity's audio mixer, which is not here: no sound; a value set is kept and can be read back.
using System.Collections.Generic;

namespace UnityEngine.Audio {

	public class AudioMixer : Object {
		Dictionary<string, float> values = new Dictionary<string, float> ();

		public bool SetFloat (string name, float value) {
			values [name] = value;
			// Always true here; Unity gives false for a name that is not exposed.
			return true;
		}

		public bool GetFloat (string name, out float value) {
			return values.TryGetValue (name, out value);
		}
	}
}
