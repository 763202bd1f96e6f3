// Stand-in for the Unity engine: only the members that the scripts call, so that they build and run
// on the .NET SDK. The platform is Android, as on the device; a test may set an editor.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class MonoBehaviour
	{
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public enum RuntimePlatform
	{
		Android,
		OSXEditor,
		WindowsEditor
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.Android;
	}

	public struct Color
	{
		public float r, g, b, a;
		public static readonly Color red = new Color { r = 1, a = 1 };
	}

	public class RuntimeInitializeOnLoadMethodAttribute : Attribute
	{
	}

	public class GameObject
	{
		private static readonly List<GameObject> objects = new List<GameObject>();
		private readonly List<object> components = new List<object>();
		public string name;

		public GameObject(string name)
		{
			this.name = name;
			objects.Add(this);
		}

		public static GameObject Find(string name)
		{
			return objects.LastOrDefault(o => o.name == name);
		}

		public T AddComponent<T>() where T : new()
		{
			T component = new T();
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		private UnityAction listeners;

		public void AddListener(UnityAction call)
		{
			listeners += call;
		}

		public void Invoke()
		{
			listeners?.Invoke();
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text;
		public Color color;
	}
}
