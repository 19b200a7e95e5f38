// Stand-in for the Unity engine (not the engine): rendering, audio, physics and devices are plain.
// These types hold the values the scripts give them; nothing is drawn, heard or simulated.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		public Color color = Color.white;
		/// <summary>Stand-in only: the texture offsets set, by texture name, for the host to read.</summary>
		public readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2> ();

		public Material (string name)
		{
			this.name = name;
		}

		public void SetTextureOffset (string property, Vector2 offset) => offsets [property] = offset;
	}

	public class Renderer : Component
	{
		Material current;

		public Material material { get => current ??= new Material (name); set => current = value; }
	}

	public class ParticleRenderer : Renderer
	{
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}

	public class Light : Behaviour
	{
		public Color color = Color.white;
		public float intensity = 1;
		public float range = 10;
	}

	public class LensFlare : Behaviour
	{
		public float brightness = 1;
	}

	public class Collider : Component
	{
		public bool isTrigger;
		/// <summary>Stand-in only: the box that Physics.Raycast meets, centred on the transform; none when zero.</summary>
		public Vector3 size;
	}

	public class WheelCollider : Collider
	{
		public float motorTorque, brakeTorque, rpm, radius = 0.5f, suspensionDistance = 0.1f;
	}

	public class Rigidbody : Component
	{
		public float mass = 1;
		public Vector3 velocity;
		public bool isKinematic;
		public bool useGravity = true;
	}

	public class HingeJoint : Component
	{
		public Rigidbody connectedBody;
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
	}

	public static class Physics
	{
		/// <summary>Meets the nearest box of a non-trigger collider on an active object that the ray enters.</summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			hitInfo = default;
			bool found = false;
			Vector3 d = direction.normalized;
			foreach (var go in StandIn.scene) {
				var c = go.GetComponent<Collider> ();
				if (!go.active || c == null || c.isTrigger || c.size == Vector3.zero)
					continue;
				Vector3 lo = c.transform.position - c.size / 2, hi = c.transform.position + c.size / 2;
				float enter = 0, leave = distance;
				float[] o = { origin.x, origin.y, origin.z }, v = { d.x, d.y, d.z }, a = { lo.x, lo.y, lo.z }, b = { hi.x, hi.y, hi.z };
				for (int i = 0; i < 3 && enter <= leave; i++) {
					if (Math.Abs (v [i]) < 1e-7f) {
						if (o [i] < a [i] || o [i] > b [i])
							leave = -1;
						continue;
					}
					float t1 = (a [i] - o [i]) / v [i], t2 = (b [i] - o [i]) / v [i];
					enter = Math.Max (enter, Math.Min (t1, t2));
					leave = Math.Min (leave, Math.Max (t1, t2));
				}
				if (enter <= leave && enter > 0 && (!found || enter < hitInfo.distance)) {
					found = true;
					hitInfo.distance = enter;
					hitInfo.point = origin + d * enter;
				}
			}
			return found;
		}
	}

	public class AudioClip : Object
	{
		public float length;

		public AudioClip (string name, float length)
		{
			this.name = name;
			this.length = length;
		}
	}

	/// <summary>Plays for the clip's length of game time; Stop ends it, Pause keeps the place for the next Play.</summary>
	public class AudioSource : Behaviour
	{
		AudioClip playing;
		float volumeLevel = 1;
		public AudioClip clip;
		public float pitch = 1;
		public float pan;
		double startedAt, playedBefore;
		bool running;

		public float volume { get => volumeLevel; set => volumeLevel = Math.Clamp (value, 0f, 1f); }

		public bool isPlaying => running && clip == playing && clip != null && Time.time - startedAt + playedBefore < clip.length - 1e-4;

		public void Play ()
		{
			if (running || playing != clip)
				playedBefore = 0;
			playing = clip;
			startedAt = Time.time;
			running = true;
		}

		public void Stop ()
		{
			running = false;
			playedBefore = 0;
		}

		public void Pause ()
		{
			if (running)
				playedBefore += Time.time - startedAt;
			running = false;
		}
	}

	/// <summary>A device stand-in: recording gives a new clip of the asked length.</summary>
	public static class Microphone
	{
		internal static readonly HashSet<string> recording = new HashSet<string> ();

		public static AudioClip Start (string deviceName, bool loop, int lengthSec, int frequency)
		{
			recording.Add (deviceName);
			return new AudioClip (deviceName, lengthSec);
		}

		public static void End (string deviceName) => recording.Remove (deviceName);

		public static bool IsRecording (string deviceName) => recording.Contains (deviceName);
	}

	public static class Debug
	{
		public static void DrawRay (Vector3 start, Vector3 dir, Color color)
		{
		}
	}

	public static class Screen
	{
		public static int width => 1024;
	}

	public static class Application
	{
		public static void LoadLevel (string name) => StandIn.LevelLoaded = name;

		public static void Quit () => StandIn.QuitAsked = true;
	}

	public static class Time
	{
		public static float deltaTime => 0.02f;

		public static float time => (float)(StandIn.frame * 0.02);
	}
}
