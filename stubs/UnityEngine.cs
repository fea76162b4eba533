// Stand-in for the Unity engine, which cannot be had here: only the members the scripts call, plus
// what the host's part needs. The devices (sound, full-screen movie, URL, level) print what they do.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x; this.y = y; this.z = z;
		}

		public override string ToString()
		{
			return string.Format("({0:0.0}, {1:0.0}, {2:0.0})", x, y, z);
		}
	}

	/// <summary>There is no parenting, so the local position is the position.</summary>
	public class Transform
	{
		public Vector3 position;
		public Vector3 localPosition { get { return position; } set { position = value; } }
	}

	public class GameObject : Object
	{
		public Transform transform = new Transform();
		public bool activeSelf { get; private set; } = true;
		private List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		/// <summary>Runs the new component's Awake, as the engine does.</summary>
		public Component AddComponent(Type type)
		{
			Component added = (Component)Activator.CreateInstance(type);
			added.gameObject = this;
			components.Add(added);
			added.Call("Awake");
			return added;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		/// <summary>Calls the method of that name on every component that has one.</summary>
		public void SendMessage(string methodName)
		{
			foreach (Component component in components.ToArray())
				component.Call(methodName);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		internal void Call(string methodName)
		{
			for (Type type = GetType(); type != null; type = type.BaseType)
			{
				MethodInfo method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (method != null)
				{
					method.Invoke(this, null);
					return;
				}
			}
		}
	}

	public class MonoBehaviour : Component
	{
		/// <summary>Runs the coroutine to its end at once; a WaitForSeconds waits that long.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			while (routine.MoveNext())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				if (wait != null)
					System.Threading.Thread.Sleep(TimeSpan.FromSeconds(wait.seconds));
			}
		}
	}

	public static class Mathf
	{
		public static int Clamp(int value, int min, int max)
		{
			return value < min ? min : value > max ? max : value;
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Texture : Object { }

	public class TextAsset : Object
	{
		public string text;
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("Sound: " + clip.name);
		}
	}

	public enum FullScreenMovieControlMode { CancelOnInput, Hidden }

	public static class Handheld
	{
		/// <summary>Returns when the movie is over, as on the devices.</summary>
		public static void PlayFullScreenMovie(string path, FullScreenMovieControlMode mode)
		{
			Console.WriteLine("Video: " + path + " (" + mode + ")");
		}
	}

	public static class Resources
	{
		/// <summary>Reads the file at that path, of any extension, under Resources/ beside the assemblies.</summary>
		public static Object Load(string path)
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
			string[] found = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(path) + ".*") : new string[0];
			if (found.Length == 0)
				return null;
			if (found[0].EndsWith(".txt"))
				return new TextAsset { name = path, text = File.ReadAllText(found[0]) };
			return new Texture { name = path };
		}
	}

	public static class Application
	{
		public static void OpenURL(string url)
		{
			Console.WriteLine("Open URL: " + url);
		}

		public static void LoadLevel(string levelName)
		{
			Console.WriteLine("Load level: " + levelName);
		}
	}
}
