/*
 * Splash screen that sets up crash reporting, Firebase and ads, plays a logo animation and then
 * starts a background load of the exam category. LoadKategory hands the loader this activity, and
 * CallBackProcLoadKat takes the loaded category. That callback stores the category in StaticKat
 * and calls PerehodNaMain, which writes default settings if needed, opens MainActivity and
 * finishes this screen. The field asyncLoadKat is shared by the load, the callback and OnDestroy,
 * and is null once the result has been handled. The "ВторойЗаход" extra is read on creation and
 * passed on to the main screen.
 */
using Android.App;
using Android.Content;
using Android.Gms.Ads;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using DLLSerealiz;
using Firebase;
using Firebase.Messaging;
using Java.IO;
using System;

namespace Examen_C_Free
{
    /// <summary>
    /// MainLauncher makes this the screen the launcher opens; it runs full-screen with the action
    /// bar hidden.
    /// </summary>
    [Activity(Label = "Экзаменатор: C (demo)", MainLauncher = true, Icon = "@drawable/iconT", Theme = "@style/MyTheme")]
    public class StartScreenActivity : AppCompatActivity
    {
        ImageView logoIcon = null;

        /// <summary>
        /// Holds the running loader so the callback and OnDestroy can cancel it.
        /// </summary>
        AsyncLoadKat asyncLoadKat;

        /// <summary>
        /// Taken from the "ВторойЗаход" extra, 0 when the extra is absent.
        /// </summary>
        int VtoroiZahod;

