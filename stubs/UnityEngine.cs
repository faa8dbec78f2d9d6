// Stand-in for the Unity engine (namespace UnityEngine), which no registry serves: only the members the
// game's scripts call, each doing its work plainly. Engine.cs holds the loop a host runs them with.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
	public class Object
	{
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static GameObject Instantiate (GameObject original)
		{
			return Engine.Clone (original, original.name + "(Clone)");
		}

		public static void Destroy (Object obj)
		{
			if (obj != null)
				Engine.destroyed.Add (obj);
		}

		public static void DontDestroyOnLoad (Object obj)
		{
			((obj as GameObject) ?? ((Component)obj).gameObject).keep = true;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool live = true, keep;

		public GameObject (string name)
		{
			this.name = name;
			AddComponent<Transform> ();
			Engine.scene.Add (this);
		}

		public Transform transform { get { return (Transform)components [0]; } }

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof (T));
		}

		public Component AddComponent (Type type)
		{
			var component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			foreach (var field in Engine.Styles (component))
				field.SetValue (component, new GUIStyle ());
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)GetComponent (typeof (T));
		}

		public Component GetComponent (Type type)
		{
			return components.FirstOrDefault (type.IsInstanceOfType);
		}

		public Component[] GetComponents (Type type)
		{
			return components.Where (type.IsInstanceOfType).ToArray ();
		}

		public static GameObject Find (string name)
		{
			return Engine.scene.FirstOrDefault (o => o.name == name);
		}

		public void SendMessage (string methodName, SendMessageOptions options)
		{
			foreach (var behaviour in components.OfType<MonoBehaviour> ().ToList ())
				Engine.Call (behaviour, methodName);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture> (); } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		public void SendMessage (string methodName, SendMessageOptions options)
		{
			gameObject.SendMessage (methodName, options);
		}

		internal Component CopyTo (GameObject owner)
		{
			// The copy is shallow: fields pointing at objects inside the prefab still point there.
			// Unity's Instantiate redirects such references to the new copies. Only GUIStyle
			// fields get fresh styles, which keep the normal background alone.
			var copy = (Component)MemberwiseClone ();
			copy.gameObject = owner;
			foreach (var field in Engine.Styles (this))
				field.SetValue (copy, new GUIStyle { normal = new GUIStyleState { background = ((GUIStyle)field.GetValue (this)).normal.background } });
			return copy;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine_Auto (System.Collections.IEnumerator routine)
		{
			Engine.StartCoroutine (this, routine);
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 eulerAngles;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove (this);
				parentTransform = value;
				if (value == null)
					return;
				value.children.Add (this);
				if (!value.gameObject.live)
					Engine.Unlive (gameObject);
			}
		}

		public void Rotate (float xAngle, float yAngle, float zAngle, Space relativeTo)
		{
			// relativeTo is ignored, and the angles are simply added to eulerAngles. Unity turns
			// the transform by a rotation built from them, which can differ once several axes are
			// involved.
			eulerAngles = new Vector3 (eulerAngles.x + xAngle, eulerAngles.y + yAngle, eulerAngles.z + zAngle);
		}
	}

	public class AudioSource : Component
	{
		public bool playOnAwake;
		public AudioClip oneShot;
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			// No sound plays, so isPlaying stays true until Stop. In Unity it turns false when a
			// clip that does not loop ends.
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}

		public void PlayOneShot (AudioClip clip)
		{
			oneShot = clip;
		}
	}

	public class AudioClip : Object
	{
	}

	public class GUITexture : Component
	{
		public Rect pixelInset;

		public bool HitTest (Vector3 screenPosition)
		{
			return pixelInset.Contains (screenPosition);
		}
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		public byte[] bytes;
	}

	public class GUISkin : Object
	{
	}

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState ();
	}

	public static class GUI
	{
		public static int depth;
		public static GUISkin skin;
		public static Matrix4x4 matrix;

		/// <summary>
		/// The style is ignored. The call only records the drawing and returns true when this is
		/// the button the engine picked under the frame's click.
		/// </summary>
		public static bool Button (Rect position, string text, GUIStyle style)
		{
			return Engine.Draw ("Button", position, text);
		}

		public static void Box (Rect position, string text, GUIStyle style)
		{
			Engine.Draw ("Box", position, text);
		}
	}

	// Only translation and scale: the scripts rotate by Quaternion.identity alone.
	public struct Matrix4x4
	{
		Vector3 position, scale;

		public static Matrix4x4 TRS (Vector3 pos, Quaternion q, Vector3 s)
		{
			return new Matrix4x4 { position = pos, scale = s };
		}

		internal Rect Map (Rect r)
		{
			return new Rect (r.x * scale.x + position.x, r.y * scale.y + position.y, r.width * scale.x, r.height * scale.y);
		}
	}

	public struct Quaternion
	{
		public static Quaternion identity;
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static implicit operator Vector2 (Vector3 v)
		{
			return new Vector2 (v.x, v.y);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "({0:0.#}, {1:0.#}, {2:0.#} x {3:0.#})", x, y, width, height);
		}
	}

	public enum ScreenOrientation { Portrait = 1, LandscapeLeft = 3, Landscape = 3, LandscapeRight = 4 }

	public static class Screen
	{
		public static int width = 1920, height = 1080;
		public static ScreenOrientation orientation = ScreenOrientation.Landscape;
	}

	public enum KeyCode { Escape = 27 }

	public enum TouchPhase { Moved = 1, Ended = 3 }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 deltaPosition;
	}

	// Mouse and GUI share one origin here, the screen's top left.
	public static class Input
	{
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode> (), keysUp = new HashSet<KeyCode> ();
		public static readonly List<Touch> touches = new List<Touch> ();
		public static bool mouseButtonUp;
		public static Vector3 mousePosition;

		public static int touchCount { get { return touches.Count; } }

		public static Touch GetTouch (int index)
		{
			return touches [index];
		}

		public static bool GetKeyDown (KeyCode key)
		{
			return keysDown.Contains (key);
		}

		public static bool GetKeyUp (KeyCode key)
		{
			return keysUp.Contains (key);
		}

		public static bool GetKeyUp (string name)
		{
			return Enum.TryParse (name, true, out KeyCode key) && keysUp.Contains (key);
		}

		public static bool GetMouseButtonUp (int button)
		{
			return button == 0 && mouseButtonUp;
		}

		internal static void Clear ()
		{
			keysDown.Clear ();
			keysUp.Clear ();
			touches.Clear ();
			mouseButtonUp = false;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		public static int Range (int min, int max)
		{
			return random.Next (min, max);
		}
	}

	public enum SendMessageOptions { DontRequireReceiver = 1 }

	public enum Space { World }

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel (string name)
		{
			Engine.pendingLevel = name;
		}

		public static void Quit ()
		{
			// Records "quit" in the log for the host to act on, where Unity would end the player.
			Engine.log.Add ("quit");
		}

		public static void OpenURL (string url)
		{
			// Only logs the URL; Unity would open it.
			Engine.log.Add ("opened URL " + url);
		}
	}

	// Kept in a small file of key=value lines that the host names with Open.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, string> values = new Dictionary<string, string> ();
		static string file;

		public static void Open (string path)
		{
			file = path;
			values.Clear ();
			if (File.Exists (path))
				foreach (var line in File.ReadAllLines (path))
					values [line.Substring (0, line.IndexOf ('='))] = line.Substring (line.IndexOf ('=') + 1);
		}

		public static void SetInt (string key, int value)
		{
			SetString (key, value.ToString (CultureInfo.InvariantCulture));
		}

		public static int GetInt (string key, int defaultValue)
		{
			return int.Parse (GetString (key, defaultValue.ToString (CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture);
		}

		public static void SetFloat (string key, float value)
		{
			SetString (key, value.ToString ("R", CultureInfo.InvariantCulture));
		}

		public static float GetFloat (string key, float defaultValue)
		{
			return float.Parse (GetString (key, defaultValue.ToString ("R", CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture);
		}

		public static void SetString (string key, string value)
		{
			values [key] = value;
			// Written to the file on every change, where Unity writes on quit or on
			// PlayerPrefs.Save.
			Save ();
		}

		public static string GetString (string key, string defaultValue)
		{
			return values.TryGetValue (key, out var value) ? value : defaultValue;
		}

		public static void DeleteAll ()
		{
			values.Clear ();
			Save ();
		}

		static void Save ()
		{
			if (file != null)
				File.WriteAllLines (file, values.Select (pair => pair.Key + "=" + pair.Value));
		}
	}

	// Never touches the network: the URL's path is read from the folder that WWW_FOLDER names.
	public class WWW
	{
		string body = "";
		Texture2D picture;
		public string error;
		internal readonly double ready;

		// Each request answers after the environment variable WWW_SECONDS's seconds of game time (none if unset).
		public bool isDone => Engine.time >= ready;
		public string text => isDone ? body : "";
		public Texture2D texture => isDone ? picture : null;

		public WWW (string url)
		{
			ready = Engine.time + double.Parse (Environment.GetEnvironmentVariable ("WWW_SECONDS") ?? "0", CultureInfo.InvariantCulture);
			var folder = Environment.GetEnvironmentVariable ("WWW_FOLDER");
			if (string.IsNullOrEmpty (url) || string.IsNullOrEmpty (folder))
			{
				error = string.IsNullOrEmpty (url) ? "empty URL" : "WWW_FOLDER is not set";
				return;
			}
			var path = Path.Combine (folder, (Uri.TryCreate (url, UriKind.Absolute, out var uri) ? uri.AbsolutePath : url).TrimStart ('/'));
			if (!File.Exists (path))
			{
				error = "no file " + path;
				return;
			}
			var bytes = File.ReadAllBytes (path);
			body = Encoding.UTF8.GetString (bytes);
			picture = new Texture2D { bytes = bytes };
		}
	}
}
