// Stand-in for the Unity engine (not the engine): its own entry for the host. It keeps the scene,
// runs one frame of the player loop per call, wires a script's inspector references as a saved
// scene would, and carries the host's input, clicks and messages to the scripts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class StandIn
	{
		internal static readonly List<GameObject> scene = new List<GameObject> ();
		internal static long frame;

		/// <summary>The level Application.LoadLevel asked for, if any.</summary>
		public static string LevelLoaded;
		public static bool QuitAsked;

		/// <summary>The object the pointer is over: it gets OnMouseOver each frame.</summary>
		public static GameObject Pointed;

		/// <summary>The texts the last OnGUI drew, in order.</summary>
		public static IReadOnlyList<string> Drawn => GUILayout.drawn;

		/// <summary>Clears the scene, input, time, GUI and devices.</summary>
		public static void Reset ()
		{
			scene.Clear ();
			frame = 0;
			Input.held.Clear ();
			GUILayout.drawn.Clear ();
			GUILayout.clicked = null;
			Microphone.recording.Clear ();
			LevelLoaded = null;
			QuitAsked = false;
			Pointed = null;
		}

		public static GameObject Find (string name) => scene.LastOrDefault (g => g.name == name);

		public static void Press (string key) => Input.held.Add (key);

		public static void Release (string key) => Input.held.Remove (key);

		public static void ReleaseAll () => Input.held.Clear ();

		/// <summary>The GUI button with this text returns true in the next frame.</summary>
		public static void Click (string text) => GUILayout.clicked = text;

		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo> ();

		/// <summary>A script's method by name, whatever its access, or null.</summary>
		public static MethodInfo FindMessage (Type type, string name)
		{
			if (messages.TryGetValue ((type, name), out var found))
				return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault (m => m.Name == name && m.GetParameters ().Length <= 1);
			return messages [(type, name)] = found;
		}

		static void Call (MonoBehaviour script, string message, object argument)
		{
			var m = FindMessage (script.GetType (), message);
			if (m != null)
				m.Invoke (script, m.GetParameters ().Length == 1 ? new[] { argument } : null);
		}

		/// <summary>Sends a message (OnTriggerEnter, OnMouseDown, ...) to the scripts of an active object.</summary>
		public static void Send (GameObject target, string message, object argument = null)
		{
			if (!target.active)
				return;
			foreach (var s in target.components.OfType<MonoBehaviour> ().ToArray ())
				Call (s, message, argument);
		}

		static IEnumerable<MonoBehaviour> Running () =>
			scene.ToArray ().Where (g => g.active).SelectMany (g => g.components.OfType<MonoBehaviour> ().ToArray ());

		/// <summary>One frame: Start for new scripts, OnMouseOver to the pointed object, FixedUpdate, Update, due coroutines and invokes, OnGUI.</summary>
		public static void Frame ()
		{
			frame++;
			foreach (var s in Running ().Where (s => !s.started).ToArray ()) {
				s.started = true;
				Call (s, "Start", null);
			}
			if (Pointed != null)
				Send (Pointed, "OnMouseOver");
			foreach (var s in Running ())
				Call (s, "FixedUpdate", null);
			foreach (var s in Running ())
				Call (s, "Update", null);
			foreach (var s in Running ())
				s.RunDue ();
			GUILayout.drawn.Clear ();
			foreach (var s in Running ())
				Call (s, "OnGUI", null);
			GUILayout.clicked = null;
		}

		/// <summary>A scene object: a Transform, the given parts, then a Renderer, Collider, Rigidbody, HingeJoint and ParticleEmitter unless one serves already.</summary>
		public static GameObject NewObject (string name, params Type[] parts)
		{
			var g = new GameObject (name);
			foreach (var part in parts.Concat (new[] { typeof(Renderer), typeof(Collider), typeof(Rigidbody), typeof(HingeJoint), typeof(ParticleEmitter) }))
				if (typeof(Component).IsAssignableFrom (part) && g.GetComponent (part) == null)
					g.AddComponent (part);
			return g;
		}

		/// <summary>
		/// Fills a script's unset public references as a saved scene would: an object named
		/// "Owner.Field" with a Transform, Renderer, Collider, Rigidbody, HingeJoint and
		/// ParticleEmitter (and the field's own component type; a source gets a 1 s clip), or a new
		/// Material or 1 s AudioClip.
		/// </summary>
		public static void Wire (Component script)
		{
			foreach (var f in script.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public)) {
				if (f.GetValue (script) != null)
					continue;
				string name = script.name + "." + f.Name;
				Type t = f.FieldType;
				if (t == typeof(Material))
					f.SetValue (script, new Material (f.Name));
				else if (t == typeof(AudioClip))
					f.SetValue (script, new AudioClip (f.Name, 1));
				else if (t == typeof(GameObject) || typeof(Component).IsAssignableFrom (t) && !typeof(MonoBehaviour).IsAssignableFrom (t)) {
					var g = NewObject (name, t);
					if (g.GetComponent (typeof(AudioSource)) is AudioSource a)
						a.clip = new AudioClip (f.Name, 1);
					f.SetValue (script, t == typeof(GameObject) ? g : g.GetComponent (t));
				}
			}
		}
	}
}