        protected override void OnCreate(Bundle bundle)
        {
            VtoroiZahod = Intent.GetIntExtra("ВторойЗаход", 0);

            base.OnCreate(bundle);

            Window.AddFlags(WindowManagerFlags.Fullscreen);

            SetContentView(Resource.Layout.Заставка);

            Fabric.Fabric.With(this, new Crashlytics.Crashlytics());
            Crashlytics.Crashlytics.HandleManagedExceptions(true);

            // Firebase is initialised only while the shared app field is still null, so recreating
            // the screen does not repeat it.
            if (FireBase.mFirebaseMyApp == null)
            {
                FireBase.mFirebaseMyApp = FirebaseApp.InitializeApp(this);
                FireBase.RunFirebaseInstanceId();
            }

            CheckedLicense.ShowDemoCheckedLicense = false;

            /// Проинициализируем MobileAds
            MobileAds.Initialize(ApplicationContext, "ca-app-pub-0000000000000000~0000000000");

            new AdRequest.Builder().AddKeyword("Examenator").TagForChildDirectedTreatment(false).Build();

            LinearLayout linearLayout = FindViewById<LinearLayout>(Resource.Id.AdMobbb);

            AdReklama.LoadPreferences();
            AdReklama.SavePreferences();

            AdReklama.BildReklama();
            AdReklama.BildInterstitialAd();
            AdReklama.BildRewarded();

            // The banner is attached only when the layout contains the AdMobbb container.
            if (linearLayout != null)
            {
                AdReklama.AddLinearLayout(linearLayout);

            }

            AdReklama.NewRequest(0);
            AdReklama.LoadAd(0);

            linearLayout = null;

            SupportActionBar.Hide();

            // Only the local references are cleared afterwards; the animation keeps running on the
            // view.
            logoIcon = (ImageView)FindViewById(Resource.Id.imageView1);
            //Load Animation from overshoot_grow.xml
            Android.Views.Animations.Animation animation = Android.Views.Animations.AnimationUtils.LoadAnimation(this, Resource.Drawable.overshoot_grow);
            logoIcon.StartAnimation(animation);
            animation = null;

            logoIcon = null;

            // Loading starts last, after the UI and ads are set up.
            LoadKategory();
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Retries Firebase setup on resume if it is still missing, through
            // RunFirebaseInitializ rather than InitializeApp.
            if (FireBase.mFirebaseMyApp == null)
            {
                FireBase.RunFirebaseInitializ();
                FireBase.RunFirebaseInstanceId();
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // A load still running when the screen goes calls back into it no more; a recreated
            // screen starts its own load in OnCreate.
            if (asyncLoadKat != null)
            {
                asyncLoadKat.Cancel(true);
            }
        }

        public void PerehodNaMain()
        {
            //Проверим и если надо сформируем файл "Setting.dat"
            if (SaveLoadSetting.LoadBinaryFormate("Setting.dat") == null)
            {
                MassivSetting massivSetting = new MassivSetting();

                // Slot 0 gets the Random start mode and slots 1 to 4 get 1, 0, 1, 0.
                massivSetting.MassSetting[0] = (int)TipRejimaStart.Random;
                massivSetting.MassSetting[1] = 1;
                massivSetting.MassSetting[2] = 0;
                massivSetting.MassSetting[3] = 1;
                massivSetting.MassSetting[4] = 0;
                SaveLoadSetting.SaveBinaryFormate(massivSetting, "Setting.dat");
            }
            //Запускаем главный экран
            try
            {
                Intent intent = new Intent(this, typeof(MainActivity));
                // Only the value 1 is forwarded; with 0 the main screen gets no extra.
                if (VtoroiZahod == 1)
                {
                    intent.PutExtra("ВторойЗаход", 1);
                }
                StartActivity(intent);
            }
            catch (Exception)
            {
                // If starting the main screen fails, the error goes to Crashlytics, the debug log
                // and a toast.
                Crashlytics.Crashlytics.Log("Ошибка загрузки главного меню!");
                Android.Util.Log.Debug(Android.App.Application.Context.ApplicationContext.Resources.GetString(Resource.String.NameApp), "Ошибка загрузки главного меню");
                Toast.MakeText(Android.App.Application.Context, "Ошибка загрузки главного меню!", ToastLength.Short).Show();
            }

            // Finish runs whether or not the main screen started, so this screen always closes
            // here.
            Finish();
            OverridePendingTransition(Resource.Drawable.AbController_fast_fade, Resource.Drawable.AbController_medium_delay);
        }

        /// <summary>
        /// Запускает асинхронную загрузку категории
        /// </summary>
        protected void LoadKategory()
        {
            // The analytics event is sent only when the analytics object exists; otherwise an info
            // line is logged instead.
            if (FireBase.mFirebaseAnalytics != null)
            {
                var param = new Bundle();
                param.PutString(Firebase.Analytics.FirebaseAnalytics.Param.ItemId, "LoadKategory");
                param.PutString(Firebase.Analytics.FirebaseAnalytics.Param.ItemName, "LoadKategory");
                param.PutString(Firebase.Analytics.FirebaseAnalytics.Param.ContentType, "начало Загрузки билетов");
                FireBase.mFirebaseAnalytics.LogEvent(Firebase.Analytics.FirebaseAnalytics.Event.SelectContent, param);
            }
            else
            {
                Android.Util.Log.Info("ExamenC", "Ошибка отправки LogEvent. Не определен mFirebaseAnalytics для LoadKategory");
            }

            Android.Util.Log.Info("ExamenC", "Запускаем асинхронную загрузке билетов");

            // A new loader is made on each call, and the activity is set on it before Execute so
            // the result can reach this screen; the app's Assets are its input.
            asyncLoadKat = new AsyncLoadKat();
            asyncLoadKat.myStartScreenActivity = this;
            asyncLoadKat.Execute(Assets);
        }

        /// <summary>
        /// Отрабатывает после загрузки категории
        /// </summary>
        /// <param name="paramCurrentKategory"></param>
        public void CallBackProcLoadKat(КатегорияКласс paramCurrentKategory)
        {
            //Тут сохраняем загруженные из описания параметры экзаменатора
            StaticKat.CurrentKategory = paramCurrentKategory;

            //Сразу переходим в главное меню
            PerehodNaMain();

            // Once the main screen is open, the loader is cancelled, disposed and cleared, so a
            // later OnDestroy finds null and skips the cancel.
            if (asyncLoadKat != null)
            {
                asyncLoadKat.Cancel(true);
                asyncLoadKat.Dispose();
                asyncLoadKat = null;
            }
        }
    }
}
