// A stand-in for the Unity engine, written for this project: it is not the engine. It holds only the
// members that the scripts in src/ call, plus the few that a host needs to build a scene. It draws
// nothing and has no physics; it keeps what the scripts set.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		// A reference to a missing object reads as false.
		public static implicit operator bool(Object exists)
		{
			return (object)exists != null;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		// A new object joins the loaded scene.
		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public bool activeSelf { get; private set; }

		public Transform transform { get; private set; }

		public GameObject gameObject
		{
			get { return this; }
		}

		// Finds an active object of the loaded scene, else null.
		public static GameObject Find(string name)
		{
			return Engine.scene.Find(o => o.activeSelf && o.name == name);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public Component GetComponent(string type)
		{
			return components.Find(c => c.GetType().Name == type);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name
		{
			get { return gameObject.name; }
		}

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public GUITexture guiTexture
		{
			get { return GetComponent<GUITexture>(); }
		}

		public Renderer renderer
		{
			get { return GetComponent<Renderer>(); }
		}

		public Rigidbody rigidbody
		{
			get { return GetComponent<Rigidbody>(); }
		}

		public AudioSource audio
		{
			get { return GetComponent<AudioSource>(); }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	public sealed class Transform : Component
	{
		private Vector3 euler;

		public Vector3 position { get; set; }

		// Each angle reads back in [0, 360), so -30 reads 330, as the engine gives it.
		public Vector3 localEulerAngles
		{
			get { return new Vector3(Wrap(euler.x), Wrap(euler.y), Wrap(euler.z)); }
			set { euler = value; }
		}

		// Turns about the local axes. Adding to the kept angles is what the engine does for a turn
		// about z alone, the only kind the scripts make.
		public void Rotate(float x, float y, float z)
		{
			euler = euler + new Vector3(x, y, z);
		}

		private static float Wrap(float angle)
		{
			angle %= 360f;
			return angle < 0f ? (angle + 360f) % 360f : angle;
		}
	}
}
