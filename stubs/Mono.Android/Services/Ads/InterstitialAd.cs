// Stand-in for Android.Gms.Ads.InterstitialAd: plain service stand-in, no real ads are shown.
using Android.Content;

namespace Android.Gms.Ads
{
    /// <summary>
    /// Loads are answered only through AdServer, so offline no answer comes: IsLoading stays true
    /// and every later LoadAd returns at once, where the real SDK reports a failed load. Show uses
    /// the ad up and reports opened after the current tap.
    /// </summary>
    public sealed class InterstitialAd : Java.Lang.Object
    {
        public InterstitialAd(Context context)
        {
        }

        public string AdUnitId { get; set; }
        public AdListener AdListener { get; set; }
        public bool IsLoaded { get; private set; }
        public bool IsLoading { get; private set; }

        public void LoadAd(AdRequest request)
        {
            if (IsLoading)
            {
                return;
            }
            IsLoading = AdServer.Request(AdUnitId, () =>
            {
                IsLoading = false;
                IsLoaded = true;
                if (AdListener != null) AdListener.OnAdLoaded();
            });
        }

        /// <summary>
        /// A loaded ad covers the screen once; it is used up by showing it.
        /// </summary>
        public void Show()
        {
            if (!IsLoaded)
            {
                Android.Util.Log.Warn("Ads", "Реклама " + AdUnitId + " ещё не загружена");
                return;
            }
            IsLoaded = false;
            Phone.Device.Current.ShowOverlay(new Screen(this));
            Phone.Device.Current.Post(() =>
            {
                if (AdListener != null) AdListener.OnAdOpened();
            });
        }

        private sealed class Screen : Phone.Overlay
        {
            private readonly InterstitialAd ad;

            public Screen(InterstitialAd ad)
            {
                this.ad = ad;
            }

            public override string Text
            {
                get { return "Реклама на весь экран (" + ad.AdUnitId + ")\n[back: закрыть, click ad: перейти к рекламодателю]"; }
            }

            public override bool Back()
            {
                Phone.Device.Current.CloseOverlay(this);
                if (ad.AdListener != null) ad.AdListener.OnAdClosed();
                return true;
            }

            public override bool Click(string id)
            {
                if (id != "ad")
                {
                    return false;
                }
                Phone.Device.Current.Event("Открыта страница рекламодателя (" + ad.AdUnitId + ")");
                if (ad.AdListener != null) ad.AdListener.OnAdLeftApplication();
                return true;
            }
        }
    }
}
