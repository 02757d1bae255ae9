// Stand-in for Android.Gms.Ads.Rewarded (RewardedAd, its callbacks, IRewardItem): plain service stand-in, no real ads are shown.
using Android.App;
using Android.Content;

namespace Android.Gms.Ads.Rewarded
{
    /// <summary>
    /// Loads are answered through AdServer with a fixed reward of 3. Offline no answer comes and
    /// OnRewardedAdFailedToLoad is never called, unlike the real SDK. Show posts AdReused or
    /// NotReady failures, and otherwise covers the screen once. Back always pays the reward and
    /// then reports closed. A click on the ad only logs an event and reports no callback.
    /// </summary>
    public interface IRewardItem
    {
        int Amount { get; }
    }

    public abstract class RewardedAdLoadCallback : Java.Lang.Object
    {
        public virtual void OnRewardedAdLoaded()
        {
        }

        public virtual void OnRewardedAdFailedToLoad(int errorCode)
        {
        }
    }

    public abstract class RewardedAdCallback : Java.Lang.Object
    {
        public const int ErrorCodeAdReused = 1;
        public const int ErrorCodeNotReady = 2;

        public virtual void OnRewardedAdOpened()
        {
        }

        public virtual void OnRewardedAdClosed()
        {
        }

        public virtual void OnUserEarnedReward(IRewardItem reward)
        {
        }

        public virtual void OnRewardedAdFailedToShow(int errorCode)
        {
        }
    }

    public class RewardedAd : Java.Lang.Object
    {
        private readonly string adUnitId;
        private bool shown;

        public RewardedAd(Context context, string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public bool IsLoaded { get; private set; }

        // The reward of the loaded ad; null until an ad has loaded.
        public IRewardItem RewardItem { get; private set; }

        public void LoadAd(AdRequest request, RewardedAdLoadCallback callback)
        {
            AdServer.Request(adUnitId, () =>
            {
                IsLoaded = true;
                RewardItem = new Reward(AdServer.RewardAmount);
                callback.OnRewardedAdLoaded();
            });
        }

        /// <summary>
        /// A loaded ad covers the screen once: back pays the reward and closes it.
        /// </summary>
        public void Show(Activity activity, RewardedAdCallback callback)
        {
            if (shown || !IsLoaded)
            {
                int code = shown ? RewardedAdCallback.ErrorCodeAdReused : RewardedAdCallback.ErrorCodeNotReady;
                Phone.Device.Current.Post(() => callback.OnRewardedAdFailedToShow(code));
                return;
            }
            shown = true;
            IsLoaded = false;
            Phone.Device.Current.ShowOverlay(new Screen(this, callback));
            Phone.Device.Current.Post(callback.OnRewardedAdOpened);
        }

        private sealed class Reward : Java.Lang.Object, IRewardItem
        {
            public Reward(int amount)
            {
                Amount = amount;
            }

            public int Amount { get; private set; }
        }

        private sealed class Screen : Phone.Overlay
        {
            private readonly RewardedAd ad;
            private readonly RewardedAdCallback callback;

            public Screen(RewardedAd ad, RewardedAdCallback callback)
            {
                this.ad = ad;
                this.callback = callback;
            }

            public override string Text
            {
                get
                {
                    return "Видеореклама с вознаграждением " + ad.RewardItem.Amount + " (" + ad.adUnitId + ")\n"
                        + "[back: досмотреть и закрыть, click ad: перейти к рекламодателю]";
                }
            }

            public override bool Back()
            {
                Phone.Device.Current.CloseOverlay(this);
                callback.OnUserEarnedReward(ad.RewardItem);
                callback.OnRewardedAdClosed();
                return true;
            }

            public override bool Click(string id)
            {
                if (id != "ad")
                {
                    return false;
                }
                Phone.Device.Current.Event("Открыта страница рекламодателя (" + ad.adUnitId + ")");
                return true;
            }
        }
    }
}
