// A plain stand-in for the Unity engine: only the members the scripts call, and Player.Frame, a frame
// loop in place of Unity's player. In place of a renderer, what happens is written to standard output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Object
{
	public static void Destroy(Object obj) { Player.doomed.Add(obj); }

	public static void DestroyImmediate(Object obj)
	{
		// Only a GameObject is removed in this stub; a Component passed on its own is left in
		// place, unlike Unity, which destroys it.
		if (obj is GameObject g && Player.objects.Remove(g))
			foreach (Component c in g.components)
				if (c is MonoBehaviour b && Player.behaviours.Remove(b))
					Console.WriteLine("Destroyed " + b.GetType().Name);
	}
}

public class GameObject : Object
{
	internal List<Component> components = new();
	public Transform transform = new Transform();

	public GameObject() { Player.objects.Add(this); }

	public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

	public Component AddComponent(Type type)
	{
		Component c = (Component)Activator.CreateInstance(type);
		c.gameObject = this;
		components.Add(c);
		if (c is MonoBehaviour b) Player.behaviours.Add(b);
		return c;
	}
}

public class Component : Object
{
	public GameObject gameObject { get; internal set; }
	public Transform transform { get { return gameObject.transform; } }
}

public class MonoBehaviour : Component
{
	internal bool started;
	List<(IEnumerator routine, double until)> waiting = new();

	public void StartCoroutine(IEnumerator routine)
	{
		if (routine.MoveNext())
			waiting.Add((routine, Player.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
	}

	internal void Resume()
	{
		foreach (var w in waiting.ToArray())
			if (Player.behaviours.Contains(this) && w.until <= Player.time)
			{
				waiting.Remove(w);
				StartCoroutine(w.routine);
			}
	}
}

public class Transform
{
	Vector3 p;
	public Vector3 position { get { return p; } set { p = value; Console.WriteLine("position " + value); } }
}

public class Light
{
	float i;
	public float intensity { get { return i; } set { i = value; Console.WriteLine("intensity " + value); } }
}

public class Texture2D
{
	public int width, height;
	public Texture2D(int width, int height) { this.width = width; this.height = height; }
	public override string ToString() { return $"texture {width}x{height}"; }
}

public class GUIStyle { }

public class WaitForSeconds
{
	internal float seconds;
	public WaitForSeconds(float seconds) { this.seconds = seconds; }
}

public record struct Vector2(float x, float y)
{
	public override string ToString() { return $"({x}, {y})"; }
}

public record struct Vector3(float x, float y, float z)
{
	public override string ToString() { return $"({x}, {y}, {z})"; }
}

public record struct Rect(float x, float y, float width, float height)
{
	public override string ToString() { return $"({x}, {y}, {width}, {height})"; }
}

public static class Mathf
{
	public static float Round(float f) { return MathF.Round(f); }
}

public static class Time
{
	public static float deltaTime;
}

public static class Screen
{
	/// <summary>
	/// Fixed at 1024 by 768 in this stub, unlike Unity, where Screen.width and height follow the
	/// real window.
	/// </summary>
	public const int width = 1024, height = 768;
}

public static class Application
{
	/// <summary>
	/// Loads no scene in this stub: it only queues every current GameObject for removal at the end
	/// of the frame.
	/// </summary>
	public static void LoadLevel(int index)
	{
		Console.WriteLine("LoadLevel " + index);
		Player.doomed.AddRange(Player.objects);
	}
}

public static class GUI
{
	public static void Label(Rect position, string text, GUIStyle style = null) { Draw("Label", position, text); }
	public static void Label(Rect position, Texture2D image) { Draw("Label", position, image); }
	public static void DrawTexture(Rect position, Texture2D image) { Draw("DrawTexture", position, image); }

	public static bool Button(Rect position, string text)
	{
		Draw("Button", position, text);
		return Player.click is Vector2 c && c.x >= position.x && c.y >= position.y
			&& c.x < position.x + position.width && c.y < position.y + position.height;
	}

	static void Draw(string what, Rect position, object content)
	{
		Console.WriteLine($"{what} {position} {content}{GUIUtility.turn}");
	}
}

public static class GUIUtility
{
	internal static string turn = "";

	public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
	{
		turn = $" rotated {angle} about {pivotPoint}";
	}
}

public static class Player
{
	internal static List<GameObject> objects = new();
	internal static List<MonoBehaviour> behaviours = new();
	internal static List<Object> doomed = new();
	internal static double time;
	internal static Vector2? click;

	public static void Frame(float deltaTime, Vector2? click = null)
	{
		Time.deltaTime = deltaTime;
		time += deltaTime;
		Player.click = click;
		foreach (MonoBehaviour b in behaviours.ToArray())
			if (!b.started)
			{
				b.started = true;
				Call(b, "Start");
			}
		foreach (MonoBehaviour b in behaviours.ToArray()) Call(b, "Update");
		foreach (MonoBehaviour b in behaviours.ToArray()) b.Resume();
		foreach (MonoBehaviour b in behaviours.ToArray())
		{
			GUIUtility.turn = "";
			Call(b, "OnGUI");
		}
		foreach (Object o in doomed.ToArray()) Object.DestroyImmediate(o);
		doomed.Clear();
	}

	static void Call(MonoBehaviour b, string name)
	{
		// Only non-public instance methods are found here, so a public Start, Update or OnGUI is
		// never called, unlike in Unity.
		if (behaviours.Contains(b))
			b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(b, null);
	}
}
