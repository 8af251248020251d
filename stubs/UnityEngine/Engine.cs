// Stand-in for the Unity engine (not the engine itself): scene objects, components and the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		public static void Destroy(Object obj)
		{
			if (obj is GameObject go)
			{
				foreach (Component c in go.components.ToArray())
				{
					Engine.Call(c, "OnDestroy");
					c.destroyed = true;
				}
				GameObject.all.Remove(go);
			}
			obj.destroyed = true;
		}

		public static implicit operator bool(Object obj)
		{
			return (object)obj != null && !obj.destroyed;
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();

		internal List<Component> components = new List<Component>();

		public string tag = "Untagged";

		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		public GUIText guiText => (GUIText)GetComponent(typeof(GUIText));
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public string tag => gameObject.tag;

		public AudioSource audio => (AudioSource)GetComponent(typeof(AudioSource));

		public Rigidbody rigidbody => (Rigidbody)GetComponent(typeof(Rigidbody));

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		// The routine runs to its end at once: a yielded WWW has already finished.
		public void StartCoroutine_Auto(IEnumerator routine)
		{
			while (routine.MoveNext())
			{
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Quaternion rotation = new Quaternion(0, 0, 0, 1);

		// No parenting here, so the local values are the world values.
		public Vector3 localPosition { get => position; set => position = value; }

		public Quaternion localRotation { get => rotation; set => rotation = value; }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public Vector3 angularVelocity;

		public float angularDrag;

		// Unit inertia: the torque is added to the spin as it is.
		public void AddRelativeTorque(float x, float y, float z)
		{
			angularVelocity = new Vector3(angularVelocity.x + x, angularVelocity.y + y, angularVelocity.z + z);
		}
	}

	public class Collider : Component
	{
	}

	public class BoxCollider : Collider
	{
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
	}

	public class Animation : Behaviour
	{
	}

	public class GUIText : Behaviour
	{
		public string text = string.Empty;
	}

	public class ParticleSystem : Component
	{
		public float time;

		public float duration = 5;

		public bool IsAlive()
		{
			return time < duration;
		}
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;

		public float pitch = 1;

		public float time;

		public AudioClip clip;

		private bool playing;

		// As in the engine, only what Play started counts.
		public bool isPlaying => playing;

		public void Play()
		{
			playing = true;
		}

		public void Stop()
		{
			playing = false;
			time = 0;
		}

		internal void Advance(float seconds)
		{
			if (playing)
			{
				time += seconds;
				if (clip && time >= clip.length)
				{
					Stop();
				}
			}
		}
	}

	// The engine's own part, which the example and tests drive: nothing in src/ calls it.
	public static class Engine
	{
		// One frame: pending Starts, then every Update, every OnGUI, then sounds and particles advance.
		public static void Frame()
		{
			MonoBehaviour[] behaviours = GameObject.all.SelectMany(go => go.components).OfType<MonoBehaviour>().ToArray();
			foreach (MonoBehaviour b in behaviours.Where(b => !b.started))
			{
				b.started = true;
				Call(b, "Start");
			}
			foreach (MonoBehaviour b in behaviours)
			{
				Call(b, "Update");
			}
			GUI.drawn.Clear();
			foreach (MonoBehaviour b in behaviours)
			{
				Call(b, "OnGUI");
			}
			foreach (Component c in GameObject.all.SelectMany(go => go.components).ToArray())
			{
				(c as AudioSource)?.Advance(Time.deltaTime);
				if (c is ParticleSystem ps)
				{
					ps.time += Time.deltaTime;
				}
			}
			Input.released.Clear();
		}

		// Leaves the scene: every GameObject is destroyed, so the next scene starts empty.
		public static void LeaveScene()
		{
			foreach (GameObject go in GameObject.all.ToArray())
			{
				Object.Destroy(go);
			}
			Input.held.Clear();
			Input.released.Clear();
			GUI.clicks.Clear();
			GUI.typed.Clear();
		}

		internal static void Call(Component c, string message)
		{
			if (c is MonoBehaviour && c)
			{
				c.GetType().GetMethod(message, Type.EmptyTypes)?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}
	}
}
