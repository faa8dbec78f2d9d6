// Stand-in for Unity's player loop: what a host needs to run the scripts. One Frame call runs one frame
// (new behaviours' Start, Update, coroutines, OnGUI with the frame's click, then destroys and a pending
// LoadLevel). Prefabs are objects outside the live scene, which Instantiate clones into it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	// What one GUI call, or one GUITexture, put on the screen in the last frame.
	public class Drawing
	{
		public string name, kind, text;
		public Rect rect;
		public int depth;
		internal MonoBehaviour owner;
		internal int call;
	}

	public static class Engine
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double until;
			public int frame;
		}

		internal static readonly List<GameObject> scene = new List<GameObject> ();
		internal static readonly List<Object> destroyed = new List<Object> ();
		static readonly List<Routine> routines = new List<Routine> ();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		public static readonly List<Drawing> drawn = new List<Drawing> ();
		public static readonly List<string> log = new List<string> ();
		internal static string pendingLevel;
		internal static double time;
		static int frames, calls;
		static MonoBehaviour drawing;
		static Drawing target;

		public static void Reset ()
		{
			foreach (var list in new IList [] { scene, destroyed, routines, drawn, log })
				list.Clear ();
			scenes.Clear ();
			Input.Clear ();
			pendingLevel = Application.loadedLevelName = null;
			time = frames = 0;
			Time.timeScale = 1;
			Screen.width = 1920;
			Screen.height = 1080;
			Screen.orientation = ScreenOrientation.Landscape;
		}

		public static void AddScene (string name, Action build)
		{
			scenes [name] = build;
		}

		public static GameObject Prefab (string name)
		{
			var prefab = new GameObject (name);
			Unlive (prefab);
			return prefab;
		}

		public static void Pause ()
		{
			// Only the pausing half: Unity also sends OnApplicationPause(false) on resume, which
			// this stub never does.
			foreach (var behaviour in Behaviours ().ToList ())
				Call (behaviour, "OnApplicationPause", true);
		}

		// One frame of the given length; click, where set, is a mouse click at that point of the screen.
		public static void Frame (float seconds, Vector2? click = null)
		{
			frames++;
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			if (click != null)
			{
				Input.mouseButtonUp = true;
				Input.mousePosition = new Vector3 (click.Value.x, click.Value.y, 0);
			}
			foreach (var behaviour in Behaviours ().Where (b => !b.started).ToList ())
			{
				behaviour.started = true;
				if (Call (behaviour, "Start") is IEnumerator routine)
					StartCoroutine (behaviour, routine);
			}
			foreach (var behaviour in Running ())
				Call (behaviour, "Update");
			foreach (var routine in routines.ToList ())
				if (!Alive (routine.owner))
					routines.Remove (routine);
				else if (routine.frame < frames && time >= routine.until - 1e-6)
					Step (routine);
			Flush ();
			target = null;
			if (click != null)
			{
				Gui ();
				// With a click, OnGUI runs twice here: the first pass finds the topmost Button
				// under the point, with later drawings winning ties, and the second reports that
				// button as pressed. Unity instead calls OnGUI once for each GUI event.
				target = drawn.Where (d => d.kind == "Button" && d.rect.Contains (click.Value)).OrderBy (d => d.depth).ThenByDescending (drawn.IndexOf).FirstOrDefault ();
			}
			Gui ();
			Flush ();
			if (pendingLevel != null)
				Load ();
			Input.Clear ();
		}

		static void Gui ()
		{
			drawn.Clear ();
			foreach (var behaviour in Running ())
			{
				drawing = behaviour;
				calls = 0;
				GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (1, 1, 1));
				Call (behaviour, "OnGUI");
			}
			foreach (var texture in scene.SelectMany (o => o.components).OfType<GUITexture> ())
				drawn.Add (new Drawing { name = texture.name, kind = "GUITexture", text = "", rect = texture.pixelInset });
		}

		internal static bool Draw (string kind, Rect position, string text)
		{
			var drawing = new Drawing { name = Engine.drawing.name, kind = kind, text = text, rect = GUI.matrix.Map (position), depth = GUI.depth, owner = Engine.drawing, call = calls++ };
			drawn.Add (drawing);
			return target != null && target.owner == drawing.owner && target.call == drawing.call;
		}

		static IEnumerable<MonoBehaviour> Behaviours ()
		{
			return scene.SelectMany (o => o.components).OfType<MonoBehaviour> ();
		}

		static List<MonoBehaviour> Running ()
		{
			return Behaviours ().Where (b => b.started).ToList ();
		}

		static bool Alive (MonoBehaviour behaviour)
		{
			return behaviour.gameObject.live && behaviour.gameObject.components.Contains (behaviour);
		}

		internal static object Call (MonoBehaviour behaviour, string method, bool argument = false)
		{
			var found = behaviour.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (found == null || !Alive (behaviour))
				return null;
			try
			{
				return found.Invoke (behaviour, found.GetParameters ().Length == 1 ? new object [] { argument } : null);
			}
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				throw;
			}
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator body)
		{
			var routine = new Routine { owner = owner, body = body };
			routines.Add (routine);
			Step (routine);
		}

		// Runs a coroutine to its next yield: WaitForSeconds waits that scaled time, a WWW its answer, anything else a frame.
		static void Step (Routine routine)
		{
			if (!routine.body.MoveNext ())
			{
				routines.Remove (routine);
				return;
			}
			routine.frame = frames;
			routine.until = routine.body.Current is WWW www ? www.ready : time + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
		}

		static void Flush ()
		{
			foreach (var obj in destroyed.ToList ())
				if (obj is GameObject gameObject)
					Remove (gameObject);
				else
					((Component)obj).gameObject.components.Remove ((Component)obj);
			destroyed.Clear ();
		}

		static void Load ()
		{
			var name = pendingLevel;
			pendingLevel = null;
			foreach (var gameObject in scene.Where (o => !o.keep && o.transform.parent == null).ToList ())
				Remove (gameObject);
			drawn.Clear ();
			Application.loadedLevelName = name;
			log.Add ("loaded scene " + name);
			scenes [name] ();
		}

		internal static void Unlive (GameObject gameObject)
		{
			gameObject.live = false;
			scene.Remove (gameObject);
			foreach (var child in gameObject.transform.children)
				Unlive (child.gameObject);
		}

		static void Remove (GameObject gameObject)
		{
			Unlive (gameObject);
			gameObject.transform.parent = null;
		}

		internal static GameObject Clone (GameObject original, string name)
		{
			var copy = new GameObject (name);
			copy.transform.eulerAngles = original.transform.eulerAngles;
			foreach (var component in original.components.Skip (1))
				copy.components.Add (component.CopyTo (copy));
			foreach (var behaviour in copy.components.OfType<MonoBehaviour> ())
				behaviour.started = false;
			foreach (var child in original.transform.children)
				Clone (child.gameObject, child.name).transform.parent = copy.transform;
			// Unity's Instantiate also calls Awake and OnEnable at once. This stub never calls
			// either; it only starts AudioSources marked playOnAwake, and the copy's scripts get
			// Start in the next Frame.
			foreach (var audio in copy.components.OfType<AudioSource> ().Where (a => a.playOnAwake))
				audio.Play ();
			return copy;
		}

		internal static IEnumerable<FieldInfo> Styles (Component component)
		{
			return component.GetType ().GetFields ().Where (f => !f.IsStatic && f.FieldType == typeof (GUIStyle));
		}
	}
}
