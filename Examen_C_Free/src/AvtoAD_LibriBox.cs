/*
 * Runs the app's AdMob ads from static state: a banner placed in a LinearLayout, an interstitial
 * and a rewarded video, plus the counters kept in the default shared preferences. The usual path
 * is to build each ad object with BildReklama, BildInterstitialAd or BildRewarded, create the
 * matching AdRequest with NewRequest, then start loading with LoadAd. The listeners then attach
 * the banner, reload interstitials and videos, and update the counters. All ad objects, requests,
 * the container and the location sit in public static fields shared with those listeners.
 * MyLocationManager reads the device's last known location into its own field.
 */
using System;
using System.Text;

using Android.Gms.Ads;
using Android.Gms.Ads.Rewarded;
using Android.Gms.Ads.Initialization;
using Android.Util;
using Java.Util;
using Java.Lang;
using Android.Content;

using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Net;
using Android.Preferences;
using Android.Runtime;
using Java.Interop;

namespace Examen_C_Free
{
    /// <summary>
    /// Основной класс управлением рекламой 
    /// </summary>
    public static class AdReklama
    {

        public static AdView _bannerad;                 // Реклама в баннере
        public static LinearLayout linearLayout;        // Реклама будет встроена в контейнер linearLayout

        /// <summary>
        /// NewRequest rebuilds these requests and ClearAd disposes them. Each LoadAd branch skips
        /// its ad while the matching request is null.
        /// </summary>
        public static AdRequest adRequest;    // Код для реклама 
        public static AdRequest adRequestInterstitial;    // Код для полноэкранной рекламы 
        public static AdRequest adRequestRewarded;    // Код для полноэкранной рекламы 

        /// <summary>
        /// Replaced by BildInterstitialAd and loaded by LoadAd(0) or LoadAd(2).
        /// </summary>
        public static InterstitialAd _InterstitialAd;  // Полноэкранная реклама

        public static RewardedAd _rewardedAd;  // Полноэкранная реклама видео

        /// <summary>
        /// Read by NewRequest. While it is null, requests are built without a location.
        /// </summary>
        public static Android.Locations.Location mLoc;      // местоположения в округе


        /// <summary>
        /// Saved as "adClik". LoadPreferences clears it when the saved date is not today.
        /// </summary>
        public static bool isClik;          // Показ рекламы был закрыт по клику
        /// <summary>
        /// Saved as "iNumberKillAd". An interstitial click sets it to 5, and each rewarded-video
        /// reward adds its amount.
        /// </summary>
        public static int iNumberKillAd;

        #region Бонус за просмотр рекламы
        /// <summary>
        /// Writes the counter, the click flag, today's date and the license flag to the default
        /// shared preferences. If the preferences cannot be obtained or written, the failure goes
        /// to Crashlytics and a toast, and nothing is saved.
        /// </summary>
        public static void SavePreferences()
        {
            ISharedPreferences sharedPreferences = null;  // Файл Preference 
            try
            {
                sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context);
            }
            catch (System.Exception e)
            {
                sharedPreferences = null;
                Crashlytics.Crashlytics.Log("Ошибка получения объекта внутренных параметров!");
                Toast.MakeText(Android.App.Application.Context, "Ошибка получения объекта внутренных параметров!", ToastLength.Long).Show();
            }

            if (sharedPreferences != null)
            {
                try
                {
                    using (ISharedPreferencesEditor editor = sharedPreferences.Edit())
                    {
                        editor.PutInt("iNumberKillAd", iNumberKillAd);
                        editor.PutBoolean("adClik", isClik);
                        // The whole date is stored, so LoadPreferences clears the click flag on
                        // another day, the same day of a later month too.
                        editor.PutString("adDate", System.DateTime.Today.ToString("d"));
                        editor.PutBoolean("AppCheckedLicense", CheckedLicense.AppCheckedLicense);

                        // DateFirstLoaded is written only while it still equals today's day
                        // number, so the first day's value stays after the day changes. Example: a
                        // first run on the 17th loads both as "17" and saves "17". On the 18th the
                        // stored "17" differs from "18" and is left as is.
                        if (CheckedLicense.DateFirstLoaded.Equals(CheckedLicense.DateToDay))
                        {
                            // Day is an int, so "d" here is the decimal integer format and gives
                            // the day of the month only, such as "17".
                            editor.PutString("DateFirstLoaded", System.DateTime.Today.Day.ToString("d"));
                        }

                        // Apply stores the changes asynchronously. The using block disposes the
                        // editor wrapper afterward.
                        editor.Apply();
                    }
                }
                catch (System.Exception e)
                {
                    sharedPreferences = null;
                    Crashlytics.Crashlytics.Log("Ошибка Сохранения внутренных параметров!");
                    Toast.MakeText(Android.App.Application.Context, "Ошибка Сохранения внутренных параметров!", ToastLength.Long).Show();
                }
            }

        }

