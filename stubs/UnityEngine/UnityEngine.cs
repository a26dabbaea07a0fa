// Stand-in for the Unity engine: the members the scripts call and a player loop; what a player sees or hears is printed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object { public string name; }
	public class AudioClip : Object { }
	public class Sprite : Object { }
	public class Texture : Object { }
	public class Texture2D : Texture { }

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}
	public class Behaviour : Component { }
	public class MonoBehaviour : Behaviour { internal bool started; }
	public class Collider2D : Component { }
	public class SpriteRenderer : Component { public Sprite sprite; }

	public class Transform : Component
	{
		public Vector3 position;
		public void Translate(Vector3 v) => position = new(position.x + v.x, position.y + v.y, position.z + v.z);
	}

	public class Animator : Component
	{
		Dictionary<string, int> values = new();
		public void SetInteger(string name, int value) => values[name] = value;
		public int GetInteger(string name) => values.GetValueOrDefault(name);
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool isPlaying;
		public void Play() { isPlaying = true; Console.WriteLine($"{gameObject.name} plays {clip?.name}"); }
		public void Stop() { isPlaying = false; Console.WriteLine($"{gameObject.name} stops {clip?.name}"); }
	}

	public class GameObject : Object
	{
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> components = new();

		public GameObject(string name)
		{
			this.name = name;
			PlayerLoop.objects.Add(this);
			transform = AddComponent<Transform>();
		}

		public void SetActive(bool value)
		{
			if (value != activeSelf) Console.WriteLine($"{name} {(value ? "shown" : "hidden")}");
			activeSelf = value;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			components.Add(new T { gameObject = this });
			return (T)components.Last();
		}

		// As Unity does for triggers, UI buttons and animation events.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var component in components.ToList()) Call(component, methodName, value);
		}

		internal static void Call(Component component, string methodName, object value = null)
		{
			var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			// A name that no component defines is skipped silently here, whereas Unity's
			// SendMessage by default logs an error when nothing receives it.
			method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
		}
	}

	// One frame: on active objects each MonoBehaviour gets Start once, then Update, then OnGUI.
	public static class PlayerLoop
	{
		public static List<GameObject> objects = new();

		public static void Frame()
		{
			GUI.boxes.Clear();
			foreach (var b in Behaviours()) if (!b.started) { b.started = true; GameObject.Call(b, "Start"); }
			foreach (var b in Behaviours()) if (b.started) GameObject.Call(b, "Update");
			foreach (var b in Behaviours()) if (b.started) GameObject.Call(b, "OnGUI");
			Input.keys.Clear();
		}

		static IEnumerable<MonoBehaviour> Behaviours() =>
			objects.ToList().Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>().ToList());
	}

	public static class Input
	{
		public static Dictionary<string, float> axes = new();
		public static HashSet<string> keys = new();
		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
		public static bool GetKeyDown(string name) => keys.Contains(name);
	}

	/// <summary>
	/// Fixed at 0.02 seconds in this stub, whereas Unity measures each frame's real duration, so
	/// movement per frame is repeatable here.
	/// </summary>
	public static class Time { public static float deltaTime = 0.02f; }
	public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

	public static class Application
	{
		public static string loadedLevelName;
		/// <summary>
		/// Only records and prints the name. Unity would unload the current scene's objects, but
		/// here they stay in PlayerLoop.objects and keep running.
		/// </summary>
		public static void LoadLevel(string name) { loadedLevelName = name; Console.WriteLine($"level {name} loaded"); }
	}

	public record struct Rect(float x, float y, float width, float height);

	// Nothing is drawn: each Box is recorded as the screen rectangle its groups leave visible.
	public static class GUI
	{
		public static List<(Rect rect, Texture texture)> boxes = new();
		static Stack<Rect> groups = new();

		public static void BeginGroup(Rect position) => groups.Push(OnScreen(position));
		public static void EndGroup() => groups.Pop();
		public static void Box(Rect position, Texture image) => boxes.Add((groups.Aggregate(OnScreen(position), Clip), image));

		static Rect OnScreen(Rect r) => groups.Count == 0 ? r : r with { x = r.x + groups.Peek().x, y = r.y + groups.Peek().y };

		static Rect Clip(Rect a, Rect b)
		{
			float left = Math.Max(a.x, b.x), top = Math.Max(a.y, b.y);
			return new(left, top, Math.Max(0, Math.Min(a.x + a.width, b.x + b.width) - left), Math.Max(0, Math.Min(a.y + a.height, b.y + b.height) - top));
		}
	}

	public record struct Vector2(float x, float y)
	{
		public void Normalize()
		{
			float length = Distance(this, new(0, 0));
			if (length > 0) (x, y) = (x / length, y / length);
		}

		public static float Distance(Vector2 a, Vector2 b) => MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
		public static Vector2 operator *(Vector2 v, float d) => new(v.x * d, v.y * d);
		public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
	}

	public record struct Vector3(float x, float y, float z);
}
