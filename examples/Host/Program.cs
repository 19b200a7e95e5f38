// The host's part that the Unity engine plays for the game: it builds the scene from commands (no
// scenes exist), presses keys, runs the player loop of the engine stand-in and prints the screen.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Shell
{
	/// <summary>
	/// Any access, instance or static, so get and set reach private script fields and static class
	/// fields alike.
	/// </summary>
	const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
	static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
	readonly TextWriter output;

	public Shell (TextWriter output)
	{
		this.output = output;
		// The scene and input live in StandIn's static state, so a new Shell empties what an
		// earlier one built.
		StandIn.Reset ();
	}

	public static void Main ()
	{
		var shell = new Shell (Console.Out);
		for (string line; !StandIn.QuitAsked && (line = Console.ReadLine ()) != null;)
			shell.Run (line);
	}

	/// <summary>Runs one command line.</summary>
	public void Run (string line)
	{
		string[] w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0 || w [0].StartsWith ("#"))
			return;
		// The line after the command word with inner spaces kept, so values and button texts may
		// hold spaces: "click New game" clicks "New game".
		string rest = line.Trim ().Substring (w [0].Length).Trim ();
		switch (w [0]) {
		case "add":
			// Class names are resolved before the object exists; NewObject adds these parts and
			// the default components, then Wire fills the unset public references of each named
			// part.
			var types = w.Skip (2).Select (FindType).ToArray ();
			var g = StandIn.NewObject (w [1], types);
			foreach (var t in types)
				StandIn.Wire (g.GetComponent (t));
			break;
		case "set":
			Set (Resolve (w [1], out var path), path, 0, w.Length > 2 ? rest.Substring (w [1].Length).Trim () : "");
			break;
		case "tag":
			Object (w [1]).tag = w [2];
			break;
		case "parent":
			Object (w [1]).transform.parent = Object (w [2]).transform;
			break;
		case "hold":
		case "release":
			var keys = Keys (w.Skip (1).ToArray ());
			if (w [0] == "hold")
				keys.ToList ().ForEach (StandIn.Press);
			else if (keys.Length == 0)
				StandIn.ReleaseAll ();
			else
				keys.ToList ().ForEach (StandIn.Release);
			break;
		case "frames":
			// Stops early once a script asks to quit, skipping the remaining frames.
			for (int i = int.Parse (w [1]); i > 0 && !StandIn.QuitAsked; i--)
				StandIn.Frame ();
			if (StandIn.QuitAsked)
				output.WriteLine ("quit");
			break;
		case "enter":
		case "exit":
			// The second object's Collider is the argument; an inactive first object gets nothing.
			StandIn.Send (Object (w [1]), w [0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", Object (w [2]).GetComponent<Collider> ());
			break;
		case "mouse":
			// OnMouseOver only marks the object as pointed, so it gets the message every frame;
			// OnMouseExit is sent once and ends the pointing.
			if (w [2] == "OnMouseOver")
				StandIn.Pointed = Object (w [1]);
			else
				StandIn.Send (Object (w [1]), w [2]);
			if (w [2] == "OnMouseExit")
				StandIn.Pointed = null;
			break;
		case "click":
			StandIn.Click (rest);
			break;
		case "show":
			foreach (var text in StandIn.Drawn)
				output.WriteLine (text);
			if (StandIn.LevelLoaded != null)
				output.WriteLine ("level " + StandIn.LevelLoaded);
			break;
		case "get":
			output.WriteLine (Text (Get (w [1])));
			break;
		default:
			throw new ArgumentException ("unknown command: " + w [0]);
		}
	}

	/// <summary>
	/// The first class with that simple name in the assemblies of Shell, Pult_Steuerung_Kasse and
	/// GameObject, in that order, whatever its namespace.
	/// </summary>
	static Type FindType (string name) =>
		new[] { typeof(Shell).Assembly, typeof(Pult_Steuerung_Kasse).Assembly, typeof(GameObject).Assembly }
			.SelectMany (a => a.GetTypes ()).FirstOrDefault (t => t.Name == name) ?? throw new ArgumentException ("no class " + name);

	static GameObject Object (string name) => StandIn.Find (name) ?? throw new ArgumentException ("no object " + name);

	/// <summary>Unity's key names; "left shift" may be typed as two words, KeyCode names are taken too.</summary>
	static string[] Keys (string[] words)
	{
		var keys = new System.Collections.Generic.List<string> ();
		for (int i = 0; i < words.Length; i++) {
			string k = words [i];
			if ((k == "left" || k == "right") && i + 1 < words.Length && new[] { "shift", "ctrl", "alt" }.Contains (words [i + 1]))
				k += " " + words [++i];
			// KeyCode names become Unity's key names ("Alpha1" gives "1"); words starting with a
			// digit are kept, as Enum.TryParse would read "1" as KeyCode.B. Parsing is
			// case-sensitive, so "space" is just lowercased.
			keys.Add (Enum.TryParse<KeyCode> (k, out var code) && !char.IsDigit (k [0]) ? Input.KeyName (code) : k.ToLowerInvariant ());
		}
		return keys.ToArray ();
	}

	/// <summary>The value at PATH: NAME.Class.Field[.Member…] or a static Class.Field.</summary>
	public object Get (string path)
	{
		object o = Resolve (path, out var rest);
		foreach (var seg in rest)
			o = Member (o, seg);
		return o;
	}

	/// <summary>The object PATH starts from (a script or component of a named object, the object itself, or a class), and the rest of the path.</summary>
	static object Resolve (string path, out string[] rest)
	{
		string[] s = path.Split ('.');
		// Object names may contain dots, as Wire's "Owner.Field" do, so the longest prefix naming
		// an object wins: "Car.Engine.Motor.speed" tries "Car.Engine.Motor", then "Car.Engine",
		// and then matches "Motor" against each component's class and base classes.
		for (int n = s.Length - 1; n > 0; n--) {
			var g = StandIn.Find (string.Join (".", s.Take (n)));
			if (g == null)
				continue;
			var part = g.GetComponents (typeof(Component)).FirstOrDefault (c => Chain (c.GetType ()).Any (t => t.Name == s [n]));
			// With no matching component the segment is read as a member of the GameObject itself,
			// such as tag.
			rest = s.Skip (part == null ? n : n + 1).ToArray ();
			return (object)part ?? g;
		}
		// No object matched: the first segment is a class and the rest static members.
		rest = s.Skip (1).ToArray ();
		return FindType (s [0]);
	}

	static System.Collections.Generic.IEnumerable<Type> Chain (Type t)
	{
		for (; t != null; t = t.BaseType)
			yield return t;
	}

	static object Member (object o, string seg)
	{
		// Dictionaries are keyed by the segment, so a Material's offsets are read by texture name.
		if (o is IList list)
			return list [int.Parse (seg)];
		if (o is IDictionary map)
			return map [seg];
		var (type, target) = o is Type t ? (t, null) : (o.GetType (), o);
		var f = type.GetField (seg, Any);
		if (f != null)
			return f.GetValue (target);
		var p = type.GetProperty (seg, Any) ?? throw new ArgumentException ("no member " + seg + " on " + type.Name);
		return p.GetValue (target);
	}

	/// <summary>Sets the member at path[i] of o, writing changed structs back up the path.</summary>
	static object Set (object o, string[] path, int i, string value)
	{
		string seg = path [i];
		if (o is IList list) {
			int k = int.Parse (seg);
			list [k] = i + 1 < path.Length ? Set (list [k], path, i + 1, value) : Parse (list.GetType ().GetElementType (), value);
			return o;
		}
		var (type, target) = o is Type t ? (t, null) : (o.GetType (), o);
		var f = type.GetField (seg, Any);
		var p = f == null ? type.GetProperty (seg, Any) ?? throw new ArgumentException ("no member " + seg + " on " + type.Name) : null;
		Type mt = f?.FieldType ?? p.PropertyType;
		// Each level returns its object, so a changed struct is stored back: for
		// Sun.Transform.localPosition.x the new x lands in a boxed Vector3 that SetValue then
		// writes into localPosition.
		object v = i + 1 < path.Length ? Set (f != null ? f.GetValue (target) : p.GetValue (target), path, i + 1, value) : Parse (mt, value);
		if (f != null)
			f.SetValue (target, v);
		else
			p.SetValue (target, v);
		return o;
	}

	static object Parse (Type t, string v)
	{
		float[] n () => v.Split (',').Select (x => float.Parse (x, Inv)).ToArray ();
		if (t == typeof(string))
			return v;
		if (t == typeof(bool))
			return bool.Parse (v);
		if (t == typeof(Vector3)) {
			var a = n ();
			return new Vector3 (a [0], a [1], a [2]);
		}
		if (t == typeof(Color)) {
			var a = n ();
			return new Color (a [0], a [1], a [2], a.Length > 3 ? a [3] : 1);
		}
		if (t.IsArray) {
			// For an array the value is its length; every element is a new default-constructed
			// instance.
			var arr = Array.CreateInstance (t.GetElementType (), int.Parse (v));
			for (int i = 0; i < arr.Length; i++)
				arr.SetValue (Activator.CreateInstance (t.GetElementType ()), i);
			return arr;
		}
		if (typeof(UnityEngine.Object).IsAssignableFrom (t)) {
			var g = Object (v);
			return t == typeof(GameObject) ? g : g.GetComponent (t);
		}
		// Other types go through double: "3.7" into an int gives 4, as Convert rounds to nearest,
		// and "2.5" gives 2.
		return Convert.ChangeType (double.Parse (v, Inv), t, Inv);
	}

	/// <summary>
	/// Bools print in lower case, where bool.ToString gives True.
	/// </summary>
	static string Text (object v) => v switch {
		null => "null",
		bool b => b ? "true" : "false",
		IFormattable f => f.ToString (null, Inv),
		_ => v.ToString ()
	};
}
