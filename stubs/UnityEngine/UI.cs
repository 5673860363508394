// Stands in for the Unity engine: the UI components the game's scripts set.
namespace UnityEngine.UI {

	public class Text : Component {
		public string text;
		public Color color;
	}

	public class Slider : Component {
		public float value;
	}
}
