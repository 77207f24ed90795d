/*
 * Interstitial network enum plus the plugin contract, which keeps separate readiness, caching and
 * showing calls for regular and startup interstitials, along with open and close notifications.
 */
using System;
using UnityEngine;

public enum InterstitialNetwork
{
    Admob,
	NULL
}

namespace TalroDor.Ads
{
    /// <summary>
    /// @summary
    /// Implement this interface for each new interstitial plugin
    /// </summary>
    public interface IInterstitial : IIBase
    {
        bool IsReadyInterstitial();
        bool IsReadyInterstitialStartup();
        void CacheInterstitial();
        void CacheInterstitialStartup();
        /// <summary>
        /// Show calls take a bool callback instead of returning a value.
        /// </summary>
        void ShowInterstitial(Action<bool> succes);
        void ShowInterstitialStartup(Action<bool> succes);
        void NotifyInterstitialOpened();
        void NotifyInterstitialClosed();
    }
}
