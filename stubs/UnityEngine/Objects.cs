// Stand-in for the Unity engine (not the engine): objects, components and the Unity 4 shortcuts
// the game's scripts call. A shortcut returns the component of that type on the same GameObject.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;

		public virtual string name { get => objectName; set => objectName = value; }

		/// <summary>
		/// Gives the name alone, unlike Unity, which adds the type in brackets.
		/// </summary>
		public override string ToString () => name;
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		public string tag = "Untagged";
		bool isActive = true;

		public GameObject (string name)
		{
			this.name = name;
			AddComponent (typeof(Transform));
			StandIn.scene.Add (this);
		}

		public bool active { get => isActive; set => isActive = value; }

		/// <summary>
		/// Sets only this object's flag, unlike Unity: its children keep running and no OnEnable or
		/// OnDisable is sent.
		/// </summary>
		public void SetActive (bool value) => isActive = value;

		public Transform transform => (Transform)components [0];

		public T AddComponent<T> () where T : Component => (T)AddComponent (typeof(T));

		public Component AddComponent (Type type)
		{
			var c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : Component => (T)GetComponent (typeof(T));

		public Component GetComponent (Type type) => components.Find (type.IsInstanceOfType);

		public Component[] GetComponents (Type type) => components.FindAll (type.IsInstanceOfType).ToArray ();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public Transform transform => gameObject.transform;
		public Renderer renderer => GetComponent<Renderer> ();
		public Collider collider => GetComponent<Collider> ();
		public Rigidbody rigidbody => GetComponent<Rigidbody> ();
		public HingeJoint hingeJoint => GetComponent<HingeJoint> ();
		public ParticleEmitter particleEmitter => GetComponent<ParticleEmitter> ();

		public string tag { get => gameObject.tag; set => gameObject.tag = value; }

		/// <summary>
		/// Only compares, unlike Unity, which fails for a tag that is not defined.
		/// </summary>
		public bool CompareTag (string tag) => gameObject.tag == tag;

		public bool active { get => gameObject.active; set => gameObject.active = value; }

		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();
	}

	public class Behaviour : Component
	{
	}

	/// <summary>Holds where it is, turned how, and under which parent (no scale).</summary>
	public sealed class Transform : Component
	{
		Transform parentTransform;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent {
			get => parentTransform;
			set {
				// The world pose stays, as when the scene's hierarchy is set up.
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform = value;
				position = p;
				rotation = r;
			}
		}

		public Vector3 position {
			get => parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition;
			set => localPosition = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * (value - parentTransform.position);
		}

		public Quaternion rotation {
			get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
			set => localRotation = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * value;
		}

		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler (value); }

		public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler (value); }

		public Vector3 up => rotation * Vector3.up;

		public Vector3 right => rotation * Vector3.right;

		public void Translate (float x, float y, float z) => position = position + rotation * new Vector3 (x, y, z);

		public void Rotate (float x, float y, float z) => localRotation = localRotation * Quaternion.Euler (x, y, z);

		public void LookAt (Transform target) => LookAt (target, Vector3.up);

		public void LookAt (Transform target, Vector3 worldUp) => rotation = Quaternion.LookRotation (target.position - position, worldUp);
	}
}
