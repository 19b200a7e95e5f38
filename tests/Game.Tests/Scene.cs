/*
 * Gives each test a fresh host shell and output writer, with every static field of the game
 * assembly that can change set back to the value it had when the test module loaded. It also adds
 * small helpers that run command lines and read or check results.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs host commands on a fresh scene, with the game's statics as they start; the output of show and get is kept.</summary>
public class Scene
{
	/// <summary>
	/// A snapshot of the static fields, taken once before any test runs.
	/// </summary>
	static Dictionary<FieldInfo, object> start;

	/// <summary>
	/// Takes every static field of every type in the game assembly except const and readonly ones,
	/// which cannot change. It reads their values when the module loads, before any test has
	/// altered them.
	/// </summary>
	[ModuleInitializer]
	internal static void KeepStartValues () => start = typeof(Player).Assembly.GetTypes ()
		.SelectMany (t => t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where (f => !f.IsLiteral && !f.IsInitOnly).ToDictionary (f => f, f => f.GetValue (null));

	public readonly StringWriter Output = new StringWriter ();
	readonly Shell shell;

	public Scene (string commands = "")
	{
		// The snapshot is restored before the shell is created. Reference values are put back as
		// they are, so changes made inside an object a static points to remain. Tests run one at a
		// time because they all share these statics.
		foreach (var f in start)
			f.Key.SetValue (null, f.Value);
		shell = new Shell (Output);
		Run (commands);
	}

	public Scene Run (string commands)
	{
		// Commands are split on newlines and trimmed, so indented verbatim strings and CR LF line
		// ends work too.
		foreach (var line in commands.Split ('\n'))
			shell.Run (line.Trim ());
		return this;
	}

	public object Get (string path) => shell.Get (path);

	/// <summary>
	/// Converts whatever Get returns to float, so int and float fields can be compared alike.
	/// </summary>
	public float F (string path) => System.Convert.ToSingle (shell.Get (path));

	public T Of<T> (string name) where T : Component => StandIn.Find (name).GetComponent<T> ();

	public static void Near (Vector3 expected, Vector3 actual, float within = 1e-3f) =>
		Assert.True (Vector3.Distance (expected, actual) < within, actual + " is not " + expected);

	public static bool Shown (string text) => System.Linq.Enumerable.Contains (StandIn.Drawn, text);
}
