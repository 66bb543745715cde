// Stand-in for the Unity engine: objects, game objects, components and behaviours. Only what the
// game's scripts, the example and the tests call; written from those callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public string name { get; set; }

		// A destroyed object compares equal to null and tests false, as in Unity.
		public static implicit operator bool (Object obj) { return !ReferenceEquals (obj, null) && !obj.destroyed; }
		public static bool operator == (Object a, Object b) { return ReferenceEquals (a, b) || (!a && !b); }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object other) { return ReferenceEquals (this, other); }
		public override int GetHashCode () { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode (this); }
		public override string ToString () { return name; }

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// Only a game object can be copied here: a component fails the cast. Unity clones the
			// component's game object and returns the matching component.
			GameObject copy = ((GameObject)original).Copy (null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>Takes effect at the end of the first frame at least t game seconds from now.</summary>
		public static void Destroy (Object obj, float t)
		{
			Host.destroyAt.Add (Tuple.Create (obj, Time.now + t));
		}

		public static void DontDestroyOnLoad (Object target)
		{
			((GameObject)target).kept = true;
		}

		/// <summary>Game objects and components on active game objects, in the order they were made.</summary>
		public static T[] FindObjectsOfType<T> () where T : Object
		{
			return GameObject.all.Where (g => g.activeInHierarchy).SelectMany (g => g.components.Cast<Object> ().Prepend (g)).OfType<T> ().ToArray ();
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		internal bool kept;
		bool active = true;

		public string tag = "Untagged";

		public Transform transform { get; private set; }

		public GameObject gameObject { get { return this; } }

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			all.Add (this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) { active = value; }

		public T AddComponent<T> () where T : Component, new()
		{
			// The new component gets no Awake or OnEnable call here, while Unity calls them on a
			// MonoBehaviour before AddComponent returns.
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		/// <summary>
		/// Only the whole name is matched here; Unity also accepts a path through parents separated
		/// by slashes.
		/// </summary>
		public static GameObject Find (string name)
		{
			return all.FirstOrDefault (g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return all.FirstOrDefault (g => g.tag == tag && g.activeInHierarchy);
		}

		/// <summary>Calls the method, public or not, on every behaviour of this object that has it.</summary>
		public void SendMessage (string methodName, object value = null)
		{
			// Nothing is reported when no behaviour has the method, while Unity's default options
			// log an error for a message with no receiver.
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour> ().ToList ())
			{
				behaviour.Call (methodName, value);
			}
		}

		internal GameObject Copy (Transform parent)
		{
			GameObject copy = new GameObject (parent == null ? name + "(Clone)" : name) { tag = tag, active = active };
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			foreach (Component component in components.Where (c => !(c is Transform)))
			{
				Component clone = component.Clone ();
				clone.gameObject = copy;
				copy.components.Add (clone);
			}
			foreach (Transform child in transform.children)
			{
				child.gameObject.Copy (copy.transform);
			}
			return copy;
		}

		internal void Kill ()
		{
			destroyed = true;
			components.ForEach (c => c.destroyed = true);
			transform.children.ForEach (c => c.gameObject.Kill ());
			all.Remove (this);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		/// <summary>Components on active objects: this one first, then its children depth first.</summary>
		public T[] GetComponentsInChildren<T> () where T : Component
		{
			List<T> found = new List<T> ();
			Collect (transform, found);
			return found.ToArray ();
		}

		static void Collect<T> (Transform t, List<T> found)
		{
			if (!t.gameObject.activeInHierarchy)
			{
				return;
			}
			found.AddRange (t.gameObject.components.OfType<T> ());
			foreach (Transform child in t.children)
			{
				Collect (child, found);
			}
		}

		internal virtual Component Clone ()
		{
			// A shallow copy: fields that point into the original hierarchy still point there in
			// the copy. Unity redirects such references to the matching cloned objects.
			return (Component)MemberwiseClone ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		static Dictionary<Tuple<Type, string>, MethodInfo> methods = new Dictionary<Tuple<Type, string>, MethodInfo> ();
		internal bool awoken;
		internal bool started;

		internal override Component Clone ()
		{
			MonoBehaviour clone = (MonoBehaviour)base.Clone ();
			clone.awoken = clone.started = false;
			return clone;
		}

		MethodInfo Method (string name)
		{
			Tuple<Type, string> key = Tuple.Create (GetType (), name);
			MethodInfo method;
			if (!methods.TryGetValue (key, out method))
			{
				method = methods[key] = GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			}
			return method;
		}

		/// <summary>
		/// Calls a message as Unity does: a method that returns IEnumerator runs as a coroutine, and
		/// an exception is logged and the frame goes on. False when there is no such method.
		/// </summary>
		internal bool Call (string name, object value = null)
		{
			MethodInfo method = Method (name);
			if (method == null)
			{
				return false;
			}
			try
			{
				object result = method.Invoke (this, method.GetParameters ().Length == 0 ? null : new[] { value });
				if (result is IEnumerator)
				{
					Host.StartRoutine (this, name, (IEnumerator)result);
				}
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException (e.InnerException);
			}
			return true;
		}

		public void StartCoroutine (string methodName)
		{
			Call (methodName);
		}

		/// <summary>Stops later resumptions only; a step that is running finishes.</summary>
		public void StopCoroutine (string methodName)
		{
			foreach (Host.Routine routine in Host.routines.Where (r => r.owner == this && r.name == methodName))
			{
				routine.stopped = true;
			}
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1, 1, 1);

		/// <summary>Setting it keeps the local values, not the world ones.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
				{
					parentTransform.children.Remove (this);
				}
				parentTransform = value;
				if (value != null)
				{
					value.children.Add (this);
				}
			}
		}

		public Vector3 position
		{
			// Parent scale is ignored here, while Unity's world position also scales localPosition
			// by each parent's scale.
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse (parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse (parent.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler (value); }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler (value); }
		}

		public void Translate (Vector3 translation)
		{
			position += rotation * translation;
		}

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			localRotation = localRotation * Quaternion.Euler (xAngle, yAngle, zAngle);
		}

		public void LookAt (Transform target)
		{
			LookAt (target.position);
		}

		public void LookAt (Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			if (d.magnitude > 0)
			{
				float yaw = (float)(Math.Atan2 (d.x, d.z) * 180 / Math.PI);
				float pitch = (float)(Math.Asin (-d.y / d.magnitude) * 180 / Math.PI);
				rotation = Quaternion.Euler (pitch, yaw, 0);
			}
		}
	}
}
