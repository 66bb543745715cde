// Stand-in for the Unity engine: the UI images and the motion-blur image effect that the game's
// scripts use; nothing is drawn.
using System;

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = new Color (1, 1, 1, 1);
	}

	public class Image : Graphic
	{
		float fill = 1;

		public Sprite sprite;

		/// <summary>Kept in 0..1.</summary>
		public float fillAmount
		{
			get { return fill; }
			set { fill = Math.Clamp (value, 0f, 1f); }
		}
	}

	public class RawImage : Graphic
	{
		public Texture texture;
	}
}

namespace UnityStandardAssets.ImageEffects
{
	public class MotionBlur : UnityEngine.MonoBehaviour
	{
	}
}
