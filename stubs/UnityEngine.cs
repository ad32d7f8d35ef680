// Stand-in for the Unity engine (UnityEngine): the members the game's scripts call, doing with them
// what Unity does. Objects, components and the lifecycle are driven by EngineHost.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// Only a null reference gives false here, while in Unity a destroyed object also tests
		/// false.
		/// </summary>
		public static implicit operator bool(Object o)
		{
			return !ReferenceEquals(o, null);
		}

		/// <summary>
		/// Returns the bare name, whereas Unity adds the type in brackets after it.
		/// </summary>
		public override string ToString()
		{
			return name;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			// Every object here gets a RectTransform, where Unity gives a plain Transform to
			// objects outside a UI hierarchy.
			transform = new RectTransform();
			Attach(transform);
			EngineHost.roots.Add(this);
		}

		public Transform transform { get; private set; }

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			bool before = activeInHierarchy;
			active = value;
			if (before != activeInHierarchy)
			{
				EngineHost.Activate(this, !before);
			}
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
			{
				if (c is T t)
				{
					return t;
				}
			}
			return default(T);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			Attach(c);
			EngineHost.Added(c);
			return c;
		}

		void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
		}

		public static GameObject Find(string name)
		{
			return EngineHost.Find(name, typeof(Transform));
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		/// <summary>
		/// A plain field: changing the parent never moves it, unlike Unity's world position, which
		/// follows the parent chain.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation.eulerAngles = value; }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set { SetParent(value); }
		}

		public void SetParent(Transform newParent)
		{
			if (parentTransform == null)
			{
				EngineHost.roots.Remove(gameObject);
			}
			else
			{
				parentTransform.children.Remove(this);
			}
			parentTransform = newParent;
			if (newParent == null)
			{
				EngineHost.roots.Add(gameObject);
			}
			else
			{
				newParent.children.Add(this);
			}
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public int GetSiblingIndex()
		{
			return parentTransform == null ? EngineHost.roots.IndexOf(gameObject) : parentTransform.children.IndexOf(this);
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition;
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken;
		internal bool started;
		internal readonly HashSet<EngineHost.Routine> routines = new HashSet<EngineHost.Routine>();

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return EngineHost.StartCoroutine(this, routine);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			EngineHost.Invoke(this, methodName, time, repeatRate);
		}

		public void CancelInvoke(string methodName)
		{
			EngineHost.CancelInvoke(this, methodName);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Coroutine
	{
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class AsyncOperation
	{
		internal int sceneIndex;
		public bool allowSceneActivation = true;
		public bool isDone { get; internal set; }
	}

	public static class Time
	{
		public static float timeScale = 1f;
	}

	public enum RuntimePlatform
	{
		IPhonePlayer,
		Android,
		LinuxEditor,
	}

	public static class Application
	{
		public static RuntimePlatform platform
		{
			get { return EngineHost.platform; }
		}

		/// <summary>There is no browser: the URL is written to standard output.</summary>
		public static void OpenURL(string url)
		{
			EngineHost.Log("Open URL: " + url);
		}

		public static void Quit()
		{
			EngineHost.quit = true;
			EngineHost.Log("Application quit");
		}

		public static AsyncOperation LoadLevelAsync(string name)
		{
			return EngineHost.LoadAsync(name);
		}
	}

	public enum KeyCode
	{
		Escape = 27,
	}

	public static class Input
	{
		public static bool GetKey(KeyCode key)
		{
			return EngineHost.keysHeld.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return EngineHost.keysUp.Contains(key);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>An int between min and max, max excluded.</summary>
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Mathf
	{
		public static int RoundToInt(float f)
		{
			return (int)Math.Round(f);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			EngineHost.Log(message == null ? "Null" : message.ToString());
		}
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z);
		}
	}

	/// <summary>Holds its Euler angles; no rotation maths.</summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles { get; set; }
	}

	public class Sprite : Object
	{
	}

	public class Material : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public float volume = 1f;
		public AudioClip lastOneShot;
		public int oneShots;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Pause()
		{
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip)
		{
			lastOneShot = clip;
			oneShots++;
		}
	}

	public class Animation : Component
	{
		public string lastPlayed;

		/// <summary>
		/// Always answers true, even for an unknown clip name, where Unity returns false when the
		/// animation cannot play.
		/// </summary>
		public bool Play(string animation)
		{
			lastPlayed = animation;
			return true;
		}
	}

	public class SkinnedMeshRenderer : Component
	{
		public Material material;
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		/// <summary>The asset whose file is Resources/path.* beside the game, else null.</summary>
		public static T Load<T>(string path) where T : Object, new()
		{
			Object asset;
			if (!loaded.TryGetValue(path, out asset))
			{
				string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
				string file = Path.GetFileName(path);
				if (Directory.Exists(dir) && Directory.GetFiles(dir, file + ".*").Length > 0)
				{
					asset = new T();
					asset.name = file;
				}
				loaded[path] = asset;
			}
			return asset as T;
		}
	}

	/// <summary>
	/// Kept in memory, and loaded from and saved to a file of Key=Value lines when the host names
	/// one, as a device keeps them between runs.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, string> values = new Dictionary<string, string>();
		static string file;

		internal static void UseFile(string path)
		{
			file = path;
			values.Clear();
			if (path != null && File.Exists(path))
			{
				foreach (string line in File.ReadAllLines(path))
				{
					int eq = line.IndexOf('=');
					if (eq > 0)
					{
						values[line.Substring(0, eq)] = line.Substring(eq + 1);
					}
				}
			}
		}

		static void Set(string key, string value)
		{
			values[key] = value;
			Save();
		}

		/// <summary>
		/// Each set writes the whole file at once, while Unity keeps changes in memory until
		/// PlayerPrefs.Save or quit.
		/// </summary>
		static void Save()
		{
			if (file != null)
			{
				List<string> lines = new List<string>();
				foreach (KeyValuePair<string, string> kv in values)
				{
					lines.Add(kv.Key + "=" + kv.Value);
				}
				File.WriteAllLines(file, lines);
			}
		}

		/// <summary>
		/// Parses whatever text is stored, so a number saved with SetString is read back here.
		/// Unity keeps types apart and returns the default in that case.
		/// </summary>
		public static int GetInt(string key, int defaultValue = 0)
		{
			string s;
			int v;
			return values.TryGetValue(key, out s) && int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Set(key, value.ToString(CultureInfo.InvariantCulture));
		}

		public static float GetFloat(string key, float defaultValue = 0f)
		{
			string s;
			float v;
			return values.TryGetValue(key, out s) && float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : defaultValue;
		}

		public static void SetFloat(string key, float value)
		{
			Set(key, value.ToString("R", CultureInfo.InvariantCulture));
		}

		public static string GetString(string key, string defaultValue = "")
		{
			string s;
			return values.TryGetValue(key, out s) ? s : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			Set(key, value);
		}

		public static void DeleteAll()
		{
			values.Clear();
			Save();
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex;
		public string name;
	}

	public static class SceneManager
	{
		public static void LoadScene(int sceneBuildIndex)
		{
			EngineHost.pendingLoad = sceneBuildIndex;
		}

		public static Scene GetActiveScene()
		{
			return EngineHost.activeScene;
		}
	}
}
