/*
 * Bridges Unity and ad calls on the Android activity. ReadyAD and LoadAD fetch the current
 * UnityPlayer activity and call its readyAD or loadAD Java method. The lowercase on* methods
 * re-raise a callback as the matching UnityEvent assigned in the inspector.
 */
using UnityEngine;
using UnityEngine.Events;

public class ADManager : MonoBehaviour
{
 	public UnityEvent	OnRewarded; 	
	public UnityEvent	OnLoadFail;		
	public UnityEvent	OnLoaded;
	public UnityEvent	OnShown;	
	public UnityEvent	OnClosed;   
	public UnityEvent	OnClick;	
	public void ReadyAD()
	{
		// The activity reference is disposed right after the one call, so each call looks it up
		// again.
		using (AndroidJavaObject activity = GetCurrentActivity())
		{
			activity.Call("readyAD");
		}
	}
		
	public void LoadAD()
	{
		using (AndroidJavaObject activity = GetCurrentActivity())
		{
			activity.Call("loadAD");
		}
	}
	
	public void onRewarded()
	{
		// The null check skips an event field that was never assigned.
		if (OnRewarded != null) 
		{
			OnRewarded.Invoke();
		}
	}

	public void onLoadFail()
	{
		if (OnLoadFail != null) 
		{
			OnLoadFail.Invoke();
		}
	}

	public void onLoaded()
	{
		if (OnLoaded != null) 
		{
			OnLoaded.Invoke();
		}
	}

	public void onShown()
	{
		if (OnShown != null) 
		{
			OnShown.Invoke();
		}
	}
	public void onClosed()
	{
		if (OnClosed != null) 
		{
			OnClosed.Invoke();
		}
	}

	public void onClick()
	{
		if (OnClick != null) 
		{
			OnClick.Invoke();
		}
	}
	/// <summary>
	/// A new UnityPlayer class handle is built and released on every call; nothing is cached.
	/// </summary>
	private AndroidJavaObject GetCurrentActivity() {
		using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			return unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		}
	}
}
