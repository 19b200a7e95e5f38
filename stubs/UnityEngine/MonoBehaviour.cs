// Stand-in for the Unity engine (not the engine): scripts, coroutines and repeating invokes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal IEnumerator routine;
		internal string methodName;
		internal bool done;
		internal double resumeAt;
		internal long resumeFrame;

		/// <summary>Runs up to the next yield and notes when to go on.</summary>
		internal void Step ()
		{
			if (done)
				return;
			if (!routine.MoveNext ()) {
				done = true;
				return;
			}
			resumeFrame = StandIn.frame + 1;
			resumeAt = routine.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
		}

		internal bool Due => !done && StandIn.frame >= resumeFrame && Time.time >= resumeAt - 1e-4;
	}

	public class MonoBehaviour : Behaviour
	{
		internal readonly List<Coroutine> coroutines = new List<Coroutine> ();
		internal readonly List<(string method, double next, float rate)> repeats = new List<(string, double, float)> ();
		internal bool started;

		public Coroutine StartCoroutine (IEnumerator routine) => StartCoroutine_Auto (routine);

		public Coroutine StartCoroutine_Auto (IEnumerator routine) => Begin (routine, null);

		/// <summary>Starts the routine of that name; as in Unity, a missing one starts nothing.</summary>
		public Coroutine StartCoroutine (string methodName)
		{
			var m = StandIn.FindMessage (GetType (), methodName);
			return m == null ? null : Begin ((IEnumerator)m.Invoke (this, null), methodName);
		}

		Coroutine Begin (IEnumerator routine, string methodName)
		{
			var c = new Coroutine { routine = routine, methodName = methodName };
			coroutines.Add (c);
			c.Step ();
			return c;
		}

		/// <summary>Stops the routines started under that name; harmless when none runs.</summary>
		public void StopCoroutine (string methodName)
		{
			foreach (var c in coroutines)
				if (c.methodName == methodName)
					c.done = true;
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate) =>
			repeats.Add ((methodName, Time.time + time, repeatRate));

		/// <summary>Resumes the routines and repeating invokes that are due this frame.</summary>
		internal void RunDue ()
		{
			foreach (var c in coroutines.ToArray ())
				if (c.Due)
					c.Step ();
			coroutines.RemoveAll (c => c.done);
			for (int i = 0; i < repeats.Count; i++) {
				var r = repeats [i];
				if (Time.time < r.next - 1e-4)
					continue;
				repeats [i] = (r.method, r.next + r.rate, r.rate);
				StandIn.FindMessage (GetType (), r.method).Invoke (this, null);
			}
		}
	}
}
