// Stands in for Unity's UI (UnityEngine.UI.dll), which is not here: only what the scripts in src/ call.
// Nothing is drawn; the texts, colours, textures and values are just kept.
namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text = string.Empty;
	}

	public class Image : Behaviour {
		public Color color = Color.white;
	}

	public class RawImage : Behaviour {
		public Texture texture;
	}

	public struct ColorBlock {
		public Color normalColor;
		public Color highlightedColor;
	}

	public class Button : Behaviour {
		public ColorBlock colors;
	}

	public class InputField : Behaviour {
		public string text = string.Empty;
	}

	public class Slider : Behaviour {
		public float value;
	}
}
