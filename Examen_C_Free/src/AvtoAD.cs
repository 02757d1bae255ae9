/*
 * Handles AdMob callbacks: Adlistener serves banners and interstitials, AdlistenerRewardedAdLoad
 * gets rewarded-video load results, and AdlistenerRewardedAd gets rewarded-video show events. Each
 * handler calls back into the static AdReklama class, which owns the ad objects and the saved
 * counters. Through it the handlers attach a loaded banner, queue the next interstitial or
 * rewarded load, or record clicks and rewards. Adlistener branches on its TextKto string, so one
 * listener type acts differently for banners and for interstitials. The reklama class is a
 * separate banner builder that recreates and loads its own AdView on every read of DefaultAds.
 */
using Android.App;
using Android.Content;
using Android.Gms.Ads;
using Android.Gms.Ads.Rewarded;
using Android.Locations;
using Android.Net;
using Android.OS;
using Android.Preferences;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using AndroidX.Core.Content;
using Firebase.Analytics;
using Google.Android.Vending.Licensing;
using Java.Interop;
using System;

namespace Examen_C_Free
{
    /// <summary>
    /// Keeps its own banner and container, apart from the static fields in AdReklama.
    /// </summary>
    internal class reklama
    {
        public Android.Gms.Ads.AdView _bannerad { get; set; }
        public Android.Widget.LinearLayout linearLayout { get; set; }
        /// <summary>
        /// Each read destroys the previous banner, builds a fresh SmartBanner, puts it in
        /// linearLayout when one is set, and starts loading it. The getter returns null, so the new
        /// view is reached through _bannerad.
        /// </summary>
        public Android.Gms.Ads.AdView DefaultAds
        {
            get
            {
                if (_bannerad != null)
                {
                    // The listener is removed before Destroy, so the old view no longer reports to
                    // it.
                    _bannerad.AdListener = null;
                    _bannerad.Destroy();
                }
                // Because the field is cleared here, the block below runs on every read.
                _bannerad = null;
                // Реклама будет загружаться
                if (_bannerad == null)
                {
                    _bannerad = new AdView(Application.Context);
                    _bannerad.AdSize = AdSize.SmartBanner;
                    _bannerad.AdUnitId = "ca-app-pub-0000000000000000/0000000000";
                    AdRequest.Builder Reques = new AdRequest.Builder();

                    if (linearLayout != null) linearLayout.AddView(_bannerad);

                    // TextKto stays empty on this listener, so its handlers only log and raise
                    // events; no banner attaching or interstitial reload follows.
                    Adlistener adlisten = new Adlistener();
                    adlisten.mContext = _bannerad.Context;
                    _bannerad.AdListener = adlisten;
                    _bannerad.LoadAd(Reques.Build());
                }
                return null;
            }
        }

    }
    /// <summary>
    /// Raises its C# events first, then acts on TextKto. "BannerAd" attaches the loaded banner.
    /// "InterstitialAd" queues the next interstitial on close and records clicks.
    /// </summary>
    internal class Adlistener : AdListener
    {
        public delegate void AdLoadedEvent();
        public delegate void AdClosedEvent();
        public delegate void AdOpenedEvent();
        public event AdLoadedEvent AdLoaded;
        public event AdClosedEvent AdClosed;
        public event AdOpenedEvent AdOpened;
        public Android.Content.Context mContext { get; set; }
        /// <summary>
        /// AdReklama sets this to "BannerAd" or "InterstitialAd". Any other value, the default
        /// empty string included, leaves only logging and events.
        /// </summary>
        public string TextKto = "";

        /// <summary>
        /// Writes a fixed info line to the log. Callers wrap it in try/catch and show a toast if it
        /// throws.
        /// </summary>
        protected void SendScreenNameAnalytics(string NameScreen)
        {
            Log.Info("ExamenC", "Отсылаем аналитику с показа рекламного банера");
        }

