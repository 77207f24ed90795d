using UnityEngine;

public enum VideoNetwork
{
	NULL
}

namespace TalroDor.Ads
{
	/// <summary>
	/// @summary
	/// Implement this interface for each new full screen plugin
	/// </summary>
	public interface IVideoAds : IIBase
	{
		/// <summary>
		/// Unlike the others, ShowVideoAds takes no callback. Opening and closing are reported
		/// through the Notify calls.
		/// </summary>
		bool IsReadyVideoAds();
		void CacheVideoAds();
		void ShowVideoAds();
		void NotifyVideoInterstitialOpened();
		void NotifyVideoInterstitialClosed();
	}
}
