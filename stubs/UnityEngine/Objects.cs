// A stand-in for the Unity engine, which does not run outside Unity: the objects, components and
// messages that the game's scripts use, doing for them what Unity does and no more.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// An active copy named "NAME(Clone)" with the original's tag, in the current scene.
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool active = true;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();

		// A new object joins the current scene.
		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
			Engine.objects.Add(this);
		}

		// Finds active objects only.
		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.active && o.name == name);

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		// Added while the game runs, a behaviour gets Awake and OnEnable at once; while a scene is
		// built, it gets them when the scene has loaded.
		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (!Engine.loading && component is Behaviour behaviour)
			{
				Engine.Send(behaviour, "Awake");
				Engine.Send(behaviour, "OnEnable");
			}
			return component;
		}

		public void SetActiveRecursively(bool state) => active = state;

		// Calls the method of that name on every behaviour of this object, as the physics engine
		// does for collisions and triggers.
		public void SendMessage(string methodName, object value)
		{
			foreach (var behaviour in components.OfType<Behaviour>().ToList())
				Engine.Send(behaviour, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		// Its object's active state.
		public bool active
		{
			get => gameObject.active;
			set => gameObject.active = value;
		}

		public Component GetComponent(Type type) => gameObject.GetComponent(type);
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool hasStarted;

		public bool enabled
		{
			get => isEnabled;
			set
			{
				if (isEnabled == value)
					return;
				isEnabled = value;
				if (!Engine.loading)
					Engine.Send(this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation.eulerAngles.x += xAngle;
			rotation.eulerAngles.y += yAngle;
			rotation.eulerAngles.z += zAngle;
		}
	}

	public class GUITexture : Component
	{
		public Rect pixelInset;
	}

	public class GUIText : Component
	{
		public string text = "";
		public Vector2 pixelOffset;
	}

	// Prints when a sound starts (each Play starts it from its beginning) and when it stops.
	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Console.WriteLine("sound: " + gameObject.name + " plays");
		}

		public void Stop()
		{
			if (isPlaying)
				Console.WriteLine("sound: " + gameObject.name + " stops");
			isPlaying = false;
		}
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public GameObject gameObject;
	}
}
