/// <summary>
/// Lists the banner networks and declares IBanner's show, hide and destroy calls.
/// </summary>
public enum BannerNetwork
{
    Admob,
	NULL
}

namespace TalroDor.Ads
{
    public interface IBanner : IIBase
    {
        void ShowBanner();
		void HideBanner();
		void DestroyBanner();

    }
}
