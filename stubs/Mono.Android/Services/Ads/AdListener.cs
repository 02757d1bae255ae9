// Stand-in for Android.Gms.Ads.AdListener: plain service stand-in, no real ads are shown.
namespace Android.Gms.Ads
{
    public abstract class AdListener : Java.Lang.Object
    {
        public virtual void OnAdLoaded()
        {
        }

        public virtual void OnAdFailedToLoad(int errorCode)
        {
        }

        public virtual void OnAdOpened()
        {
        }

        public virtual void OnAdClosed()
        {
        }

        public virtual void OnAdLeftApplication()
        {
        }
    }
}
