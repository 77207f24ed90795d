/*
 * Rewarded video network enum and the contract to check readiness, cache and show with a bool
 * callback.
 */
using System;

public enum RewardedVideoNetwork
{
    Admob,
	NULL
}

namespace TalroDor.Ads
{
    public interface IRewardedVideo : IIBase
    {
        bool IsReadyRewardedVideo();
        void CacheRewardedVideo();
        void ShowRewardedVideo(Action<bool> success);
    }
}
