// Stand-in for the Unity engine: its application, input, time, log and cursor, only what the game and the example call.
using System;

namespace UnityEngine
{
	public static class Application
	{
		// Set by the host to the folder that plays the part of Unity's Assets folder.
		public static string dataPath;

		// There is no browser here: the URL is printed.
		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}
	}

	public enum KeyCode
	{
		LeftControl,
		RightControl,
		S,
		R,
		W
	}

	// The keys held and pressed in the current frame, as the player sets them.
	public static class Input
	{
		internal static KeyCode[] held = new KeyCode[0];

		internal static KeyCode[] pressed = new KeyCode[0];

		public static bool GetKey(KeyCode key)
		{
			return Array.IndexOf(Input.held, key) >= 0;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return Array.IndexOf(Input.pressed, key) >= 0;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public enum CursorMode
	{
		Auto
	}

	public static class Cursor
	{
		// The cursor last set, kept for the host to show.
		public static Texture2D current { get; private set; }

		public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode)
		{
			Cursor.current = texture;
		}
	}
}
