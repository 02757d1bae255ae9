// Stand-in for Android.Gms.Ads.MobileAds: plain service stand-in, no real ads are shown.
using Android.Content;

namespace Android.Gms.Ads
{
    public static class MobileAds
    {
        public static void Initialize(Context context, string applicationCode)
        {
            Android.Util.Log.Info("Ads", "MobileAds: приложение " + context.PackageName + ", код " + applicationCode);
        }
    }
}
