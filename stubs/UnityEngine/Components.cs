// Stand-in for the Unity engine: the components and assets that the game's scripts use. Physics is
// not simulated, and nothing is drawn or heard: each keeps only the state that the scripts set and read.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		public bool isKinematic;
	}

	/// <summary>A perspective camera on a fixed screen of 800 x 600.</summary>
	public class Camera : Behaviour
	{
		const float Width = 800, Height = 600;

		public float fieldOfView = 60;

		/// <summary>The enabled camera tagged MainCamera.</summary>
		public static Camera main
		{
			get { return FindObjectsOfType<Camera> ().FirstOrDefault (c => c.enabled && c.gameObject.tag == "MainCamera"); }
		}

		float Focal { get { return Height / 2 / (float)Math.Tan (fieldOfView * Math.PI / 360); } }

		public Vector3 WorldToScreenPoint (Vector3 position)
		{
			Vector3 local = Quaternion.Inverse (transform.rotation) * (position - transform.position);
			return new Vector3 (Width / 2 + local.x / local.z * Focal, Height / 2 + local.y / local.z * Focal, local.z);
		}

		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			Vector3 local = new Vector3 ((position.x - Width / 2) * position.z / Focal, (position.y - Height / 2) * position.z / Focal, position.z);
			return transform.position + transform.rotation * local;
		}
	}

	public class Canvas : Behaviour
	{
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play () { isPlaying = true; }

		public void Stop () { isPlaying = false; }
	}

	public class Sprite : Object
	{
	}

	public class Texture : Object
	{
	}

	public class Shader : Object
	{
		/// <summary>There are no shader assets: each call gives a shader of that name.</summary>
		public static Shader Find (string name)
		{
			return new Shader { name = name };
		}
	}

	public class Material : Object
	{
		public Shader shader { get; private set; }

		public Material (Shader shader)
		{
			this.shader = shader;
		}
	}
}