        public static string APP_PREFERENCES = "Settings"; //Файл с сохраненными данными
        /// <summary>
        /// Регистрация всего, что может понадобится из сохранений, после закрытия приложения
        /// </summary>
        public static void LoadPreferences()
        {
            // Загрузка сохранений с файла - применить 
            ISharedPreferences sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context);

            // Must run before the ad and license code reads these statics. Missing keys give
            // false, 0 and today's values.
            isClik = sharedPreferences.GetBoolean("adClik", false);

            iNumberKillAd = sharedPreferences.GetInt("iNumberKillAd", 0);

            // A missing date defaults to today, so the flag is kept. A stored date from another
            // day clears it, so a click counts for the current day only. The "d" short-date text
            // follows the current culture and is compared as a plain string.
            string strDate = sharedPreferences.GetString("adDate", System.DateTime.Today.ToString("d"));
            if (System.DateTime.Today.ToString("d").Equals(strDate) == false)
            { isClik = false; }

            // Both values are day-of-month numbers as text, and SavePreferences compares them. A
            // missing key makes them equal, so the first save stores today's day.
            CheckedLicense.DateFirstLoaded = sharedPreferences.GetString("DateFirstLoaded", System.DateTime.Today.Day.ToString("d"));
            CheckedLicense.DateToDay = System.DateTime.Today.Day.ToString("d");

