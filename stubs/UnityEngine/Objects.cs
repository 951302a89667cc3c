// Stand-in for the Unity engine, the host program this machine lacks: objects, components and
// behaviours as the game's scripts call them. It does the engine's plain work; no physics, no rendering.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>False for null and for an object whose Destroy has taken effect.</summary>
		public static implicit operator bool(Object obj)
		{
			return obj != null && !obj.destroyed;
		}

		/// <summary>Takes effect at the end of the frame; null is tolerated.</summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject gameObject)
				Engine.destroying.Add(gameObject);
		}

		public static Object Instantiate(Object original)
		{
			Transform from = ((GameObject)original).transform;
			return Instantiate(original, from.position, from.rotation);
		}

		/// <summary>Puts a copy named "name(Clone)", with copies of its components, in the scene and wakes it.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag, activeSelf = source.activeSelf };
			copy.components.Clear();
			foreach (Component component in source.components)
			{
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour behaviour)
					behaviour.awoken = behaviour.started = false;
				copy.components.Add(clone);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.WakeNew();
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		internal List<Component> components = new List<Component>();

		/// <summary>A new object stands in the scene at once, as in Unity.</summary>
		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public Transform transform
		{
			get { return (Transform)components[0]; }
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
				if (component is T found)
					return found;
			return null;
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public static GameObject Find(string name)
		{
			return Engine.Active().Find(gameObject => gameObject.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.Active().Find(gameObject => gameObject.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.Active().FindAll(gameObject => gameObject.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation;

		public void Translate(float x, float y, float z)
		{
			position += new Vector3(x, y, z);
		}
	}

	/// <summary>The engine calls its messages (Awake, Start, Update, OnGUI, collisions), private ones too.</summary>
	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		/// <summary>Calls the named method after the given seconds of scaled time, while this lives.</summary>
		public void Invoke(string methodName, float time)
		{
			Engine.timers.Add(new Engine.Timer { owner = this, due = Time.time + time, method = methodName });
		}

		/// <summary>Runs to the first yield now, then on in scaled time, while this lives.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Step(new Engine.Timer { owner = this, routine = routine });
		}
	}
}
