/*
 * Wraps static Java methods of an analytics agent class, keeping the Java class handles in static
 * fields. Every public method does nothing in the macOS and Windows editors. GetDeviceId and
 * GetOAID fetch their string once and keep it. The agent handle is created lazily by init,
 * SessionStarted, GetDeviceId or GetOAID. setRole, the profile calls and pay are skipped while it
 * is null. SessionStoped clears both handles, so those calls stay skipped until one of the
 * creating methods runs again.
 */
using UnityEngine;

public static class BBDataPlugin 
{
	private static readonly string APP_ANALYTICS_CLASS = "com.bibi.analytics.BBGameAgent";
	private static AndroidJavaClass appAnalyticsClass;
	private static AndroidJavaClass unityPlayerClass;

	private static AndroidJavaObject GetCurrentActivity()
	{
        // Only the class handle is kept; currentActivity is read anew on every call.
        if (null == unityPlayerClass)
        {
            unityPlayerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        }
		return unityPlayerClass.GetStatic<AndroidJavaObject>("currentActivity");
	}

	private static string deviceId = null;

	public static string GetDeviceId()
	{
		// In the editors deviceId is never set, so the result is always null there. If Java
		// returns null, the next call asks again.
		if(deviceId == null && Application.platform != RuntimePlatform.OSXEditor && Application.platform != RuntimePlatform.WindowsEditor)
		{
			if(appAnalyticsClass == null)
			appAnalyticsClass = new AndroidJavaClass( APP_ANALYTICS_CLASS );
			deviceId = appAnalyticsClass.CallStatic<string>("getDeviceId", GetCurrentActivity());
		}
		return deviceId;
	}

	private static string oaid = null;

	public static string GetOAID()
	{
		// Uses the same fetch-once caching as GetDeviceId.
		if(oaid == null && Application.platform != RuntimePlatform.OSXEditor && Application.platform != RuntimePlatform.WindowsEditor)
		{
			if(appAnalyticsClass == null)
			appAnalyticsClass = new AndroidJavaClass( APP_ANALYTICS_CLASS );
			oaid = appAnalyticsClass.CallStatic<string>("getOAID", GetCurrentActivity());
		}
		return oaid;
	}

	public static void init(string channel, string appKey, string appSecret)
	{
		if (Application.platform != RuntimePlatform.OSXEditor && Application.platform != RuntimePlatform.WindowsEditor)
		{
			if(appAnalyticsClass == null)
			appAnalyticsClass = new AndroidJavaClass( APP_ANALYTICS_CLASS );
			// This init passes the application context, unlike SessionStarted, which passes the
			// activity itself.
			AndroidJavaObject context = GetCurrentActivity().Call<AndroidJavaObject>("getApplicationContext");
			appAnalyticsClass.CallStatic("init", context, channel, appKey, appSecret);
			Debug.Log("BBDataPlugin App Analytics Unity SDK init.");
		}
	}

	public static void SessionStarted(string appId, string channelId)
	{
		if (Application.platform != RuntimePlatform.OSXEditor && Application.platform != RuntimePlatform.WindowsEditor)
		{
			Debug.Log("BBDataPlugin App Analytics Unity SDK.");
            // Sets the static int field "a" of that class to 2 before the agent is started. The
            // class handle is disposed at once.
            using (AndroidJavaClass cls = new AndroidJavaClass("com.tendcloud.tenddata.dz"))
			{
				cls.SetStatic<int>("a", 2);
			}

			if(appAnalyticsClass == null)
			appAnalyticsClass = new AndroidJavaClass( APP_ANALYTICS_CLASS );

			AndroidJavaObject context = GetCurrentActivity();
			// Calls the three-argument init with appId and channelId, then onResume with the same
			// activity.
			appAnalyticsClass.CallStatic("init", context, appId, channelId);
			appAnalyticsClass.CallStatic("onResume", context);
		}
	}

	public static void SessionStoped()
	{
		if (Application.platform != RuntimePlatform.OSXEditor && Application.platform != RuntimePlatform.WindowsEditor && appAnalyticsClass != null)
		{
			appAnalyticsClass.CallStatic("onPause", GetCurrentActivity());
			// Nulling both handles turns the guarded calls into no-ops until a handle is created
			// again.
			appAnalyticsClass = null;
			unityPlayerClass = null;
		}
	}

	public static void setRole(string role)
	{
		if (Application.platform != RuntimePlatform.OSXEditor && Application.platform != RuntimePlatform.WindowsEditor && appAnalyticsClass != null)
		{
			appAnalyticsClass.CallStatic("setRole", new object[] {role});
		}
	}

	public static void onProfileSignOff()
	{
		if (Application.platform != RuntimePlatform.OSXEditor && Application.platform != RuntimePlatform.WindowsEditor && appAnalyticsClass != null)
		{
			appAnalyticsClass.CallStatic("onProfileSignOff");
		}
	}

	public static void onProfileSignIn(string accountId)
	{
		if (Application.platform != RuntimePlatform.OSXEditor && Application.platform != RuntimePlatform.WindowsEditor && appAnalyticsClass != null)
		{
			appAnalyticsClass.CallStatic("onProfileSignIn", new object[] {accountId});
			Debug.Log("onProfileSignIn. " + accountId);
		}
	}

	public static void pay(double money, double coin, int source)
	{
		if (Application.platform != RuntimePlatform.OSXEditor && Application.platform != RuntimePlatform.WindowsEditor && appAnalyticsClass != null)
		{
			// The JNI signature is built from the boxed argument types: double, double, int.
			appAnalyticsClass.CallStatic("pay", new object[] {money, coin, source});
			Debug.Log("pay. " + money);
		}
	}

}
