// Stand-in for the Unity engine (UnityEngine), which no registry serves and which is not rebuilt:
// only the members that the scripts in src/ call, plus the few that example/ and tests/ use to play
// the engine's part (the scene's objects, the time and the phone's acceleration).
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public override string ToString()
		{
			return this.name;
		}
	}

	public class GameObject : Object
	{
		// The objects of the current scene; a fresh scene clears it.
		public static List<GameObject> scene = new List<GameObject>();

		public bool active = true;

		public List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			this.AddComponent<Transform>();
			GameObject.scene.Add(this);
		}

		public Transform transform
		{
			get { return (Transform)this.components[0]; }
		}

		public void SetActive(bool value)
		{
			// Only the flag changes here; Unity also runs OnEnable or OnDisable on the object's
			// scripts.
			this.active = value;
		}

		public Component GetComponent(Type type)
		{
			return this.components.Find(type.IsInstanceOfType);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			this.components.Add(component);
			return component;
		}

		public static GameObject Find(string name)
		{
			return GameObject.scene.Find(o => o.active && o.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public override string name
		{
			get { return this.gameObject.name; }
		}

		public Transform transform
		{
			get { return this.gameObject.transform; }
		}

		public Component GetComponent(Type type)
		{
			return this.gameObject.GetComponent(type);
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public enum Space
	{
		World,
		Self
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Vector3 localEulerAngles;

		// With no parent objects here, both spaces turn the object's own angles.
		public void Rotate(float x, float y, float z, Space relativeTo)
		{
			this.localEulerAngles = new Vector3(Transform.Wrap(this.localEulerAngles.x + x), Transform.Wrap(this.localEulerAngles.y + y), Transform.Wrap(this.localEulerAngles.z + z));
		}

		public void Rotate(Vector3 angles, Space relativeTo)
		{
			this.Rotate(angles.x, angles.y, angles.z, relativeTo);
		}

		private static float Wrap(float angle)
		{
			return ((angle % 360) + 360) % 360;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;

		/// <summary>
		/// A plain field; in Unity, reading material gives the renderer its own copy of the shared
		/// material.
		/// </summary>
		public Material material;
	}

	public class Material : Object
	{
		public Shader shader;

		public override string ToString()
		{
			return this.name + (this.shader == null ? "" : " (shader " + this.shader.name + ")");
		}
	}

	public class Shader : Object
	{
		public static Shader Find(string name)
		{
			// Any name gives a new shader in this stub, unlike Unity, where a shader that is not
			// found gives null.
			return new Shader { name = name };
		}
	}

	public class Light : Component
	{
		public float intensity;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;

		public void Play()
		{
			// Prints the clip's name where Unity plays the sound.
			Console.WriteLine("sound: " + this.clip.name);
		}
	}

	public class Collider : Component
	{
	}

	public struct Vector2
	{
		public float x;

		public float y;

		public static Vector2 zero = new Vector2(0, 0);

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 operator *(Vector2 v, float d)
		{
			return new Vector2(v.x * d, v.y * d);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00})", this.x, this.y);
		}
	}

	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public static Vector3 zero = new Vector3(0, 0, 0);

		public static Vector3 up = new Vector3(0, 1, 0);

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator *(Vector3 v, float d)
		{
			return new Vector3(v.x * d, v.y * d, v.z * d);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", this.x, this.y, this.z);
		}
	}

	public static class Mathf
	{
		public static float Cos(float f)
		{
			return (float)Math.Cos(f);
		}

		public static float Clamp(float value, float min, float max)
		{
			return Math.Min(Math.Max(value, min), max);
		}

		// Gradient noise: each whole-numbered lattice point gets a fixed direction from a hash of
		// its coordinates, and the four around (x, y) are blended; the result lies between 0 and 1.
		public static float PerlinNoise(float x, float y)
		{
			int x0 = (int)Math.Floor(x);
			int y0 = (int)Math.Floor(y);
			float dx = x - x0;
			float dy = y - y0;
			float u = Mathf.Fade(dx);
			float v = Mathf.Fade(dy);
			float bottom = Mathf.Lerp(Mathf.Gradient(x0, y0, dx, dy), Mathf.Gradient(x0 + 1, y0, dx - 1, dy), u);
			float top = Mathf.Lerp(Mathf.Gradient(x0, y0 + 1, dx, dy - 1), Mathf.Gradient(x0 + 1, y0 + 1, dx - 1, dy - 1), u);
			return (Mathf.Lerp(bottom, top, v) + 1) / 2;
		}

		private static float Gradient(int ix, int iy, float dx, float dy)
		{
			uint h = unchecked((uint)(ix * 374761393 + iy * 668265263));
			h = unchecked((h ^ (h >> 13)) * 1274126177);
			double angle = (h >> 16) / 65536.0 * 2 * Math.PI;
			return (float)(Math.Cos(angle) * dx + Math.Sin(angle) * dy);
		}

		private static float Fade(float t)
		{
			return t * t * t * (t * (t * 6 - 15) + 10);
		}

		private static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * t;
		}
	}

	public static class Time
	{
		public static float time;

		public static float deltaTime;
	}

	public static class Input
	{
		public static Vector3 acceleration;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	// Kept in memory only, for the life of the program.
	public static class PlayerPrefs
	{
		private static Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			return PlayerPrefs.values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			PlayerPrefs.values[key] = value;
		}

		public static void DeleteAll()
		{
			PlayerPrefs.values.Clear();
		}
	}

	public static class Application
	{
		public static void Quit()
		{
			// Prints instead of closing the player as Unity does.
			Console.WriteLine("Application.Quit: the game asks the engine to quit");
		}
	}
}