            CheckedLicense.AppCheckedLicense = sharedPreferences.GetBoolean("AppCheckedLicense", false);
            // The license check state restarts as Retry and CheckInProgress on every load. Only
            // AppCheckedLicense comes from storage.
            CheckedLicense.policyResponse = Google.Android.Vending.Licensing.PolicyResponse.Retry;
            CheckedLicense.licenseCheckerErrorCode = Google.Android.Vending.Licensing.LicenseCheckerErrorCode.CheckInProgress;
        }

        public static bool LoadPreferencesLicense()
        {
            // Reads the saved license flag alone and leaves the other statics untouched.
            return PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context).GetBoolean("AppCheckedLicense", false);
        }
        #endregion


        /// <summary>
        /// Replaces the interstitial with a new one whose Adlistener is tagged "InterstitialAd", so
        /// it reloads after each close and records clicks. Nothing loads until LoadAd(0) or
        /// LoadAd(2).
        /// </summary>
        public static void BildInterstitialAd()
        {
            Log.Info("ExamenC", "Новый запрос BildInterstitialAd");
            _InterstitialAd = new InterstitialAd(Android.App.Application.Context);
            _InterstitialAd.AdUnitId = Android.App.Application.Context.Resources.GetString(Resource.String.banner_ad_unit_idInterstitial);
            Adlistener adlisten = new Adlistener();
            adlisten.mContext = Android.App.Application.Context;
            adlisten.TextKto = "InterstitialAd";
            _InterstitialAd.AdListener = adlisten;
        }

        public static void BildReklama()
        {
            Log.Info("ExamenC", "Новый запрос BildReklama");
            // ClearAd destroys the old banner and also drops all three requests and the container.
            // NewRequest and a container call must therefore come after this.
            ClearAd();  // Очищение  и выгрузка всего что можно очистить в рекламе

            Adlistener adlisten = new Adlistener();
            adlisten.mContext = Android.App.Application.Context;
            // The "BannerAd" tag makes OnAdLoaded attach the banner to the container.
            adlisten.TextKto = "BannerAd";
            _bannerad = new AdView(Android.App.Application.Context);
            _bannerad.AdSize = AdSize.SmartBanner;
            _bannerad.AdUnitId = Android.App.Application.Context.Resources.GetString(Resource.String.banner_ad_unit_id1);
            _bannerad.AdListener = adlisten; 
        }

        /// <summary>
        /// LoadAd(0) and LoadAd(3) call this before each fresh load. The previous wrapper is
        /// disposed before a new RewardedAd is made for the video ad unit.
        /// </summary>
        public static void BildRewarded()
        {
            Log.Info("ExamenC", "Новый запрос BildRewarded");
            if (_rewardedAd != null)
            {
                _rewardedAd.Dispose();
            }
            _rewardedAd = null;

            string adUnitIdVideo = Android.App.Application.Context.Resources.GetString(Resource.String.banner_ad_unit_id_video);
            _rewardedAd = new RewardedAd(Android.App.Application.Context, adUnitIdVideo);
        }


        public static int GetItemRewardedAd()
        {
            // BildRewarded must have run first, since _rewardedAd is read with no null check.
            // Returns 0 while no reward item is available.
            if (_rewardedAd.RewardItem == null)
                { return 0; }
            else
                { return _rewardedAd.RewardItem.Amount; }
        }

        public static void NewRequest(int Kto = 0)
        {// 0  Banner, Interstitial and Rewarded; 2  Interstitial only; 3  Rewarded  
            Log.Info("ExamenC", "Новый запрос NewRequest рекламы для: " + Kto.ToString());
            // One builder serves each call and gets mLoc when known. A Kto outside 0, 2 and 3
            // builds nothing. Kto 2 and 3 dispose the old request in their slot before replacing
            // it.
            AdRequest.Builder Reques = new AdRequest.Builder();

            if (Kto == 0)
            {
                if (adRequest != null) adRequest.Dispose();
                if (adRequestInterstitial != null) adRequestInterstitial.Dispose();

                if (mLoc != null)
                {
                    Reques.SetLocation(mLoc);
                }

                adRequest = null;
                // The same builder, with the same location, yields three separate requests.
                adRequest = Reques.Build();

                adRequestInterstitial = null;
                adRequestInterstitial = Reques.Build();

                adRequestRewarded = null;
                adRequestRewarded = Reques.Build();

                Reques = null;
                return;
            }
            else if (Kto == 2)
            {
                if (adRequestInterstitial != null) adRequestInterstitial.Dispose();

                if (mLoc != null)
                {
                    Reques.SetLocation(mLoc);
                }

                adRequestInterstitial = null;
                adRequestInterstitial = Reques.Build();
                Reques = null;
                return;
            }
            else if (Kto == 3)
            {
                if (adRequestRewarded != null)
                {
                    adRequestRewarded.Dispose();
                }

                if (mLoc != null)
                {
                    Reques.SetLocation(mLoc);
                }

                adRequestRewarded = null;
                adRequestRewarded = Reques.Build();
                Reques = null;
                return;
            }
        }

        public static void LoadAd(int kto = 0)
        {
            // 0 - все
            // 2 - интерситаль
            // 3 - видео
            // 4 - видео еще раз 
            Log.Info("ExamenC", "Новый запрос на загрузку рекламы для: " + kto.ToString());
            // Each ad loads only when its request and object exist. The banner loads only when not
            // already loading, and the rewarded video only when not yet loaded. Other kto values
            // do nothing.
            if (kto == 0)
            {
                if (adRequest != null && _bannerad != null && _bannerad.IsLoading == false)
                {
                    _bannerad.LoadAd(adRequest);
                }


                // IsLoaded is checked so a ready interstitial is not reloaded before it is shown.
                if (adRequestInterstitial != null && _InterstitialAd != null && _InterstitialAd.IsLoaded == false && _InterstitialAd.IsLoading == false)
                {
                    _InterstitialAd.LoadAd(adRequestInterstitial);
                }
                // Kto 0 always rebuilds the rewarded ad and its request, so the check below sees a
                // new, unloaded object.
                BildRewarded();
                NewRequest(3);
                if (adRequestRewarded != null && _rewardedAd != null && _rewardedAd.IsLoaded == false)
                {
                    AdlistenerRewardedAdLoad adlistenerRewarded = new AdlistenerRewardedAdLoad();
                    _rewardedAd.LoadAd(adRequestRewarded, adlistenerRewarded);
                }
            }
            else if (kto == 2)
            {
                if (adRequestInterstitial != null && _InterstitialAd != null && _InterstitialAd.IsLoaded == false && _InterstitialAd.IsLoading == false)
                {
                    _InterstitialAd.LoadAd(adRequestInterstitial);
                }
            }
            else if (kto == 3)
            {
                // Like kto 0, this builds a new RewardedAd before the request. The load-failure
                // handler takes this path for internal and network errors, and the close handler
                // uses it too.
                BildRewarded();
                NewRequest(3);
                if (adRequestRewarded != null && _rewardedAd != null && _rewardedAd.IsLoaded == false)
                {
                    AdlistenerRewardedAdLoad adlistenerRewarded = new AdlistenerRewardedAdLoad();
                    _rewardedAd.LoadAd(adRequestRewarded, adlistenerRewarded);
                }

            }
            else if (kto == 4)
            {
                // Unlike 3, this keeps the existing RewardedAd and renews only the request. The
                // no-fill handler uses this path.
                NewRequest(3);
                if (adRequestRewarded != null && _rewardedAd != null && _rewardedAd.IsLoaded == false)
                {
                    AdlistenerRewardedAdLoad adlistenerRewarded = new AdlistenerRewardedAdLoad();
                    _rewardedAd.LoadAd(adRequestRewarded, adlistenerRewarded);
                }
            }
        }

        /// <summary>
        /// Moves the banner to mlinearLayout at once, loaded or not. With a container already set,
        /// the banner is first removed from its current parent, which is cast to LinearLayout. A
        /// null argument then just forgets the old container.
        /// </summary>
        public static void AddViewAdLinearLayout(LinearLayout mlinearLayout)
        {
            if (linearLayout != null)
            {
                // An Android view can have only one parent, so the banner must be detached before
                // AddView.
                if (_bannerad.Parent != null)
                    ((Android.Widget.LinearLayout)_bannerad.Parent).RemoveView(_bannerad);

                linearLayout = null;
            }

            if (mlinearLayout != null)
            {
                linearLayout = mlinearLayout;

                if (_bannerad != null) linearLayout.AddView(_bannerad);

                mlinearLayout = null;
            }
        }


        /// <summary>
        /// Only records the container. AddViewAdToLinearLayout adds the banner later from
        /// OnAdLoaded. When a container and banner exist, the banner is detached first, even if the
        /// same container is passed again, and in that case the method returns at once. Exceptions
        /// are only logged to Crashlytics.
        /// </summary>
        public static void AddLinearLayout(LinearLayout mlinearLayout)
        {
            try
            {
                // если прибавить то передавать только его
                if (linearLayout != null && _bannerad != null)
                {
                    if (_bannerad.Parent != null)
                        ((Android.Widget.LinearLayout)_bannerad.Parent).RemoveView(_bannerad);

                    // Такой же
                    if (linearLayout.Equals(mlinearLayout)) return;
                }
                if (mlinearLayout != null) linearLayout = mlinearLayout;
            }
            catch (System.Exception e)
            {
                Crashlytics.Crashlytics.Log("AddLinearLayout не смог прицепиться к linearLayout, по причине: " + e.Message);
            }
        }

        /// <summary>
        /// Runs from the banner's OnAdLoaded. Does nothing while the banner is still loading, or
        /// when the banner or the container is missing.
        /// </summary>
        public static void AddViewAdToLinearLayout()
        {
            if (linearLayout != null && _bannerad != null)
            {

                if (_bannerad.IsLoading == false)
                {
                    // Проверяем есть ли у рекламы контейнер - заменяем на нужный
                    if (_bannerad.Parent != null)
                        ((Android.Widget.LinearLayout)_bannerad.Parent).RemoveView(_bannerad);

                    // After the detach above the banner has no parent, so indexBanner is -1 and
                    // the banner is appended to the end of the container.
                    int indexBanner = linearLayout.IndexOfChild(_bannerad);
                    // SetMinimumHeight takes pixels, so this reserves 50 px for the container.
                    linearLayout.SetMinimumHeight(50);

                    if (indexBanner == -1)
                        linearLayout.AddView(_bannerad);
                }
            }
        }

        public static void ClearViewAdToLinearLayout()
        {
        }

        /// <summary>
        /// Expects the banner's listener to be the Adlistener that BildReklama sets, since it is
        /// cast and disposed here before the view is destroyed. The three requests and the
        /// container are dropped too. The interstitial and rewarded objects stay.
        /// </summary>
        public static void ClearAd()
        {
            if (_bannerad != null)
            {
                Adlistener adlisten = (Adlistener)_bannerad.AdListener;
                adlisten.mContext = null;
                adlisten.Dispose();
                _bannerad.AdListener = null;
                _bannerad.Destroy();
            }
            if (adRequest != null) adRequest.Dispose();
            if (adRequestInterstitial != null) adRequestInterstitial.Dispose();
            if (adRequestRewarded != null) adRequestRewarded.Dispose();

            _bannerad = null;
            linearLayout = null;
            adRequest = null;
            adRequestInterstitial = null;
            adRequestRewarded = null;

        }


        /// <summary>
        /// Pause and Resume pass the activity lifecycle to the banner. Both do nothing when there
        /// is no banner.
        /// </summary>
        public static void Pause()
        {
            if (_bannerad != null)
            {
                _bannerad.Pause();
            }
        }

        public static void Resume()
        {
            if (_bannerad != null)
            {
                _bannerad.Resume();
            }

        }

        /// <summary>
        /// Detaches the banner and forgets the container but keeps the AdView. ClearAd is what
        /// destroys it.
        /// </summary>
        public static void Destroy()
        {
            if (_bannerad != null && linearLayout != null)
            {
                linearLayout.RemoveView(_bannerad);
            }

            if (linearLayout != null) { linearLayout = null; }
        }

        public static bool CheckDataConnection()
        {
            // True only when an active network exists and reports itself connected.
            // ActiveNetworkInfo is null when there is no network.
            ConnectivityManager connectivityManager = (ConnectivityManager)Android.App.Application.Context.GetSystemService(Context.ConnectivityService);
            NetworkInfo info = connectivityManager.ActiveNetworkInfo;
            return info != null && info.IsConnected;
        }

    }


    /// <summary>
    /// Its mLoc is a separate field from AdReklama.mLoc, which NewRequest reads.
    /// </summary>
    public class MyLocationManager: Java.Lang.Object,  Android.Locations.ILocationListener
    {
        public Android.Locations.Location mLoc;
        
        public MyLocationManager()
        {
            mLoc = null;
        }

        /// <summary>
        /// Fills mLoc with the last known location of the best enabled provider, with no accuracy
        /// requirement. From API 23 both fine and coarse location must be granted at runtime, or
        /// mLoc stays as it was. Below API 23 no check is made.
        /// </summary>
        public void InitLocationManager(Android.Content.Intent intent)
        {
            Android.Locations.LocationManager lm;
            if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.M)
            {
                Android.Content.PM.Permission permissionLocation = AndroidX.Core.Content.ContextCompat.CheckSelfPermission(Android.App.Application.Context,
                   Android.Manifest.Permission.AccessFineLocation);
                Android.Content.PM.Permission coarseLocationPermission = AndroidX.Core.Content.ContextCompat.CheckSelfPermission(Android.App.Application.Context,
                    Android.Manifest.Permission.AccessCoarseLocation);

                if (permissionLocation == Android.Content.PM.Permission.Granted
                     && coarseLocationPermission == Android.Content.PM.Permission.Granted)
                {
                    lm = (Android.Locations.LocationManager)Android.App.Application.Context.GetSystemService(Context.LocationService);
                    Android.Locations.Criteria criteria = new Android.Locations.Criteria()
                    {
                        Accuracy = Android.Locations.Accuracy.NoRequirement
                    };
                    // Only providers that are enabled are picked; if none are, the provider name
                    // is null and mLoc stays null.
                    string locationProvider = lm.GetBestProvider(criteria, true);
                    // GetLastKnownLocation can return null when the provider has no cached fix.
                    if (locationProvider != null) { mLoc = lm.GetLastKnownLocation(locationProvider); }

                    // Releases the managed wrapper of the system service once the single read is
                    // done.
                    lm.Dispose();
                }
            }
            else
            {
                lm = (Android.Locations.LocationManager)Android.App.Application.Context.GetSystemService(Context.LocationService);
                Android.Locations.Criteria criteria = new Android.Locations.Criteria()
                {
                    Accuracy = Android.Locations.Accuracy.NoRequirement
                };
                string locationProvider = lm.GetBestProvider(criteria, true);
                if (locationProvider != null) { mLoc = lm.GetLastKnownLocation(locationProvider); }
              
                lm.Dispose();
            }
        }

        public void Dispose()
        {
            
        }

        public IntPtr Handle { get; private set; }

        public void OnLocationChanged(Android.Locations.Location location)
        {
           
        }

        public void OnProviderDisabled(string provider)
        {
            
        }

        public void OnProviderEnabled(string provider)
        {
          
        }
        public void OnStatusChanged(string provider, [GeneratedEnum] Android.Locations.Availability status, Bundle extras)
        {
            
        }
    }

}
