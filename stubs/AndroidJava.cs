// Stand-in for Unity's Java bridge: a Java class name is the C# class of the same full name in this
// assembly, and a method is found by its name and argument count.
using System;
using System.Linq;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		private readonly Type type;
		private readonly object instance;

		public AndroidJavaObject(string className, params object[] args)
		{
			type = Type.GetType(className);
			instance = Activator.CreateInstance(type, Unwrap(args));
		}

		protected AndroidJavaObject(Type type, object instance)
		{
			this.type = type;
			this.instance = instance;
		}

		public void Call(string methodName, params object[] args)
		{
			Invoke(instance, methodName, args);
		}

		public T Call<T>(string methodName, params object[] args)
		{
			return Wrap<T>(Invoke(instance, methodName, args));
		}

		public void CallStatic(string methodName, params object[] args)
		{
			Invoke(null, methodName, args);
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			return Wrap<T>(Invoke(null, methodName, args));
		}

		public T GetStatic<T>(string fieldName)
		{
			return Wrap<T>(type.GetField(fieldName).GetValue(null));
		}

		public void SetStatic<T>(string fieldName, T val)
		{
			type.GetField(fieldName).SetValue(null, val);
		}

		public void Dispose()
		{
		}

		private object Invoke(object target, string methodName, object[] args)
		{
			return type.GetMethods().First(m => m.Name == methodName && m.GetParameters().Length == args.Length).Invoke(target, Unwrap(args));
		}

		// An AndroidJavaObject goes over to Java as the object that it holds.
		private static object[] Unwrap(object[] args)
		{
			return args.Select(a => a is AndroidJavaObject o ? o.instance : a).ToArray();
		}

		private static T Wrap<T>(object value)
		{
			if (typeof(T) == typeof(AndroidJavaObject))
			{
				return (T)(object)new AndroidJavaObject(value.GetType(), value);
			}
			return (T)value;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(Type.GetType(className), null)
		{
		}
	}
}
