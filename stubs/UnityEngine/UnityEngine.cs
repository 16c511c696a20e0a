// Stand-in for the Unity engine's scripting API (UnityEngine), which can't be had here: the objects,
// components, maths, time, input and application members that the game's scripts call. The host
// (host/Host.cs) plays the engine's part: it builds the scenes, calls Awake, Start and Update and
// runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// The components of that type on the loaded scene's active objects, as an array of that type.
		/// </summary>
		public static Object[] FindObjectsOfType(Type type)
		{
			Component[] found = GameObject.scene.Where(o => o.activeInHierarchy).SelectMany(o => o.components).Where(type.IsInstanceOfType).ToArray();
			Object[] typed = (Object[])Array.CreateInstance(type, found.Length);
			Array.Copy(found, typed, found.Length);
			return typed;
		}
	}

	public class GameObject : Object
	{
		// The loaded scene's objects in the order they were made; loading a scene clears it.
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		bool active = true;

		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public bool activeInHierarchy { get { return active; } }

		public void SetActive(bool value)
		{
			active = value;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		internal Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.name = name;
			component.gameObject = this;
			components.Add(component);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = new Quaternion(0, 0, 0, 1);
	}

	public class Material : Object
	{
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
	}

	public class Animation : Behaviour
	{
		public bool Play(string animation)
		{
			return true;
		}
	}

	public class AudioSource : Behaviour
	{
		bool playing;

		public void Play()
		{
			playing = true;
			Console.WriteLine("[sound] " + name + " plays");
		}

		public void Stop()
		{
			if(playing)
				Console.WriteLine("[sound] " + name + " stops");
			playing = false;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x; this.y = y; this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			return a + (b - a) * Math.Clamp(t, 0f, 1f);
		}

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 toTarget = target - current;
			float distance = (float)Math.Sqrt(toTarget.x * toTarget.x + toTarget.y * toTarget.y + toTarget.z * toTarget.z);
			if(distance <= maxDistanceDelta || distance == 0)
				return target;
			return current + toTarget * (maxDistanceDelta / distance);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x; this.y = y; this.z = z; this.w = w;
		}

		/// <summary>
		/// Normalised linear interpolation, the shorter way round.
		/// </summary>
		public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			float sign = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w < 0 ? -1 : 1;
			Quaternion q = new Quaternion(a.x + (b.x * sign - a.x) * t, a.y + (b.y * sign - a.y) * t, a.z + (b.z * sign - a.z) * t, a.w + (b.w * sign - a.w) * t);
			float length = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return length == 0 ? b : new Quaternion(q.x / length, q.y / length, q.z / length, q.w / length);
		}
	}

	public static class Time
	{
		// The host sets the real length of each frame; deltaTime follows timeScale, unscaled time does not.
		internal static float frame;
		public static float timeScale = 1f;

		public static float deltaTime { get { return frame * timeScale; } }
		public static float unscaledDeltaTime { get { return frame; } }
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		// The keys that went down this frame; the host fills and clears it.
		internal static HashSet<KeyCode> down = new HashSet<KeyCode>();

		public static bool GetKeyDown(KeyCode key)
		{
			return down.Contains(key);
		}
	}

	public static class Application
	{
		// The scene that LoadLevel asked for; the host loads it at the end of the frame.
		internal static int? levelToLoad;
		internal static bool quitting;

		public static int loadedLevel { get; internal set; }

		public static void LoadLevel(int index)
		{
			levelToLoad = index;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("[Application] opens " + url);
		}

		public static void Quit()
		{
			quitting = true;
			Console.WriteLine("[Application] quits");
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine("[log] " + message);
		}
	}
}

// The scripts name this namespace but use none of its types.
namespace UnityEngine.UI
{
}
