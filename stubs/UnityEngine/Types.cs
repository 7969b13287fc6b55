// Stand-in for the Unity engine's value types and static services (vectors, colours, maths,
// time, input, screen, application, scene loading). Plain state with the engine's rules.
using System;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z = 0f) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 one => new Vector3(1, 1, 1);
		public static Vector3 up => new Vector3(0, 1, 0);
		public float magnitude => Mathf.Sqrt(x * x + y * y + z * z);
		public Vector3 normalized => magnitude > 0 ? this / magnitude : zero;
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
		public static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * t;
		public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
		public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
	}

	// Holds Euler angles; that is all the game's scripts ask of a rotation.
	public struct Quaternion
	{
		internal Vector3 euler;
		public static Quaternion Euler(Vector3 e) => new Quaternion { euler = e };
		/// <summary>
		/// Each stored angle only wraps into 0 to 360; Unity converts through a real rotation and
		/// can report a different but equal set of angles.
		/// </summary>
		public Vector3 eulerAngles => new Vector3(Mathf.Repeat(euler.x, 360f), Mathf.Repeat(euler.y, 360f), Mathf.Repeat(euler.z, 360f));
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white => new Color(1, 1, 1, 1);
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class Mathf
	{
		public const float PI = (float)Math.PI, Deg2Rad = PI / 180f, Rad2Deg = 180f / PI;
		public static float Sqrt(float f) => (float)Math.Sqrt(f);
		public static float Sin(float f) => (float)Math.Sin(f);
		public static float Cos(float f) => (float)Math.Cos(f);
		public static float Atan2(float y, float x) => (float)Math.Atan2(y, x);
		public static float Abs(float f) => Math.Abs(f);
		public static float Min(float a, float b) => Math.Min(a, b);
		public static float Repeat(float t, float length) => t - (float)Math.Floor(t / length) * length;
		public static float DeltaAngle(float current, float target)
		{
			float d = Repeat(target - current, 360f);
			return d > 180f ? d - 360f : d;
		}
	}

	public static class Random
	{
		internal static System.Random rng = new System.Random();
		public static int Range(int min, int max) => rng.Next(min, max);
		public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
	}

	public static class Time
	{
		/// <summary>
		/// Every frame lasts exactly a thirtieth of a second; in Unity deltaTime varies from frame
		/// to frame.
		/// </summary>
		public const float deltaTime = 1f / 30f;
		public static float time { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public enum ScreenOrientation { Portrait, LandscapeLeft, LandscapeRight, Landscape = LandscapeLeft }
	public enum KeyCode { None, Escape }
	public enum Space { World, Self }
	public enum TextureFormat { RGB24 = 3, RGBA32 = 4 }

	public static class Screen
	{
		public static ScreenOrientation orientation;
		public static bool fullScreen = true;
		public static int width = 1200, height = 800;
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Input
	{
		internal static KeyCode held;
		public static Vector3 mousePosition;
		public static bool GetKey(KeyCode key) => held == key && key != KeyCode.None;
	}

	public static class Application
	{
		static string dataPath;
		public static string persistentDataPath
		{
			// Unity's persistentDataPath is read-only; here a setter can redirect it, and the
			// default folder sits under the user's local application data.
			get => dataPath ??= Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "KidsSpa");
			set => dataPath = value;
		}
		public static void LoadLevel(int index) => Host.pendingScene = Host.scenes[index].name;
		public static void LoadLevel(string name) => Host.pendingScene = name;
		public static void Quit() { Console.WriteLine("quit"); Host.quit = true; }
		/// <summary>
		/// Only prints the address; Unity opens it.
		/// </summary>
		public static void OpenURL(string url) => Console.WriteLine("open " + url);
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(int index) => Application.LoadLevel(index);
		public static void LoadScene(string name) => Application.LoadLevel(name);
	}
}

namespace UnityEngine.iOS
{
	// The game's scripts import this namespace; nothing of it is called on the Android build.
	internal static class Device { }
}
