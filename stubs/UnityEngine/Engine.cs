// Stand-in for the Unity engine (UnityEngine): application, time, screen, input, PlayerPrefs, Random, Resources, Debug.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public enum QueueMode { CompleteOthers, PlayNow }

	public static class Application
	{
		public static string loadedLevelName
		{
			get { return Host.level; }
		}

		public static RuntimePlatform platform
		{
			get { return Host.Platform; }
		}

		// The level is loaded at the end of the frame: the scene's objects are destroyed and the host's hook builds the new one.
		public static void LoadLevel(string name)
		{
			Host.RequestLoad(name);
		}

		public static AsyncOperation LoadLevelAsync(string name)
		{
			return Host.RequestLoad(name);
		}

		public static void OpenURL(string url)
		{
			// Only records the URL in Host.OpenedUrls; Unity opens it in the device's browser.
			Host.OpenedUrls.Add(url);
		}

		public static void Quit()
		{
			// Only sets Host.QuitCalled; Unity closes the player.
			Host.QuitCalled = true;
		}
	}

	public static class Time
	{
		public static float deltaTime
		{
			get { return Host.FrameTime * Host.timeScale; }
		}

		public static float time
		{
			get { return Host.time; }
		}

		public static float timeScale
		{
			get { return Host.timeScale; }
			set { Host.timeScale = value; }
		}
	}

	public static class Screen
	{
		public static ScreenOrientation orientation = ScreenOrientation.LandscapeLeft;

		public static int width
		{
			get { return Host.ScreenWidth; }
		}

		public static int height
		{
			get { return Host.ScreenHeight; }
		}
	}

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static int touchCount
		{
			get { return Host.touches.Count; }
		}

		public static Touch[] touches
		{
			get { return Host.touches.ToArray(); }
		}

		public static Touch GetTouch(int index)
		{
			return Host.touches[index];
		}

		public static Vector3 mousePosition
		{
			get { return Host.mousePosition; }
		}

		public static bool GetMouseButton(int button)
		{
			return Host.mouseDown.Contains(button);
		}

		public static bool GetMouseButtonUp(int button)
		{
			return Host.mouseUp.Contains(button);
		}

		public static bool GetKey(string name)
		{
			return Host.keys.Contains(name) || (name.StartsWith("mouse ") && GetMouseButton(name[6] - '0'));
		}

		public static bool GetButton(string name)
		{
			return Host.keys.Contains(name);
		}

		public static float GetAxis(string name)
		{
			float v;
			// A name with no value set gives 0; Unity throws for an axis not defined in the input
			// settings.
			return Host.axes.TryGetValue(name, out v) ? v : 0f;
		}
	}

	public static class PlayerPrefs
	{
		public static bool HasKey(string key)
		{
			return Host.prefs.ContainsKey(key);
		}

		public static int GetInt(string key)
		{
			object v;
			return Host.prefs.TryGetValue(key, out v) && v is int ? (int)v : 0;
		}

		public static float GetFloat(string key)
		{
			object v;
			return Host.prefs.TryGetValue(key, out v) && v is float ? (float)v : 0f;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			object v;
			return Host.prefs.TryGetValue(key, out v) && v is string ? (string)v : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Host.prefs[key] = value;
		}

		public static void SetFloat(string key, float value)
		{
			Host.prefs[key] = value;
		}

		public static void SetString(string key, string value)
		{
			Host.prefs[key] = value;
		}
	}

	public static class Random
	{
		public static float Range(float min, float max)
		{
			return min + (max - min) * Host.Random();
		}

		// The maximum is exclusive, as in Unity (min when max <= min).
		public static int Range(int min, int max)
		{
			return max <= min ? min : Host.random.Next(min, max);
		}
	}

	public static class Resources
	{
		// A registered asset, else a blank placeholder of the asked type named after the path's last part.
		public static Object Load(string path, Type type)
		{
			Object o;
			// Unity returns null for a path with no asset; here the placeholder is cached in
			// Host.assets, so later loads of that path return the same object.
			if (!Host.assets.TryGetValue(path, out o) || (!type.IsInstanceOfType(o) && !(o is GameObject && typeof(Component).IsAssignableFrom(type))))
			{
				string name = path.Substring(path.LastIndexOf('/') + 1);
				if (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
				{
					GameObject go = new GameObject(name);
					if (type != typeof(Transform) && typeof(Component).IsAssignableFrom(type))
						go.AddComponent(type);
					o = Host.Asset(null, go);
				}
				else
				{
					o = (Object)Activator.CreateInstance(type == typeof(Texture) ? typeof(Texture2D) : type, true);
					o.name = name;
				}
				Host.assets[path] = o;
			}
			if (o is GameObject && typeof(Component).IsAssignableFrom(type))
				return ((GameObject)o).GetComponent(type);
			return o;
		}

		public static Object Load(string path)
		{
			return Load(path, typeof(Object));
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			if (Host.Log.Count > 1000)
				Host.Log.RemoveAt(0);
			// Messages go only to Host.Log, dropping the oldest past 1000; Unity writes them to
			// the console and log file.
			Host.Log.Add(message == null ? "Null" : message.ToString());
		}
	}
}
