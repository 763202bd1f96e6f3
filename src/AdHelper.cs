/*
 * Adapts the Tencent GDT interstitial ad listener to two Unity actions, one run when an ad loads
 * and one when its video completes; errors appear as a red floating tip, and the other callbacks
 * do nothing.
 */
using Tencent.GDT;
using UnityEngine;
using UnityEngine.Events;

public class AdHelper : IUnifiedInterstitialAdListener
{
    private UnityAction completeAction;
    private UnityAction loaded;

    /// <summary>
    /// Either action may be null, because both are invoked with null-conditional calls.
    /// </summary>
    public AdHelper(UnityAction loaded, UnityAction complete)
    {
        this.completeAction = complete;
        this.loaded = loaded;
    }

    public void OnAdClicked()
    {
    }

    public void OnAdClosed()
    {
    }

    public void OnAdExposured()
    {
    }

    public void OnAdLeaveApp()
    {
    }

    public void OnAdLoaded()
    {
        loaded?.Invoke();
    }

    public void OnAdShown()
    {
    }

    public void OnError(AdError error)
    {
        ExtentOfTips.Fly(error.ToString(), Color.red);
    }

    public void OnVideoCached()
    {
    }

    public void OnVideoCompleted()
    {
        // Only full playback runs completeAction, so closing the ad early runs nothing.
        completeAction?.Invoke();
    }

    public void OnVideoDetailPageClosed()
    {
    }

    public void OnVideoDetailPageShown()
    {
    }

    public void OnVideoError()
    {
    }

    public void OnVideoInit()
    {
    }

    public void OnVideoLoading()
    {
    }

    public void OnVideoPaused()
    {
    }

    public void OnVideoStarted()
    {
    }
}
