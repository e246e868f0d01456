// Stand-in for the Unity engine's UI components (UnityEngine.UI) and event system: texts and
// images that only keep what the game writes to them.
namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = Color.white;
		public float alpha = 1;

		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { this.alpha = alpha; }
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Image : Graphic
	{
		float fill = 1;

		public float fillAmount { get { return fill; } set { fill = value < 0 ? 0 : value > 1 ? 1 : value; } }
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem { }
}
