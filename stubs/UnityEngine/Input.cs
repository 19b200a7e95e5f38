// Stand-in for the Unity engine (not the engine): keyboard, mouse and the immediate-mode GUI.
// The host presses and releases keys; each OnGUI records the texts it draws.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
		LeftShift, RightShift, LeftControl, Space
	}

	public static class Input
	{
		internal static readonly HashSet<string> held = new HashSet<string> ();

		/// <summary>Unity's name of a key, e.g. Alpha1 is "1" and LeftControl is "left ctrl".</summary>
		public static string KeyName (KeyCode key)
		{
			string s = key.ToString ();
			switch (key) {
			case KeyCode.LeftShift:
				return "left shift";
			case KeyCode.RightShift:
				return "right shift";
			case KeyCode.LeftControl:
				return "left ctrl";
			}
			return s.StartsWith ("Alpha") ? s.Substring (5) : s.ToLowerInvariant ();
		}

		public static bool GetKey (string name) => held.Contains (name);

		public static bool GetKey (KeyCode key) => held.Contains (KeyName (key));

		public static bool GetMouseButton (int button) => held.Contains ("mouse" + button);
	}

	public static class GUILayout
	{
		internal static readonly List<string> drawn = new List<string> ();
		internal static string clicked;

		public static void BeginArea (Rect screenRect)
		{
		}

		public static void EndArea ()
		{
		}

		public static void Box (string text) => drawn.Add (text);

		public static bool Button (string text)
		{
			drawn.Add (text);
			return text == clicked;
		}
	}
}
