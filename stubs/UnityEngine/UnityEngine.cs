// A plain stand-in for the Unity engine, which is not rebuilt here: only the members that src/ and
// the start call. The scene is a flat list of GameObjects, and Engine.Frame is the engine's frame.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<(Object obj, float due)> pending = new List<(Object, float)>();

		public string name;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only the name with "(Clone)", the tag, the position and the rotation carry over,
			// unlike Unity, which also copies the original's components and children.
			var clone = new GameObject(original.name + "(Clone)") { tag = (original as GameObject)?.tag };
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		public static void Destroy(Object obj, float t = 0)
		{
			// A zero delay removes a GameObject at once and does nothing for a component, unlike
			// Unity, which destroys either one at the end of the frame.
			if (t <= 0) scene.Remove(obj as GameObject);
			else pending.Add((obj, Time.time + t));
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return scene.SelectMany(g => g.components.Prepend<Object>(g)).OfType<T>().ToArray();
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag;
		public Transform transform;
		public bool activeSelf = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this, name = name };
			components.Add(component);
			return component;
		}

		public void SetActiveRecursively(bool state)
		{
			// Only this object's flag changes, unlike Unity, where this call also sets all of its
			// children.
			activeSelf = state;
		}

		public void SendMessage(string methodName, object value = null)
		{
			foreach (var component in components.ToArray()) component.Call(methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		internal void Call(string methodName, object value)
		{
			var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public static readonly Quaternion identity = new Quaternion { w = 1 };
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class GUISkin : Object
	{
	}

	public enum KeyCode
	{
		Escape = 27
	}

	public static class Input
	{
		internal static KeyCode[] keysDown = new KeyCode[0];

		public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Time
	{
		public static float time { get; internal set; }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static void SetString(string key, string value) => values[key] = value;
		public static string GetString(string key, string defaultValue) => values.TryGetValue(key, out var value) && value is string text ? text : defaultValue;
		public static void SetInt(string key, int value) => values[key] = value;
		public static int GetInt(string key) => values.TryGetValue(key, out var value) && value is int number ? number : 0;

		// The values are held in memory for the run, so there is nothing to write out.
		public static void Save()
		{
		}
	}

	// The host's side: what the engine does each frame.
	public static class Engine
	{
		public static void Frame(float deltaTime, params KeyCode[] keysDown)
		{
			Time.time += deltaTime;
			foreach (var destroy in Object.pending.Where(p => p.due <= Time.time).ToArray()) {
				Object.pending.Remove(destroy);
				Object.Destroy(destroy.obj);
			}
			Input.keysDown = keysDown;
			var behaviours = Object.scene.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<MonoBehaviour>().ToArray();
			foreach (var behaviour in behaviours.Where(b => !b.started)) {
				behaviour.started = true;
				behaviour.Call("Start", null);
			}
			foreach (var behaviour in behaviours) behaviour.Call("Update", null);
		}
	}
}
