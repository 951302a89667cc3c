// Stand-in for the Unity engine, the host program this machine lacks: the frame loop, timers, scene
// loading and the static services the game's scripts call. Engine holds the calls a host (the example
// or a test) makes to drive it: build prefabs, run frames, report collisions and triggers, reset.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Timer
		{
			public MonoBehaviour owner;
			public float due;
			public string method;
			public IEnumerator routine;
		}

		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<GameObject> destroying = new List<GameObject>();
		internal static List<Timer> timers = new List<Timer>();

		/// <summary>Fills a scene, given its name, when Application.LoadLevel takes effect.</summary>
		public static Action<string> sceneBuilder;

		/// <summary>An object kept out of the scene, for Instantiate to copy.</summary>
		public static GameObject Prefab(string name)
		{
			GameObject prefab = new GameObject(name);
			scene.Remove(prefab);
			return prefab;
		}

		/// <summary>One frame: new Awakes, Starts, Updates, due timers, OnGUI, then destroys and a scene load.</summary>
		public static void Frame(float seconds = 0.02f)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			WakeNew();
			foreach (MonoBehaviour behaviour in Behaviours())
				if (!behaviour.started)
				{
					behaviour.started = true;
					Send(behaviour, "Start");
				}
			foreach (MonoBehaviour behaviour in Behaviours())
				Send(behaviour, "Update");
			foreach (Timer timer in timers.ToArray())
				if (timer.due <= Time.time)
				{
					timers.Remove(timer);
					if (timer.owner.gameObject.destroyed)
						continue;
					if (timer.routine != null)
						Step(timer);
					else
						Send(timer.owner, timer.method);
				}
			foreach (MonoBehaviour behaviour in Behaviours())
				Send(behaviour, "OnGUI");
			GUI.pressed = null;
			EndOfFrame();
		}

		/// <summary>What the physics reports when two objects touch: triggers if either collider is one, else a collision, to both.</summary>
		public static void Hit(GameObject a, GameObject b, Vector3 point)
		{
			Collider colliderA = a.GetComponent<Collider>(), colliderB = b.GetComponent<Collider>();
			bool trigger = colliderA.isTrigger || colliderB.isTrigger;
			Deliver(a, colliderB, trigger, point);
			Deliver(b, colliderA, trigger, point);
		}

		/// <summary>Empties the scene, timers, prefs, input and time, for a host that starts over.</summary>
		public static void Reset()
		{
			scene.Clear();
			destroying.Clear();
			timers.Clear();
			PlayerPrefs.values.Clear();
			Input.axes.Clear();
			Input.touches.Clear();
			Time.timeScale = 1;
			Application.loading = null;
			Application.quitRequested = false;
		}

		static void Deliver(GameObject self, Collider other, bool trigger, Vector3 point)
		{
			object argument = trigger ? other : new Collision { contacts = new[] { new ContactPoint { point = point, otherCollider = other } } };
			foreach (Component component in self.components.ToArray())
				if (component is MonoBehaviour behaviour)
					Send(behaviour, trigger ? "OnTriggerEnter" : "OnCollisionEnter", argument);
		}

		internal static List<GameObject> Active()
		{
			return scene.FindAll(gameObject => gameObject.activeSelf);
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject gameObject in Active())
				foreach (Component component in gameObject.components)
					if (component is MonoBehaviour behaviour && behaviour.awoken)
						behaviours.Add(behaviour);
			return behaviours;
		}

		/// <summary>Every behaviour of an active object in the scene that has not had its Awake gets it.</summary>
		internal static void WakeNew()
		{
			foreach (GameObject gameObject in Active())
				foreach (Component component in gameObject.components.ToArray())
					if (component is MonoBehaviour behaviour && !behaviour.awoken)
					{
						behaviour.awoken = true;
						Send(behaviour, "Awake");
					}
		}

		static void Send(MonoBehaviour target, string message, params object[] arguments)
		{
			MethodInfo method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			object result = method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, arguments, null);
			if (result is IEnumerator routine)
				target.StartCoroutine(routine);
		}

		internal static void Step(Timer timer)
		{
			if (!timer.routine.MoveNext())
				return;
			WaitForSeconds wait = timer.routine.Current as WaitForSeconds;
			timer.due = Time.time + (wait == null ? 0 : wait.seconds);
			timers.Add(timer);
		}

		static void EndOfFrame()
		{
			foreach (GameObject gameObject in destroying)
			{
				gameObject.destroyed = true;
				scene.Remove(gameObject);
			}
			destroying.Clear();
			if (Application.loading == null)
				return;
			foreach (GameObject gameObject in scene)
				gameObject.destroyed = true;
			scene.Clear();
			Application.loadedLevelName = Application.loading;
			Application.loading = null;
			sceneBuilder(Application.loadedLevelName);
			WakeNew();
		}
	}

	public static class Application
	{
		static List<string> buildScenes;
		internal static string loading;
		public static bool quitRequested;

		public static string loadedLevelName { get; internal set; }

		/// <summary>The loaded scene's build index.</summary>
		public static int loadedLevel
		{
			get { return BuildScenes().IndexOf(loadedLevelName); }
		}

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			if (!BuildScenes().Contains(name))
				throw new ArgumentException("Scene '" + name + "' is not in the build");
			loading = name;
		}

		public static void LoadLevel(int index)
		{
			loading = BuildScenes()[index];
		}

		public static void Quit()
		{
			quitRequested = true;
		}

		/// <summary>The build's scene order, shipped beside the game as BuildScenes.txt, one name a line.</summary>
		static List<string> BuildScenes()
		{
			return buildScenes ??= new List<string>(File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "BuildScenes.txt")));
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
		/// <summary>Scaled seconds since the host started.</summary>
		public static float time;
	}

	/// <summary>The host sets the axes and touches.</summary>
	public static class Input
	{
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static List<Touch> touches = new List<Touch>();

		public static int touchCount
		{
			get { return touches.Count; }
		}

		public static float GetAxis(string axisName)
		{
			axes.TryGetValue(axisName, out float value);
			return value;
		}

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}
	}

	/// <summary>The host sets the resolution.</summary>
	public static class Screen
	{
		public static int width, height;
	}

	/// <summary>Kept in memory; a missing key reads 0.</summary>
	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			values.TryGetValue(key, out int value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		/// <summary>The maximum is excluded.</summary>
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class GUI
	{
		/// <summary>The label of the button the host presses in the coming frame.</summary>
		public static string pressed;

		public static bool Button(Rect position, string text)
		{
			return text == pressed;
		}
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
