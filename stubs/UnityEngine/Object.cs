// Stand-in for the Unity 4 engine (UnityEngine), which can't be had here: objects and components,
// with only the members that src calls and what the console host needs to build scenes.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;

		public virtual string name {
			get { return objectName; }
			set { objectName = value; }
		}

		/// <summary>
		/// The components of the given type on active objects, in the order the objects were made.
		/// </summary>
		public static Object[] FindObjectsOfType (Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in Player.objects) {
				if (go.activeSelf) {
					found.AddRange(go.components.FindAll(type.IsInstanceOfType));
				}
			}
			return found.ToArray();
		}

		public static Object FindObjectOfType (Type type)
		{
			Object[] found = FindObjectsOfType(type);
			return found.Length > 0 ? found[0] : null;
		}

		/// <summary>
		/// Destroys a game object at once: it leaves the scene with its scripts, coroutines and
		/// animations.
		/// </summary>
		public static void Destroy (Object obj)
		{
			GameObject go = (GameObject)obj;
			go.destroyed = true;
			Player.objects.Remove(go);
		}

		public static void DontDestroyOnLoad (Object obj)
		{
			((GameObject)obj).kept = true;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool destroyed, kept;
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Player.objects.Add(this);
		}

		public Transform transform { get; private set; }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public bool activeSelf { get { return active; } }

		/// <summary>
		/// The first active object of that name, or null.
		/// </summary>
		public static GameObject Find (string name)
		{
			return Player.objects.Find(go => go.active && go.name == name);
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)components.Find(c => c is T);
		}

		/// <summary>
		/// A script added here gets Awake and Start when the scene that is being built is done,
		/// or when its object is first activated.
		/// </summary>
		public Component AddComponent (Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour) {
				Player.fresh.Add((MonoBehaviour)component);
			}
			return component;
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public void SetActive (bool value)
		{
			active = value;
			if (value) {
				Player.StartNew();
			}
		}

		/// <summary>
		/// Calls the named method, private ones too, on every script of this object that has it.
		/// </summary>
		public void SendMessage (string methodName, object value = null)
		{
			foreach (Component c in components.ToArray()) {
				if (c is MonoBehaviour && !destroyed) {
					Player.Call((MonoBehaviour)c, methodName, value);
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public override string name {
			get { return gameObject.name; }
		}

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine (IEnumerator routine)
		{
			Player.StartCoroutine(this, routine);
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
	}

	public class Collider : Behaviour
	{
	}

	public class SphereCollider : Collider
	{
	}

	public class BoxCollider : Collider
	{
	}
}
