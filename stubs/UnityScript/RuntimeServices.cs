// Stand-in for the UnityScript language runtime (Boo.Lang, Boo.Lang.Runtime, UnityScript.Lang),
// which no package registry serves: only the members that compiled UnityScript (chronosphere.cs)
// calls, doing the late-bound work for real with reflection and arithmetic on boxed numbers.
using System;
using System.Collections;
using System.Reflection;

namespace Boo.Lang
{
	/// <summary>UnityScript's hash literal: a plain hashtable.</summary>
	public class Hash : Hashtable
	{
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		static bool Integral (object o) => o is int || o is long || o is short || o is byte;

		/// <summary>Applies a binary operator to two boxed numbers: whole numbers stay whole, otherwise the result is a float.</summary>
		public static object InvokeBinaryOperator (string operatorName, object lhs, object rhs)
		{
			bool whole = Integral (lhs) && Integral (rhs);
			double a = Convert.ToDouble (lhs), b = Convert.ToDouble (rhs);
			switch (operatorName) {
			case "op_LessThan":
				return a < b;
			case "op_GreaterThan":
				return a > b;
			case "op_Addition":
				return whole ? (object)(int)(a + b) : (float)(a + b);
			case "op_Subtraction":
				return whole ? (object)(int)(a - b) : (float)(a - b);
			}
			throw new NotSupportedException (operatorName);
		}

		public static bool ToBool (object value) => value is bool b ? b : value != null && Convert.ToDouble (value) != 0;

		/// <summary>Calls the public method of that name that takes these arguments.</summary>
		public static object Invoke (object target, string name, object[] args) =>
			target.GetType ().InvokeMember (name, BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, target, args);

		/// <summary>Reads an array element: args are its indices.</summary>
		public static object GetSlice (object target, string name, object[] args) =>
			((Array)target).GetValue (Indices (args, args.Length));

		/// <summary>Writes an array element: args are its indices, then the value.</summary>
		public static void SetSlice (object target, string name, object[] args) =>
			((Array)target).SetValue (args [args.Length - 1], Indices (args, args.Length - 1));

		static int[] Indices (object[] args, int count)
		{
			var i = new int[count];
			for (int k = 0; k < count; k++)
				i [k] = Convert.ToInt32 (args [k]);
			return i;
		}
	}
}

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		/// <summary>Reads a public field or property by name.</summary>
		public static object GetProperty (object target, string name)
		{
			var t = target.GetType ();
			var f = t.GetField (name);
			return f != null ? f.GetValue (target) : t.GetProperty (name).GetValue (target);
		}
	}
}
