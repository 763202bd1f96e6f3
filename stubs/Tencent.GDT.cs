// Stand-in for the Tencent GDT ad SDK: the interstitial listener that AdHelper implements, and its error.
namespace Tencent.GDT
{
	public interface IUnifiedInterstitialAdListener
	{
		void OnAdClicked();
		void OnAdClosed();
		void OnAdExposured();
		void OnAdLeaveApp();
		void OnAdLoaded();
		void OnAdShown();
		void OnError(AdError error);
		void OnVideoCached();
		void OnVideoCompleted();
		void OnVideoDetailPageClosed();
		void OnVideoDetailPageShown();
		void OnVideoError();
		void OnVideoInit();
		void OnVideoLoading();
		void OnVideoPaused();
		void OnVideoStarted();
	}

	public class AdError
	{
		private readonly int code;
		private readonly string message;

		public AdError(int code, string message)
		{
			this.code = code;
			this.message = message;
		}

		public override string ToString()
		{
			return "AdError " + code + ": " + message;
		}
	}
}