        public override void OnAdLoaded()
        {
            if (this.AdLoaded != null) { this.AdLoaded(); }     // Событие при Загрузки рекламы

            if (TextKto.Equals("BannerAd"))
            {
                // The banner joins AdReklama's current container only after it has content,
                // through AddViewAdToLinearLayout.
                AdReklama.AddViewAdToLinearLayout();
            }

            Log.Info("ExamenC", "Реклама загруженна");
            base.OnAdLoaded();
        }
        public override void OnAdClosed()
        {
            if (this.AdClosed != null) { this.AdClosed(); }     // Событие при Закрытии рекламы
            base.OnAdClosed();
            // Reloading right after close keeps an interstitial ready for the next show.
            // NewRequest(2) rebuilds only the interstitial request, and LoadAd(2) loads it unless
            // it is already loaded or loading.
            if (TextKto.Equals("InterstitialAd"))
            {
                AdReklama.NewRequest(2);
                AdReklama.LoadAd(2);
            }
        }
        public override void OnAdOpened()
        {
            if (this.AdOpened != null) { this.AdOpened(); }  // Событие при Показе рекламы 

            base.OnAdOpened();
            string SCREEN_NAME = "Аналитика рекламы";
            try
            {
                SendScreenNameAnalytics(SCREEN_NAME);
            }
            catch (Exception e)
            {
                Toast.MakeText(Android.App.Application.Context, "1) Произошла ошибка отправки аналитики. Напишите об этом отзыв!", ToastLength.Long).Show();
            }
            Log.Info("ExamenC", "Полноэкранная реклама показана");
        }
        /// <summary>
        /// Only the four listed codes are logged. Nothing here retries a failed banner or
        /// interstitial load.
        /// </summary>
        public override void OnAdFailedToLoad(int errorCode)
        {
            base.OnAdFailedToLoad(errorCode);
            if (errorCode == Android.Gms.Ads.AdRequest.ErrorCodeInternalError)
            {
                Log.Info("ExamenC", " Ошибка Что-то произошло внутри; например, с рекламного сервера получен неверный ответ. по коду: " + errorCode.ToString() + " для " + TextKto);
            }
            else if (errorCode == Android.Gms.Ads.AdRequest.ErrorCodeInvalidRequest)
            {
                Log.Info("ExamenC", "  Ошибка Запрос объявления был недействительным; например, идентификатор рекламного блока был неверным. код: " + errorCode.ToString() + " для " + TextKto);
            }
            else if (errorCode == Android.Gms.Ads.AdRequest.ErrorCodeNetworkError)
            {
                Log.Info("ExamenC", "  Ошибка Запрос объявления не был выполнен из-за подключения к сети. код: " + errorCode.ToString() + " для " + TextKto);
            }
            else if (errorCode == Android.Gms.Ads.AdRequest.ErrorCodeNoFill)
            {
                Log.Info("ExamenC", "  Ошибка Запрос объявления был успешным, но объявление не было возвращено из - за отсутствия рекламных ресурсов. код: " + errorCode.ToString() + " для " + TextKto);
            }
        }
        public override void OnAdLeftApplication()
        {
            base.OnAdLeftApplication();

            string SCREEN_NAME = "Аналитика клика рекламы";
            try
            {
                SendScreenNameAnalytics(SCREEN_NAME);

                // A click on an interstitial sets the click flag and sets the counter to 5 rather
                // than adding to it. Both are persisted before a Firebase SelectContent event is
                // logged.
                if (TextKto.Equals("InterstitialAd"))
                {
                    AdReklama.isClik = true;
                    AdReklama.iNumberKillAd = 5;
                    AdReklama.SavePreferences();

                    Bundle bundle = new Bundle();
                    bundle.PutString("Нажал на рекламу", "Нажал на рекламу");
                    FireBase.mFirebaseAnalytics.LogEvent(FirebaseAnalytics.Event.SelectContent, bundle);
                }
            }
            catch
            {
                Toast.MakeText(Android.App.Application.Context, "2) Произошла ошибка отправки аналитики. Напишите об этом отзыв!", ToastLength.Long).Show();
            }
        }
    }

    /// <summary>
    /// Load callback for rewarded video. AdReklama.LoadAd makes a new one for each rewarded load it
    /// starts.
    /// </summary>
    internal class AdlistenerRewardedAdLoad : RewardedAdLoadCallback
    {
        public override void OnRewardedAdLoaded()
        {
            base.OnRewardedAdLoaded();
            Log.Info("ExamenC", " Видео реклама загрузилась. Можно смотреть!");
        }

        public override void OnRewardedAdFailedToLoad(int errorCode)
        {
            base.OnRewardedAdFailedToLoad(errorCode);
            // Internal and network errors call LoadAd(3), which builds a new RewardedAd and
            // request. No-fill calls LoadAd(4), which reuses the current RewardedAd with a fresh
            // request. An invalid request is only logged. Each retried failure starts another load
            // with a new instance of this callback, so attempts go on until one succeeds or
            // another code arrives.
            if (errorCode == Android.Gms.Ads.AdRequest.ErrorCodeInternalError)
            {
                Log.Info("ExamenC", " Ошибка Что-то произошло внутри; например, с рекламного сервера получен неверный ответ. по коду: " + errorCode.ToString());
                AdReklama.LoadAd(3);
            }
            else if (errorCode == Android.Gms.Ads.AdRequest.ErrorCodeInvalidRequest)
            {
                Log.Info("ExamenC", "  Ошибка Запрос объявления был недействительным; например, идентификатор рекламного блока был неверным. код: " + errorCode.ToString());
            }
            else if (errorCode == Android.Gms.Ads.AdRequest.ErrorCodeNetworkError)
            {
                Log.Info("ExamenC", "  Ошибка Запрос объявления не был выполнен из-за подключения к сети. код: " + errorCode.ToString());
                AdReklama.LoadAd(3);
            }
            else if (errorCode == Android.Gms.Ads.AdRequest.ErrorCodeNoFill)
            {
                Log.Info("ExamenC", "  Ошибка Запрос объявления был успешным, но объявление не было возвращено из - за отсутствия рекламных ресурсов. код: " + errorCode.ToString());
                AdReklama.LoadAd(4);
            }
        }

    }

    // Класс обработки v2 рекламы Видео
    public class AdlistenerRewardedAd : RewardedAdCallback
    {
        /// <summary>
        /// A closed video is replaced at once by LoadAd(3), which builds a new RewardedAd before
        /// loading.
        /// </summary>
        public override void OnRewardedAdClosed()
        {
            base.OnRewardedAdClosed();
            AdReklama.LoadAd(3);
            Log.Info("ExamenC", "Видео закрылось. Грузим новое");
        }

        public override void OnRewardedAdFailedToShow(int errorCode)
        {
            base.OnRewardedAdFailedToShow(errorCode);
            Log.Info("ExamenC", "Новая ошибка в видео. Код: " + errorCode.ToString());
        }
        public override void OnRewardedAdOpened()
        {
            base.OnRewardedAdOpened();
        }

        public override void OnUserEarnedReward(IRewardItem rewardItem)
        {
            base.OnUserEarnedReward(rewardItem);
            // Adds the granted amount to the counter and saves it. For example, a counter of 5 and
            // a reward of 10 give 15.
            AdReklama.iNumberKillAd = AdReklama.iNumberKillAd + rewardItem.Amount;
            AdReklama.SavePreferences();
        }

    }

}
