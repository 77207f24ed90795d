// Stand-ins, not the real libraries: empty placeholders so that the project's `using` lines and
// ad interfaces compile. Unity Ads, the Unity editor and Google's ad service are not rebuilt.
namespace UnityEngine.Advertisements
{
    public static class Advertisement { }
}

namespace UnityEditor
{
    public class Editor { }
}

namespace GoogleMobileAds.Api
{
    public class AdRequest { }

    public class AdFailedToLoadEventArgs : System.EventArgs { }

    public class CustomNativeEventArgs : System.EventArgs { }
}
