// Stand-in for the Unity engine's services (namespace UnityEngine): time, random numbers, logging,
// scene loads, resources, WWW, PlayerPrefs, input, vectors, physics bodies, audio and text meshes.
// Members the game calls only; nothing is drawn and no sound device is used.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float time;
		public static float deltaTime;
		public static float timeScale = 1f;
	}

	public static class Random
	{
		static System.Random gRandom = new System.Random();
		public static int seed { set { gRandom = new System.Random(value); } }
		public static int Range(int min, int max) { return max <= min ? min : gRandom.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)gRandom.NextDouble() * (max - min); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Application
	{
		static string gPersistentDataPath = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH") ?? "device";
		public static string dataPath = AppContext.BaseDirectory.TrimEnd('/');
		public static string loadedLevelName = string.Empty;

		// The device folder: a setting (PERSISTENT_DATA_PATH), so a run or a test can use its own.
		public static string persistentDataPath
		{
			get { Directory.CreateDirectory(gPersistentDataPath); return gPersistentDataPath; }
			set { gPersistentDataPath = value; }
		}

		public static void LoadLevel(string name) { Engine.LoadLevel(name); }
		public static AsyncOperation LoadLevelAsync(string name) { return Engine.LoadLevelAsync(name); }
	}

	public static class Resources
	{
		// The host: builds the prefab a path names.
		public static Func<string, Object> gProvider;
		public static Object Load(string path) { return gProvider == null ? null : gProvider(path); }
	}

	public class AsyncOperation
	{
		public bool isDone;
	}

	public class WaitForSeconds
	{
		internal float gSeconds;
		public WaitForSeconds(float seconds) { gSeconds = seconds; }
	}

	// Reads file:PATH and jar:file://FOLDER!/FILE (the file FILE inside FOLDER).
	public class WWW
	{
		public byte[] bytes = new byte[0];
		public bool isDone = true;

		public WWW(string url)
		{
			string path = url.StartsWith("jar:file://") ? url.Substring(11).Replace("!/", "/") : url.StartsWith("file://") ? url.Substring(7) : url;
			try { bytes = File.ReadAllBytes(path); }
			catch (IOException e) { Debug.Log("WWW: " + e.Message); }
		}
	}

	// Kept in PlayerPrefs.txt in the device folder.
	public static class PlayerPrefs
	{
		static string gFile;
		static Dictionary<string, string> gPrefs;

		static Dictionary<string, string> Prefs()
		{
			string file = Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
			if (file != gFile)
			{
				gFile = file;
				gPrefs = new Dictionary<string, string>();
				if (File.Exists(file))
					foreach (string line in File.ReadAllLines(file)) gPrefs[line.Split('\t')[0]] = line.Split('\t')[1];
			}
			return gPrefs;
		}

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return (int)GetFloat(key, defaultValue); }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }

		public static float GetFloat(string key, float defaultValue)
		{
			string v;
			return Prefs().TryGetValue(key, out v) ? float.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Prefs()[key] = value.ToString(CultureInfo.InvariantCulture);
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> p in gPrefs) lines.Add(p.Key + "\t" + p.Value);
			File.WriteAllLines(gFile, lines);
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		internal static bool gMouseDown;
		public static bool GetMouseButtonDown(int button) { return button == 0 && gMouseDown; }
	}

	// Screen points are world points here.
	public class Camera : Behaviour
	{
		static Camera gMain = new Camera();
		public static Camera main { get { return gMain; } }
		public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y) : this(x, y, 0f) { }
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return a * d; }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	// A turn about z only (the game is 2D).
	public struct Quaternion
	{
		internal float gAngle;

		public static Quaternion identity { get { return new Quaternion(); } }
		public static Quaternion Euler(Vector3 euler) { return new Quaternion { gAngle = euler.z % 360f }; }

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			double a = q.gAngle * Math.PI / 180;
			return new Vector3((float)(v.x * Math.Cos(a) - v.y * Math.Sin(a)), (float)(v.x * Math.Sin(a) + v.y * Math.Cos(a)), v.z);
		}
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		public bool isKinematic;
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	// An axis-aligned box at the object's position plus center; overlaps raise OnTriggerEnter.
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class AudioClip : Object
	{
	}

	// Records what plays: there is no sound device here.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying;
		public List<string> played = new List<string>();

		public void PlayDelayed(float delay)
		{
			isPlaying = true;
			played.Add(clip == null ? "none" : clip.name);
			Debug.Log("[sound] " + played[played.Count - 1]);
		}

		public void Stop() { isPlaying = false; }
	}

	public class TextMesh : Component
	{
		public string text;
	}
}
