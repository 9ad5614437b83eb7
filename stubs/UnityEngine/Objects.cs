// Stand-in for the engine's objects and components (UnityEngine): only the members that the game
// and the example call. Each change that a player would see or hear prints one line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();
		public Transform transform;
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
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

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SetActive(bool value)
		{
			if(value != activeSelf)
			{
				activeSelf = value;
				Console.WriteLine(name + (value ? " shown" : " hidden"));
			}
		}

		/// <summary>
		/// Calls the named method, public or not, on every component that has one.
		/// </summary>
		public void SendMessage(string methodName)
		{
			foreach(Component component in components.ToArray())
			{
				component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Quaternion rotation;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>
		/// Runs the routine to its end at once. Each yield moves Time on by one frame, a
		/// WaitForSeconds by its seconds.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			while(routine.MoveNext())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				Time.time += wait != null ? wait.seconds : Time.deltaTime;
			}
		}

		/// <summary>
		/// Calls the named method at once, whatever the delay.
		/// </summary>
		public void Invoke(string methodName, float time)
		{
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
		}
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		public AudioClip clip;

		public void Play()
		{
			PlayOneShot(clip);
		}

		public void PlayOneShot(AudioClip oneShot)
		{
			Console.WriteLine("sound " + oneShot.name + " volume " + volume);
		}
	}

	public class Animator : Behaviour
	{
		public void SetTrigger(string trigger)
		{
			Console.WriteLine(gameObject.name + " trigger " + trigger);
		}
	}

	public class Collider : Behaviour {}
	public class Camera : Behaviour {}
	public class Sprite : Object {}
	public class AudioClip : Object {}

	public class TextAsset : Object
	{
		public string text;
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
