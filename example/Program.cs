// Does the scene's part: puts the script named SCRIPT on a GameObject, fills its fields, plays frames.
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Component script = new GameObject().AddComponent(typeof(Menu).Assembly.GetType(args[0], true));
		foreach (var field in script.GetType().GetFields())
			field.SetValue(script, field.FieldType == typeof(Light) ? new Light()
				: field.FieldType == typeof(GUIStyle) ? new GUIStyle()
				: field.FieldType == typeof(Texture2D) ? new Texture2D(64, 64)
				: new Rect(38, 620, 64, 64));
		int frames = args.Length > 1 ? int.Parse(args[1]) : 1;
		float seconds = args.Length > 2 ? float.Parse(args[2]) : 0.02f;
		for (int n = 1; n <= frames; n++)
		{
			System.Console.WriteLine("Frame " + n);
			Player.Frame(seconds, n == frames && args.Length > 4 ? new Vector2(float.Parse(args[3]), float.Parse(args[4])) : null);
		}
	}
}
