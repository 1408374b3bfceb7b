// Stand-in for the Unity engine: only the members that the scripts call. It draws nothing; it keeps
// what the scripts asked of it for the host (example/) and the tests to read, and lets the host set
// what Unity would: the screen size, the frame's deltaTime and the key that went down this frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public class MonoBehaviour
	{
	}

	public class Texture
	{
		public string name;

		public Texture(string strName)
		{
			name = strName;
		}
	}

	public record struct Rect(float x, float y, float width, float height);

	public static class GUI
	{
		public static List<(Texture tex, Rect rect)> lstDrawn = new List<(Texture tex, Rect rect)>();

		public static void DrawTexture(Rect position, Texture image)
		{
			lstDrawn.Add((image, position));
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
		public static int sleepTimeout;
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Application
	{
		public static int? intLevelLoaded;
		public static bool blnQuitAsked;

		/// <summary>
		/// Unity would switch scenes here; this stub only records the index.
		/// </summary>
		public static void LoadLevel(int index)
		{
			intLevelLoaded = index;
		}

		public static void Quit()
		{
			blnQuitAsked = true;
		}
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27
	}

	public static class Input
	{
		public static KeyCode keyDownThisFrame;

		public static bool GetKeyDown(KeyCode key)
		{
			return key == keyDownThisFrame;
		}
	}
}
