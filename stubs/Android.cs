// Stand-in for the Android side behind the Java bridge, under the Java names that the scripts use.
// The analytics server and the ad network are not rebuilt: each call logs its name and arguments,
// which is what they would receive.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

namespace android.app
{
	public class Application
	{
	}

	public class Activity
	{
		private readonly Application application = new Application();

		public Application getApplicationContext()
		{
			return application;
		}

		public void readyAD()
		{
			Debug.Log("readyAD()");
		}

		public void loadAD()
		{
			Debug.Log("loadAD()");
		}
	}
}

namespace com.unity3d.player
{
	public static class UnityPlayer
	{
		public static android.app.Activity currentActivity = new android.app.Activity();
	}
}

namespace com.tendcloud.tenddata
{
	public static class dz
	{
		public static int a;
	}
}

namespace com.bibi.analytics
{
	public static class BBGameAgent
	{
		private static readonly string oaid = Guid.NewGuid().ToString();

		private static void Log(string methodName, params object[] args)
		{
			Debug.Log(methodName + "(" + string.Join(", ", args) + ")");
		}

		public static void init(object context, string channel, string appKey, string appSecret)
		{
			Log("init", context, channel, appKey, appSecret);
		}

		public static void init(object context, string appId, string channelId)
		{
			Log("init", context, appId, channelId);
		}

		public static void onResume(object context)
		{
			Log("onResume", context);
		}

		public static void onPause(object context)
		{
			Log("onPause", context);
		}

		public static string getDeviceId(object context)
		{
			Log("getDeviceId", context);
			return Environment.MachineName;
		}

		public static string getOAID(object context)
		{
			Log("getOAID", context);
			return oaid;
		}

		public static void setRole(string role)
		{
			Log("setRole", role);
		}

		public static void onProfileSignIn(string accountId)
		{
			Log("onProfileSignIn", accountId);
		}

		public static void onProfileSignOff()
		{
			Log("onProfileSignOff");
		}

		public static void pay(double money, double coin, int source)
		{
			Log("pay", money, coin, source);
		}
	}
}

namespace com.example.mylibrary
{
	public class LibMain
	{
		// The device counts as rooted when an su binary stands in one of the PATH directories.
		public bool isSuEnable()
		{
			return (Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator).Any(d => File.Exists(Path.Combine(d, "su")));
		}
	}
}
