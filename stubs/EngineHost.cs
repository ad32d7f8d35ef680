// Stand-in for the Unity player's host side, for the example and the tests (the game's scripts
// don't call it): scenes registered by build index and name with the code that builds them, the
// lifecycle (Awake, OnEnable, Start, Update, OnDisable), coroutines and invokes on scaled time,
// frames of a fixed length, keys, clicks and the platform.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
	public static class EngineHost
	{
		public const float FrameLength = 0.02f;

		public static RuntimePlatform platform = RuntimePlatform.LinuxEditor;
		public static bool quit;
		public static readonly List<string> Output = new List<string>();
		public static readonly List<Exception> Exceptions = new List<Exception>();

		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static Scene activeScene;
		internal static int pendingLoad = -1;
		internal static HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> keysUp = new HashSet<KeyCode>();

		static readonly Dictionary<int, Scene> scenes = new Dictionary<int, Scene>();
		static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<AsyncOperation> asyncLoads = new List<AsyncOperation>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static PriorityQueue<Routine, (double, long)> timed = new PriorityQueue<Routine, (double, long)>();
		static List<Routine> waiting = new List<Routine>();
		static HashSet<KeyCode> keysPressed = new HashSet<KeyCode>();
		static double time;
		static long sequence;
		static bool building;

		internal class Routine
		{
			internal MonoBehaviour owner;
			internal IEnumerator steps;
			internal string method;
			internal float repeatRate;
			internal double due;
			internal AsyncOperation operation;
			internal bool dead;
		}

		public static IReadOnlyList<GameObject> Roots
		{
			get { return roots; }
		}

		public static IEnumerable<Transform> Children(Transform transform)
		{
			return transform.children;
		}

		public static void Log(string line)
		{
			Console.WriteLine(line);
			Output.Add(line);
		}

		public static void RegisterScene(int buildIndex, string name, Action build)
		{
			scenes[buildIndex] = new Scene { buildIndex = buildIndex, name = name };
			builders[buildIndex] = build;
		}

		/// <summary>Unloads the running scene and clears the engine, the stand-ins and PlayerPrefs.</summary>
		public static void Reset(string prefsFile)
		{
			Unload();
			activeScene = new Scene { buildIndex = -1 };
			Time.timeScale = 1f;
			time = 0;
			quit = false;
			pendingLoad = -1;
			keysPressed.Clear();
			keysHeld.Clear();
			keysUp.Clear();
			Output.Clear();
			Exceptions.Clear();
			platform = RuntimePlatform.LinuxEditor;
			PlayerPrefs.UseFile(prefsFile);
			GoogleMobileAds.Api.MobileAds.Reset();
			Advertisements.Advertisement.Reset();
			ChartboostSDK.Chartboost.Reset();
			StartApp.StartAppWrapper.Reset();
			Purchasing.UnityPurchasing.Reset();
		}

		/// <summary>Loads a scene now: the old scene's objects go, the builder makes the new ones, and they wake.</summary>
		public static void LoadScene(int buildIndex)
		{
			Unload();
			activeScene = scenes[buildIndex];
			Log("Scene loaded: " + buildIndex + " " + activeScene.name);
			building = true;
			builders[buildIndex]();
			building = false;
			foreach (GameObject root in roots.ToArray())
			{
				if (root.activeSelf)
				{
					Walk(root, true);
				}
			}
		}

		static void Unload()
		{
			foreach (GameObject root in roots.ToArray())
			{
				// Objects of the old scene get only OnDisable here and are dropped with no
				// OnDestroy. Unity, unlike this stub, sends OnDestroy to a scene's objects when
				// another scene replaces it.
				root.SetActive(false);
			}
			roots.Clear();
			behaviours.Clear();
			asyncLoads.Clear();
			timed.Clear();
			waiting.Clear();
		}

		public static void PressKey(KeyCode key)
		{
			keysPressed.Add(key);
		}

		public static void Wait(float seconds)
		{
			for (int i = (int)Math.Round(seconds / FrameLength); i > 0 && !quit; i--)
			{
				Frame();
			}
		}

		/// <summary>One frame: Start for what is new, Update, then coroutines and invokes, then any scene load.</summary>
		public static void Frame()
		{
			keysUp = keysHeld;
			keysUp.ExceptWith(keysPressed);
			keysHeld = keysPressed;
			keysPressed = new HashSet<KeyCode>();
			time += FrameLength * Time.timeScale;

			MonoBehaviour[] all = behaviours.ToArray();
			foreach (MonoBehaviour b in all)
			{
				if (!b.started && b.gameObject.activeInHierarchy)
				{
					b.started = true;
					Call(b, "Start");
				}
			}
			foreach (MonoBehaviour b in all)
			{
				if (b.started && b.gameObject.activeInHierarchy)
				{
					Call(b, "Update");
				}
			}

			List<Routine> resumed = waiting;
			waiting = new List<Routine>();
			foreach (Routine r in resumed)
			{
				if (r.operation != null && !r.operation.isDone)
				{
					waiting.Add(r);
				}
				else
				{
					Advance(r);
				}
			}
			Routine next;
			(double, long) due;
			while (timed.TryPeek(out next, out due) && due.Item1 <= time + 1e-9)
			{
				timed.Dequeue();
				if (next.dead)
				{
					continue;
				}
				if (next.steps != null)
				{
					Advance(next);
					continue;
				}
				Call(next.owner, next.method);
				if (!next.dead)
				{
					Schedule(next, next.due + next.repeatRate);
				}
			}
			EndOfFrame();
		}

		static void EndOfFrame()
		{
			if (pendingLoad >= 0)
			{
				int index = pendingLoad;
				pendingLoad = -1;
				LoadScene(index);
				return;
			}
			AsyncOperation ready = asyncLoads.Find(a => a.allowSceneActivation);
			if (ready != null)
			{
				ready.isDone = true;
				LoadScene(ready.sceneIndex);
			}
		}

		/// <summary>Clicks the active button of that name; one that isn't interactable ignores it.</summary>
		public static bool Click(string name)
		{
			GameObject go = Find(name, typeof(Button));
			if (go == null)
			{
				return false;
			}
			Button button = go.GetComponent<Button>();
			if (button.interactable)
			{
				Guard(button.onClick.Invoke);
				EndOfFrame();
			}
			return true;
		}

		/// <summary>Moves the active slider of that name and sends its change.</summary>
		public static bool Slide(string name, float value)
		{
			GameObject go = Find(name, typeof(Slider));
			if (go == null)
			{
				return false;
			}
			Slider slider = go.GetComponent<Slider>();
			slider.value = value;
			Guard(() => slider.onValueChanged.Invoke(value));
			EndOfFrame();
			return true;
		}

		/// <summary>Pointer down or up on the active touch button of that name.</summary>
		public static bool Pointer(string name, bool down)
		{
			GameObject go = Find(name, typeof(EventTrigger));
			if (go == null)
			{
				return false;
			}
			EventTriggerType type = down ? EventTriggerType.PointerDown : EventTriggerType.PointerUp;
			foreach (EventTrigger.Entry entry in go.GetComponent<EventTrigger>().triggers)
			{
				if (entry.eventID == type)
				{
					Guard(entry.callback.Invoke);
				}
			}
			return true;
		}

		internal static GameObject Find(string name, Type component)
		{
			foreach (GameObject root in roots.ToArray())
			{
				GameObject found = Find(root, name, component);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		static GameObject Find(GameObject go, string name, Type component)
		{
			if (!go.activeSelf)
			{
				return null;
			}
			if (go.name == name && go.components.Exists(component.IsInstanceOfType))
			{
				return go;
			}
			foreach (Transform child in go.transform.children)
			{
				GameObject found = Find(child.gameObject, name, component);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		internal static AsyncOperation LoadAsync(string name)
		{
			foreach (Scene scene in scenes.Values)
			{
				if (scene.name == name)
				{
					AsyncOperation operation = new AsyncOperation { sceneIndex = scene.buildIndex };
					asyncLoads.Add(operation);
					return operation;
				}
			}
			return null;
		}

		internal static void Added(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b == null)
			{
				return;
			}
			behaviours.Add(b);
			if (!building && b.gameObject.activeInHierarchy)
			{
				Enable(b);
			}
		}

		internal static void Activate(GameObject go, bool on)
		{
			if (!building)
			{
				Walk(go, on);
			}
		}

		/// <summary>Awake (once) and OnEnable, or OnDisable, for an object and its active children.</summary>
		static void Walk(GameObject go, bool on)
		{
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b == null || go.activeInHierarchy != on)
				{
					continue;
				}
				if (on)
				{
					Enable(b);
				}
				else
				{
					Call(b, "OnDisable");
					foreach (Routine r in b.routines)
					{
						r.dead |= r.steps != null;
					}
					b.routines.RemoveWhere(r => r.dead);
				}
			}
			foreach (Transform child in go.transform.children.ToArray())
			{
				if (child.gameObject.activeSelf)
				{
					Walk(child.gameObject, on);
				}
			}
		}

		static void Enable(MonoBehaviour b)
		{
			if (!b.awoken)
			{
				b.awoken = true;
				Call(b, "Awake");
			}
			Call(b, "OnEnable");
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator steps)
		{
			Routine r = new Routine { owner = owner, steps = steps };
			owner.routines.Add(r);
			Advance(r);
			return new Coroutine();
		}

		/// <summary>Runs a coroutine to its next yield, and waits as the yielded value says.</summary>
		static void Advance(Routine r)
		{
			if (r.dead)
			{
				return;
			}
			bool more = false;
			Guard(() => more = r.steps.MoveNext());
			if (!more)
			{
				r.owner.routines.Remove(r);
				return;
			}
			object yielded = r.steps.Current;
			WaitForSeconds wait = yielded as WaitForSeconds;
			if (wait != null)
			{
				Schedule(r, time + wait.seconds);
			}
			else
			{
				// Any yielded value other than WaitForSeconds resumes on the next frame, unless it
				// is an unfinished AsyncOperation. A yielded nested coroutine is therefore not
				// awaited, unlike in Unity, which waits for it to end.
				r.operation = yielded as AsyncOperation;
				waiting.Add(r);
			}
		}

		internal static void Invoke(MonoBehaviour owner, string method, float delay, float repeatRate)
		{
			Routine r = new Routine { owner = owner, method = method, repeatRate = repeatRate };
			owner.routines.Add(r);
			Schedule(r, time + delay);
		}

		internal static void CancelInvoke(MonoBehaviour owner, string method)
		{
			foreach (Routine r in owner.routines)
			{
				r.dead |= r.method == method;
			}
			owner.routines.RemoveWhere(r => r.dead);
		}

		static void Schedule(Routine r, double due)
		{
			r.due = due;
			timed.Enqueue(r, (due, sequence++));
		}

		/// <summary>Calls a script's own method by name, as Unity does, if it has one.</summary>
		static void Call(MonoBehaviour b, string name)
		{
			MethodInfo m;
			Type type = b.GetType();
			if (!methods.TryGetValue((type, name), out m))
			{
				for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					// Only methods without parameters are found, and their return value is
					// discarded, so an IEnumerator Start never runs its body. Unity runs such a
					// Start as a coroutine.
					m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				}
				methods[(type, name)] = m;
			}
			if (m != null)
			{
				Guard(() => m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null));
			}
		}

		/// <summary>As in Unity, an exception in a script is logged and the game goes on.</summary>
		static void Guard(Action action)
		{
			try
			{
				action();
			}
			catch (Exception e)
			{
				Exceptions.Add(e);
				Log(e.GetType().Name + ": " + e.Message);
			}
		}
	}
}
