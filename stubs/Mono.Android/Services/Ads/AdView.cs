// Stand-in for Android.Gms.Ads.AdView: plain service stand-in, no real ads are shown; a loaded banner shows as a line in its container.
using Android.Content;
using Android.Views;

namespace Android.Gms.Ads
{
    public sealed class AdView : ViewGroup
    {
        // The banner's state stays on its view, so a fresh wrapper of the same view sees it too.
        private const string SizeKey = "ad.size";
        private const string UnitKey = "ad.unit";
        private const string ListenerKey = "ad.listener";
        private const string LoadingKey = "ad.loading";
        private const string LoadedKey = "ad.loaded";
        private const string DestroyedKey = "ad.destroyed";

        public AdView(Context context) : base(context)
        {
        }

        public AdSize AdSize
        {
            get { return Get<AdSize>(SizeKey); }
            set { Put(SizeKey, value); }
        }

        public string AdUnitId
        {
            get { return Get<string>(UnitKey); }
            set { Put(UnitKey, value); }
        }

        public AdListener AdListener
        {
            get { return Get<AdListener>(ListenerKey); }
            set { Put(ListenerKey, value); }
        }

        public bool IsLoading
        {
            get { return Get<bool>(LoadingKey); }
        }

        public void LoadAd(AdRequest request)
        {
            if (Get<bool>(DestroyedKey))
            {
                return;
            }
            ViewNode n = Peer;
            bool sent = AdServer.Request(AdUnitId, () =>
            {
                if (n.Bag.ContainsKey(DestroyedKey))
                {
                    return;
                }
                n.Bag[LoadingKey] = false;
                n.Bag[LoadedKey] = true;
                object listener;
                if (n.Bag.TryGetValue(ListenerKey, out listener) && listener != null)
                {
                    ((AdListener)listener).OnAdLoaded();
                }
            });
            Put(LoadingKey, sent);
        }

        // The stand-in banner never refreshes, so there is no timer to pause or resume.
        public void Pause()
        {
        }

        public void Resume()
        {
        }

        public void Destroy()
        {
            Put(DestroyedKey, true);
            Put(LoadingKey, false);
            Put(LoadedKey, false);
        }

        public override string ScreenText
        {
            get { return Get<bool>(LoadedKey) ? "Реклама: баннер " + AdUnitId : null; }
        }
    }
}
