/*
 * Runs the category C main menu screen. OnCreate takes a copy of the shared category from
 * StaticKat. If that copy is null, it relaunches StartScreenActivity once with a "ВторойЗаход"
 * flag and finishes; on a second failure it only finishes. Four boolean settings and a GPS prompt
 * counter are read from Setting.dat in both OnCreate and OnResume, and the booleans go as extras
 * to the training, exam and mistakes screens. Those screens open only when CheckPermission(2)
 * reports storage and WakeLock granted. Button handlers are attached in OnResume and view wrappers
 * are disposed in OnPause and OnDestroy, while a side drawer offers settings, rewarded video,
 * purchase and exit.
 */
using System;
using Android.App;
using AndroidX.AppCompat.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content.PM;
using Android.Graphics;
using AndroidX.DrawerLayout.Widget;
using System.Text;
using System.Collections.Generic;
using Android.Media;

using DLLSerealiz;
using Android.Util;
using AndroidX.Core.App;
using AndroidX.Core.Content;

using Google.Android.Vending.Licensing;
using Crashlytics;

namespace Examen_C_Free
{
    /// <summary>
    /// MainLauncher is false, so this activity is reached by an intent rather than from the
    /// launcher icon.
    /// </summary>
    [Activity(Label = "Экзаменатор: C (free)", MainLauncher = false, Theme = "@style/MyTheme", Icon = "@drawable/iconT")]
    public class MainActivity : AndroidX.AppCompat.App.AppCompatActivity, AndroidX.Core.App.ActivityCompat.IOnRequestPermissionsResultCallback, ILicenseCheckerCallback
    {
        /// <summary>
        /// Category letter, set to "C" at the end of OnCreate and sent as the "Kat_Bilet" extra to
        /// the training and exam screens.
        /// </summary>
        private string CurrentKat;
        /// <summary>
        /// Bound and given its click handler in OnResume, then disposed in OnPause, so it is valid
        /// only between those two callbacks.
        /// </summary>
        private TextView MyTextView;

        /// <summary>
        /// Created lazily by ZvukPoehal on first use and released in OnDestroy.
        /// </summary>
        protected MediaPlayer playerAudio;   //звук
        /// <summary>
        /// Read from MassSetting[0] (1 means true). ZvukPoehal plays the start sound only while
        /// this is false.
        /// </summary>
        private bool bSettingSound = false;
        /// <summary>
        /// Read from MassSetting[2]; not used locally apart from being saved, restored and
        /// forwarded as the "bSettingAB" extra.
        /// </summary>
        private bool bSettingAB = false;
        /// <summary>
        /// Read from MassSetting[1] and forwarded as the "bSettingAV" extra.
        /// </summary>
        private bool bSettingAV = false;
        /// <summary>
        /// Read from MassSetting[3]. While true, SendTracker sends analytics events; it defaults to
        /// true when Setting.dat cannot be loaded.
        /// </summary>
        private bool bSettingSA = true;

        /// <summary>
        /// Counts how many times the GPS prompt has run, persisted in MassSetting[4]. OnResume
        /// prompts only while it is at most 5, so starting from 0 the prompt can appear in six
        /// sessions at most.
        /// </summary>
        private int iSettingGPS = 0; 
        
        /// <summary>
        /// Flips between 1 and 2 on each CheckPermission call on API 23 and above, and is carried
        /// across recreation in the instance state bundle.
        /// </summary>
        private int ProverkaPermission = 1;
        /// <summary>
        /// Set once the GPS prompt has run in this activity instance. It is saved in the instance
        /// state, so a rotation does not ask again within the same session.
        /// </summary>
        private bool bBilZaprosGPS = false;
         
        /// <summary>
        /// Drawer labels loaded from the pochta_array resource; the order of entries decides which
        /// action a tap runs.
        /// </summary>
        private string[] mScreenTitles;
        private DrawerLayout mDrawerLayout;
        private ListView mLeftDrawer;
        private ArrayAdapter mLeftAdapter;
        private MyActionBarDrawerToggle mDrawerToggle;

        /// <summary>
        /// Private clone of the shared category taken in OnCreate. Null here means loading failed
        /// and triggers the relaunch path.
        /// </summary>
        public DLLSerealiz.КатегорияКласс CurrentKategory;
        /// <summary>
        /// A new checker is created on every OnResume and destroyed in OnPause, in the license
        /// callbacks and in OnDestroy.
        /// </summary>
        private LicenseChecker checker;

        /// <summary>
        /// Forwards the override configuration to the base class unchanged.
        /// </summary>
        public override void ApplyOverrideConfiguration(global::Android.Content.Res.Configuration overrideConfiguration)
        {
            base.ApplyOverrideConfiguration(overrideConfiguration);
        }


        /// <summary>
        /// Logs a fixed "select_content" event with item id "id_4". The bundle is built entirely
        /// from constants, so it is the same whatever screen name is passed.
        /// </summary>
        protected void SendScreenNameAnalytics(string NameScreen)
        {
            var options = new Bundle();
            options.PutString("item_id", "id_4");
            options.PutString("item_name", "Билеты: Категория C");
            options.PutString("content_type", "Запуск приложения");

            FireBase.mFirebaseAnalytics.LogEvent("select_content", options);

            Log.Info("ExamenC", "Отсылаем аналитику с главного экрана");

        }


        /// <summary>
        /// Sets up the screen in order: fullscreen and layout, Firebase, ads, category check,
        /// settings, drawer, then audio cleanup. The category check returns early, so nothing after
        /// it runs when the category is missing.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            Window.AddFlags(WindowManagerFlags.Fullscreen);
            //ключевой момент блокирования системной панели

            
            SetContentView(Resource.Layout.MainActivity);

            //Создаем свой АКК
            if (FireBase.mFirebaseMyApp == null)
            {
                // Both Firebase calls run only when no Firebase app object exists yet, so repeated
                // creations of this screen do not reinitialise it.
                FireBase.RunFirebaseInitializ();
                FireBase.RunFirebaseInstanceId();
            }
            // Sent on every creation, before the category check, so it is logged even when the
            // screen then finishes.
            FireBase.SendAnalyticLicense(this);


            //****************** реклама **************
            if (AdReklama.CheckDataConnection())
            {
                // The ad block runs only when AdReklama reports a data connection. The layout is
                // registered first, then the ad view is added, then the ad is loaded, and that
                // order is kept.
                LinearLayout linearLaout = FindViewById<LinearLayout>(Resource.Id.linearLayout1);
                if (linearLaout != null)
                {
                    AdReklama.AddLinearLayout(linearLaout); // указали куда добавлять!
                }
                AdReklama.AddViewAdToLinearLayout();  // Добавили форму в линейку!
                AdReklama.LoadAd(0);                  // загрузили данные в форму!
            };


            // The shared category is cloned so this screen works on its own copy; a null result
            // leads into the recovery branch below.
            CurrentKategory = (DLLSerealiz.КатегорияКласс)StaticKat.Clone();

            //Проверка на возможность сохранения категорий, для возможности работы программы
            if (CurrentKategory == null)
            {                
                // An extra value of 1 means this is already the relaunched attempt. The default of
                // 0 covers a first launch that has no extra.
                if (this.Intent.GetIntExtra("ВторойЗаход", 0) == 1)
                {
                    Toast.MakeText(Android.App.Application.Context, "Ошибка загрузки Программы!" , ToastLength.Long).Show();

                    string NameSender = "Ошибка загрузки белетов";
                    string NameParams = "Выполняется выход из программы";
                    string NameDecription = "Ошибка загрузки белетов (выход из программы)";

                    SendTracker(NameSender, NameParams, NameDecription);
                    
                    // Finishing and returning stops the rest of OnCreate, which would otherwise
                    // run with a null category.
                    Finish();
                    return;                    
                }
                else
                {
                    // First failure: the start screen is launched again with "ВторойЗаход" = 1,
                    // which is the key and value the check above looks for on this activity's
                    // intent.
                    try
                    {
                        string NameSender = "Ошибка загрузки белетов";
                        string NameParams = "Повторный запуск программы";
                        string NameDecription = "Ошибка загрузки белетов (повторный запуск)";

                        SendTracker(NameSender, NameParams, NameDecription);

                        var intent = new Intent(this, typeof(StartScreenActivity));
                        intent.PutExtra("ВторойЗаход", 1);

                        // Analytics may not be initialised yet at this point, so the event is sent
                        // only when the analytics object exists; otherwise a log line is written
                        // instead.
                        if (FireBase.mFirebaseAnalytics != null)
                        {
                            var options = new Bundle();
                            options.PutString("item_id", "Повторный запуск программы");
                            options.PutString("item_name", "Повторный запуск программы");
                            options.PutString("content_type", "Повторный запуск программы");

                            FireBase.mFirebaseAnalytics.LogEvent("select_content", options);
                        }
                        else
                        {
                            Log.Info("ExamenC", "Ошибка отправки LogEvent. Не определен mFirebaseAnalytics Повторный запуск программы");
                        }

                        StartActivity(intent);
                    }
                    catch (Exception)
                    {
                        Toast.MakeText(Android.App.Application.Context, "Ошибка загрузки главного меню!", ToastLength.Long).Show();

                        string NameSender = "Ошибка загрузки белетов";
                        string NameParams = "Выполняется выход из программы";
                        string NameDecription = "Фатальная ошибка загрузки белетов (выход из программы)";

                        SendTracker(NameSender, NameParams, NameDecription);


                        if (FireBase.mFirebaseAnalytics != null)
                        {
                            var options = new Bundle();
                            options.PutString("item_id", "Фатальная ошибка загрузки белетов (выход из программы)");
                            options.PutString("item_name", "Фатальная ошибка загрузки белетов (выход из программы)");
                            options.PutString("content_type", "Фатальная ошибка загрузки белетов (выход из программы)");

                            FireBase.mFirebaseAnalytics.LogEvent("select_content", options);
                        }
                        else
                        {
                            Log.Info("ExamenC", "Ошибка отправки LogEvent. Не определен mFirebaseAnalytics Фатальная ошибка загрузки белетов (выход из программы)");
                        }

                        // The Crashlytics log is written only when a Firebase app object exists.
                        if (FireBase.mFirebaseMyApp != null)
                        {
                            Crashlytics.Crashlytics.Log("Ошибка первой загрузки программы, переходим ко второй попытки");
                        }
                        else
                        {
                            Log.Info("ExamenC", "Ошибка отправки репорта о ошибке. Не определен mFirebaseMyApp для OnCreate(Bundle bundle) ");
                        }
                    }

                    // Reached after both the relaunch and the failed relaunch: a fade transition
                    // is applied, the screen finishes, and the method returns.
                    OverridePendingTransition(Resource.Animation.abc_fade_in, Resource.Animation.abc_fade_out);
                    Finish();
                    return;
                }
            }




            // Each of the first four elements counts as true only when it equals 1, and any other
            // value gives false. Example: {1,0,1,1,3} gives sound true, AV false, AB true, SA true
            // and a GPS counter of 3. A null result keeps the field defaults.
            MassivSetting LoadMas = SaveLoadSetting.LoadBinaryFormate("Setting.dat");
            if (LoadMas != null)
            {
                if (LoadMas.MassSetting[0] == 1)
                    bSettingSound = true;
                else
                    bSettingSound = false;


                if (LoadMas.MassSetting[1] == 1)
                    bSettingAV = true;
                else
                    bSettingAV = false;

                if (LoadMas.MassSetting[2] == 1)
                    bSettingAB = true;
                else
                    bSettingAB = false;

                if (LoadMas.MassSetting[3] == 1)
                    bSettingSA = true;
                else
                    bSettingSA = false;

                iSettingGPS = LoadMas.MassSetting[4];
                LoadMas = null;
            }


            Log.Info("ExamenC", "Создание главного экрана");



            // The order of pochta_array must match the position checks in MLeftDrawer_ItemClick: 0
            // is settings, 1 is rewarded video, 2 is purchase and 3 is exit.
            mScreenTitles = Resources.GetStringArray(Resource.Array.pochta_array);
            // The drawer list uses the same string array as the titles, so the adapter position
            // matches the index in pochta_array.
            mDrawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawerLayout);
            mLeftDrawer = FindViewById<ListView>(Resource.Id.mLeftDrawer);
            mLeftAdapter = new ArrayAdapter<String>(this, Resource.Layout.DrawerListItem, mScreenTitles);
            mLeftDrawer.Adapter = mLeftAdapter;
            mLeftDrawer.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(MLeftDrawer_ItemClick);

            // The toggle is registered as a drawer listener so it can track open and close events
            // and update the home indicator.
            mDrawerToggle = new MyActionBarDrawerToggle(this, mDrawerLayout, Resource.String.OpenDrawer, Resource.String.CloseDrawer);
            mDrawerLayout.AddDrawerListener(mDrawerToggle);

            // Enabling the home button lets taps on the action bar icon reach
            // OnOptionsItemSelected, where the toggle opens or closes the drawer.
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);


            mDrawerToggle.SyncState();

            // The title is restored from the "DrawerState" value that OnSaveInstanceState writes.
            // It is skipped on a fresh start, when the bundle is null.
            if (bundle != null)
            {
                if (bundle.GetString("DrawerState") == "Opened")
                {
                    SupportActionBar.SetTitle(Resource.String.OpenDrawer);
                }
                else
                {
                    SupportActionBar.SetTitle(Resource.String.CloseDrawer);
                }
            }

            // Any player left in the field is stopped if playing and then disposed, and the field
            // is set to null. ZvukPoehal therefore starts from a new player.
            if (playerAudio != null)
            {
                if (playerAudio.IsPlaying)
                {
                    playerAudio.Stop();
                }

                playerAudio.Dispose();
            }
            playerAudio = null;

            CurrentKat = "C";
        }
        
        protected override void OnStart()
        {
            base.OnStart();
        }

        /// <summary>
        /// On API 23 and above, kto 1 shows the optional GPS dialog, but only when storage and
        /// WakeLock are already granted and fine location is not. kto 2 asks for storage first and,
        /// once storage is granted, for WakeLock. The return value reflects a fresh check of
        /// storage and WakeLock only. The dialogs are asynchronous, so a call that shows one
        /// returns false, and the caller must be invoked again after the user grants access. Below
        /// API 23 the method always returns true.
        /// </summary>
        public bool CheckPermission(int kto = 1)
        {
            if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.M)
            {
                Android.Content.PM.Permission permissionWL = ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.WakeLock);
                Android.Content.PM.Permission permissionGPS = ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.AccessFineLocation);
                Android.Content.PM.Permission permissionW = ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.WriteExternalStorage);

                // The GPS prompt waits until the required permissions are in place, so it never
                // competes with the storage dialog.
                if ((kto == 1) && (permissionGPS != Android.Content.PM.Permission.Granted) && (permissionW == Android.Content.PM.Permission.Granted) && (permissionWL == Android.Content.PM.Permission.Granted))
                {
                    ВызватьДоступДляРазрешенияДополнительноGPS();
                }

                if (kto == 2)
                {

                    //т.к. permissionR больше не требуется то проверка по разрешений идет по запись  
                    if (permissionW != Android.Content.PM.Permission.Granted)
                    {
                        ВызватьДоступДляРазрешения();
                    }
                    else if (permissionWL != Android.Content.PM.Permission.Granted)
                    {
                        ВызватьДоступДляРазрешенияWakeLock();
                    }
                }


                if (ProverkaPermission == 1)
                {
                    ProverkaPermission = 2;
                }
                else
                {
                    ProverkaPermission = 1;
                }


                //окончательная проверка для записи на диск 
                //т.к. permissionR больше не требуется то проверка по разрешений идет по запись 
                Android.Content.PM.Permission permissionWFinal = ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.WriteExternalStorage);
                Android.Content.PM.Permission permissionWLFinal = ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.WakeLock);
                if ((permissionWFinal == Android.Content.PM.Permission.Granted) && (permissionWLFinal == Android.Content.PM.Permission.Granted))
                    return true;


                return false;
            }
            return true; //ниже 23 версии
        }

        #region Вывод сообщений о пермиссии GPS и на запись

        /// <summary>
        /// Shows a dialog that asks for WakeLock using request code 2, so the answer is handled in
        /// case 2 of OnRequestPermissionsResult. Both rationale branches send the same request.
        /// Choosing "Позже" shows only a toast.
        /// </summary>
        void ВызватьДоступДляРазрешенияWakeLock()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("Доступ к WakeLock");
            AndroidX.AppCompat.App.AlertDialog.Builder alert = new AndroidX.AppCompat.App.AlertDialog.Builder(this);

            alert.SetTitle("WakeLock");
            alert.SetMessage(builder.ToString());
            alert.SetPositiveButton("сейчас", (senderAlert, args) =>
            {
                string[] permissionList = new string[] { Android.Manifest.Permission.WakeLock };

                if (ActivityCompat.ShouldShowRequestPermissionRationale(this, Android.Manifest.Permission.WakeLock))
                {
                    ActivityCompat.RequestPermissions(this, permissionList, 2);
                }
                else
                {
                    ActivityCompat.RequestPermissions(this, permissionList, 2);
                };
            });
            alert.SetNegativeButton("Позже", (senderAlert, args) =>
            {
                Toast.MakeText(this, "Без разрешения работа невозможна!", ToastLength.Long).Show();
            });

            Dialog dialog = alert.Create();
            dialog.Show();
        }

        /// <summary>
        /// Requests both write and read external storage under request code 2.
        /// OnRequestPermissionsResult logs only the first entry, which is the write permission.
        /// </summary>
        void ВызватьДоступДляРазрешения()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("Доступ к чтению и записи на диск нужен для сохранения кеша");
            builder.Append(" это необходимо для улучшения работы программы, а также для сохранения ваших ответов.");
            AndroidX.AppCompat.App.AlertDialog.Builder alert = new AndroidX.AppCompat.App.AlertDialog.Builder(this);

            alert.SetTitle("Чтение/Запись на диск");
            alert.SetMessage(builder.ToString());
            alert.SetPositiveButton("сейчас", (senderAlert, args) =>
            {
                string[] permissionList = new string[] { Android.Manifest.Permission.WriteExternalStorage, Android.Manifest.Permission.ReadExternalStorage };

                if (ActivityCompat.ShouldShowRequestPermissionRationale(this,
                    Android.Manifest.Permission.WriteExternalStorage))
                {
                    ActivityCompat.RequestPermissions(this, permissionList, 2);
                }
                else
                {
                    ActivityCompat.RequestPermissions(this, permissionList, 2);
                };
            });
            alert.SetNegativeButton("Позже", (senderAlert, args) =>
            {
                Toast.MakeText(this, "Без разрешения работа невозможна!", ToastLength.Long).Show();
            });

            Dialog dialog = alert.Create();
            dialog.Show();
        }

        /// <summary>
        /// Requests coarse and fine location under request code 1. Declining only shows a toast;
        /// nothing else depends on the answer.
        /// </summary>
        void ВызватьДоступДляРазрешенияДополнительноGPS()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("По вашему усмотрению вы можете нам разрешить получать данные GPS");
            builder.Append(" Это улучшет наше понимания о географии пользования программой, а также улучшет таргетирование рекламных предложений для вас! ");
            builder.Append(" Данное разрешения опционально и не обязательное!");
            AndroidX.AppCompat.App.AlertDialog.Builder alert = new AndroidX.AppCompat.App.AlertDialog.Builder(this);


            alert.SetTitle("GPS");
            alert.SetMessage(builder.ToString());
            alert.SetPositiveButton("почему-бы и нет!", (senderAlert, args) =>
            {
                string[] permissionList = new string[] { Android.Manifest.Permission.AccessCoarseLocation, Android.Manifest.Permission.AccessFineLocation };

                if (ActivityCompat.ShouldShowRequestPermissionRationale(this,
                    Android.Manifest.Permission.AccessFineLocation))
                {
                    ActivityCompat.RequestPermissions(this, permissionList, 1);
                }
                else
                {
                    ActivityCompat.RequestPermissions(this, permissionList, 1);
                };
            });
            alert.SetNegativeButton("Я ещё подумаю", (senderAlert, args) =>
            {
                Toast.MakeText(this, "Мы ждем вашего ответа!", ToastLength.Long).Show();
            });

            Dialog dialog = alert.Create();
            dialog.Show();
        }


        #endregion
        /// <summary>
        /// Back closes the drawer first if it is open. Only when it is closed is the exit tracked
        /// and the default back handling run.
        /// </summary>
        public override void OnBackPressed()
        {
            if (mDrawerLayout.IsDrawerOpen((int)GravityFlags.Left))
            {
                mDrawerLayout.CloseDrawer(mLeftDrawer);
            }
            else
            {
                //SendTracker
                string NameSender = "Действие";
                string NameParams = "Нажата кнопка";
                string NameDecription = "Выход";

                SendTracker(NameSender, NameParams, NameDecription);

                base.OnBackPressed();
            }
        }

        /// <summary>
        /// The hardware Menu key toggles the drawer. Returning true consumes the key, and all other
        /// keys go to the base class.
        /// </summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Menu)
            {
                if (mDrawerLayout.IsDrawerOpen((int)GravityFlags.Left))
                {
                    mDrawerLayout.CloseDrawer(mLeftDrawer);
                }
                else
                {
                    mDrawerLayout.OpenDrawer(mLeftDrawer);
                }
                Log.Info("ExamenC", "Нажата кнопка меню при на главном экране");

                return true;
            }

            return base.OnKeyDown(keyCode, e);
        }

        /// <summary>
        /// The tapped row fades out over 500 ms. The end action then restores its alpha, tracks the
        /// item text and runs the action for its position. Positions above 3 only get tracked.
        /// </summary>
        private void MLeftDrawer_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            e.View.Animate().SetDuration(500).Alpha(0f).WithEndAction(new Java.Lang.Runnable(() =>
            {
                // The item is read inside the end action, after the animation has finished, using
                // the position captured from the click event.
                Java.Lang.Object item = mLeftAdapter.GetItem(e.Position);
                mLeftAdapter.NotifyDataSetChanged();
                e.View.Alpha = 1f;

                string NameSender = "Действие";
                string NameParams = "Нажата кнопка меню главного экрана" + item.ToString();
                string NameDecription = item.ToString();

                SendTracker(NameSender, NameParams, NameDecription);

                if (e.Position == 0)
                {
                    PerehodNaSetting();
                }
                else
                if (e.Position == 1)
                {
                    PerehodNaReklameSvoznagrazdeniem();

                }
                else
                if (e.Position == 2)
                {
                    PerehodNaPokupku();
                }
                else
                if (e.Position == 3)
                {
                   this.Finish();
                }
            }));
        }

        /// <summary>
        /// Shows how many ad-free impressions one full video earns (from GetItemRewardedAd) and how
        /// many points the user has already collected (AdReklama.iNumberKillAd). The drawer is
        /// closed right after the dialog is shown.
        /// </summary>
        private void PerehodNaReklameSvoznagrazdeniem()
        {
            int iOstalos = AdReklama.iNumberKillAd;
            int iNumberReward = AdReklama.GetItemRewardedAd();

            StringBuilder builder = new StringBuilder();
            builder.Append("Просмотрите видеообъявление за вознаграждение, за полный просмотр вы отключите ");
            builder.Append(iNumberReward);
            builder.Append(" показов рекламы!");
            builder.Append(" (баллы отключения накапливаются!). У вас накопленно ");
            builder.Append(iOstalos.ToString());
            builder.Append(" баллов для отключения рекламы!");



            AndroidX.AppCompat.App.AlertDialog.Builder alert = new AndroidX.AppCompat.App.AlertDialog.Builder(this);

            alert.SetTitle("Супер предложение!!!");
            alert.SetMessage(builder.ToString());

            alert.SetPositiveButton("Просмотреть", (senderAlert, args) =>
            {
                // If the video has not loaded yet, a toast appears and the same builder creates
                // the dialog again, so the user can retry as many times as needed.
                if (AdReklama._rewardedAd.IsLoaded)
                {
                    AdlistenerRewardedAd adlistenerRewardedAd = new AdlistenerRewardedAd();
                    AdReklama._rewardedAd.Show(this, adlistenerRewardedAd);
                }
                else
                {
                    Toast.MakeText(this, "Видео еще не загрузилось попробуйте еще раз через секундочку", ToastLength.Long).Show();
                    Dialog dialogAgain = alert.Create();
                    dialogAgain.Show();
                }
            });

            alert.SetNegativeButton("Позже", (senderAlert, args) =>
            {
                Toast.MakeText(this, "щастье было так близко", ToastLength.Short).Show();
            });

            Dialog dialog = alert.Create();
            dialog.Show();

            mDrawerLayout.CloseDrawer(mLeftDrawer);   //закрываем боковое меню 
        }

        /// <summary>
        /// Opens Bonus_Activity with request code 0 and a fade transition, then closes the drawer.
        /// </summary>
        private void PerehodNaBonus()
        {
            var intentBonus = new Intent(this, typeof(Bonus_Activity));

            StartActivityForResult(intentBonus, 0);

            OverridePendingTransition(Resource.Animation.abc_fade_in, Resource.Animation.abc_fade_out);

            mDrawerLayout.CloseDrawer(mLeftDrawer);   //закрываем боковое меню            
        }

        /// <summary>
        /// Logs a purchase event, then opens the paid app's store page through a market URI.
        /// </summary>
        private void PerehodNaPokupku()
        {
            var options = new Bundle();
            options.PutString("item_id", "id_1");
            options.PutString("item_name", "переход на покупку");
            options.PutString("content_type", "покупка");

            FireBase.mFirebaseAnalytics.LogEvent("select_content", options);

            // Everything from "_Free" onward is cut off the package name: "a.b_Free" becomes
            // "a.b", the paid package id. The package name is expected to contain "_Free";
            // otherwise IndexOf returns -1 and Remove throws.
            string uriPkt = this.PackageName.Remove(this.PackageName.IndexOf("_Free"));
            Android.Net.Uri uri = Android.Net.Uri.Parse("market://details?id=" + uriPkt);
            Intent intentGo = new Intent(Intent.ActionView, uri);
            try
            {
                StartActivity(intentGo);
            }
            catch (ActivityNotFoundException e)
            {
                Toast.MakeText(this, "Извините но программа для покупки не найдена. " + e.ToString(), ToastLength.Long).Show();
            }
        }




        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);

            // The toggle is told about configuration changes so its drawer indicator stays correct
            // after, for example, a rotation.
            mDrawerToggle.OnConfigurationChanged(newConfig);
        }

        /// <summary>
        /// Saves the drawer state, the four settings, the permission flip value, the GPS-asked flag
        /// and the GPS counter, so they survive recreation.
        /// </summary>
        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);

            if (mDrawerLayout.IsDrawerOpen((int)GravityFlags.Left))
            {
                outState.PutString("DrawerState", "Opened");
            }
            else
            {
                outState.PutString("DrawerState", "Closed");
            }

            outState.PutBoolean("bSettingSound", bSettingSound);
            outState.PutBoolean("bSettingAB", bSettingAB);
            outState.PutBoolean("bSettingAV", bSettingAV);
            outState.PutBoolean("bSettingSA", bSettingSA);

            outState.PutInt("ProverkaPermission", ProverkaPermission);
            outState.PutBoolean("bBilZaprosGPS", bBilZaprosGPS);

            outState.PutInt("iSettingGPS", iSettingGPS);
        }

        /// <summary>
        /// This runs before OnResume. OnResume then reloads the settings and the GPS counter from
        /// Setting.dat whenever that file loads, so mainly bBilZaprosGPS and ProverkaPermission
        /// keep their restored values.
        /// </summary>
        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            base.OnRestoreInstanceState(savedInstanceState);

            if (savedInstanceState != null)
            {
                bSettingSound = savedInstanceState.GetBoolean("bSettingSound");
                bSettingAB = savedInstanceState.GetBoolean("bSettingAB");
                bSettingAV = savedInstanceState.GetBoolean("bSettingAV");
                bSettingSA = savedInstanceState.GetBoolean("bSettingSA");

                iSettingGPS = savedInstanceState.GetInt("iSettingGPS"); 

                ProverkaPermission = savedInstanceState.GetInt("ProverkaPermission");
                bBilZaprosGPS = savedInstanceState.GetBoolean("bBilZaprosGPS");
            }
        }

        protected override void OnPostCreate(Bundle savedInstanceState)
        {
            base.OnPostCreate(savedInstanceState);

            // Synced again after restore so the indicator matches whether the drawer is actually
            // open.
            mDrawerToggle.SyncState();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            try
            {
                // The toggle handles the home/drawer item. Any exception it throws is swallowed,
                // and the item goes to the base class.
                if (mDrawerToggle.OnOptionsItemSelected(item))
                {
                    return true;
                }
            }
            catch
            {
                return base.OnOptionsItemSelected(item);
            }

            return base.OnOptionsItemSelected(item);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            return base.OnCreateOptionsMenu(menu);
        }

        //==============================================кнопки
        void ButtonEkzanen_Click(object sender, EventArgs e)
        {
            // Exam button handler, attached in OnResume.
            PerehodNaEkzamen();
        }
        void ButtonObuchenie_Click(object sender, EventArgs e)
        {
            // Training button handler, attached in OnResume.
            PerehodNaMain();
        }

        void MyTextView_Click(object sender, EventArgs e)
        {
            // Opens the page in whatever app handles ACTION_VIEW, then tracks the tap.
            Android.Net.Uri uri = Android.Net.Uri.Parse("http://www.developer-site.example/service/razrabotka_programmnogo_obespecheniya/");

            Intent intent = new Intent(Intent.ActionView, uri);
            this.StartActivity(intent);

            //SendTracker
            string NameSender = "Действие";
            string NameParams = "Нажата гиперссылка";
            string NameDecription = "Переход на сайт www.developer-site.example";

            SendTracker(NameSender, NameParams, NameDecription);
        }

        /// <summary>
        /// Opens the training screen only when storage and WakeLock are granted, passing the
        /// category and the four settings with request code 0. On the first tap without permissions
        /// only the dialog appears.
        /// </summary>
        public void PerehodNaMain()
        {
            if (CheckPermission(2))
            {
                ZvukPoehal();

                Intent intentMain = new Intent(this, typeof(Obuchenie_Bileti_Kat));
                intentMain.PutExtra("Kat_Bilet", CurrentKat);
                intentMain.PutExtra("bSettingSound", bSettingSound);
                intentMain.PutExtra("bSettingAB", bSettingAB);
                intentMain.PutExtra("bSettingAV", bSettingAV);
                intentMain.PutExtra("bSettingSA", bSettingSA);
                StartActivityForResult(intentMain, 0);

                OverridePendingTransition(Resource.Animation.abc_fade_in, Resource.Animation.abc_fade_out);
            }
        }

        /// <summary>
        /// The exam event is logged before the permission gate, so blocked attempts are counted
        /// too.
        /// </summary>
        void PerehodNaEkzamen()
        {
            var options = new Bundle();
            options.PutString("item_id", "id_2");
            options.PutString("item_name", "переход на экзамен");
            options.PutString("content_type", "экзамен");

            FireBase.mFirebaseAnalytics.LogEvent("select_content", options);

            if (CheckPermission(2))
            {
                ZvukPoehal();
                // Next(0, 14) returns 0 to 13 inclusive. The result is sent as a string in
                // "Nomer_Bileta", for example "7".
                Random rand = new Random();
                int RandomBilet = rand.Next(0, 14);


                Intent intentEkzamen = new Intent(this, typeof(Main_Ekzamen));
                intentEkzamen.PutExtra("Kat_Bilet", CurrentKat);
                intentEkzamen.PutExtra("Reshim", "Экзамен");
                intentEkzamen.PutExtra("Nomer_Bileta", RandomBilet.ToString());
                intentEkzamen.PutExtra("bSettingSound", bSettingSound);
                intentEkzamen.PutExtra("bSettingAB", bSettingAB);
                intentEkzamen.PutExtra("bSettingAV", bSettingAV);
                intentEkzamen.PutExtra("bSettingSA", bSettingSA);

                StartActivityForResult(intentEkzamen, 1);

                OverridePendingTransition(Resource.Animation.abc_fade_in, Resource.Animation.abc_fade_out);
            }
        }

        /// <summary>
        /// Uses request code 2. Settings changed on that screen take effect here through the
        /// Setting.dat reload in OnResume.
        /// </summary>
        private void PerehodNaSetting()
        {
            Intent intentSetting = new Intent(this, typeof(Setting));

            StartActivityForResult(intentSetting, 2);
            OverridePendingTransition(Resource.Animation.abc_fade_in, Resource.Animation.abc_fade_out);

            mDrawerLayout.CloseDrawer(mLeftDrawer);
        }

        protected override void OnStop()
        {
            base.OnStop();            //любая активность может быть перекрыта другой
        }

        /// <summary>
        /// Disposes the managed wrappers of the buttons and labels. OnResume looks the views up
        /// again, so the next resume gets new wrappers. The ad is paused and the license checker
        /// released.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();            //любая активность может быть перекрыта другой

            // MyTextView was set in OnResume, so this depends on OnResume having run before this
            // pause.
            MyTextView.Dispose();


            Button BObuchit = FindViewById<Button>(Resource.Id.ButtonObuchenie);
            Button BEkzam = FindViewById<Button>(Resource.Id.ButtonEkzanen);
            Button BMara = FindViewById<Button>(Resource.Id.ButtonMarafon);
            Button BIzbr = FindViewById<Button>(Resource.Id.ButtonIzbranoe);
            ImageView ImageKat = FindViewById<Android.Widget.ImageView>(Resource.Id.imageKat);
            TextView TextKat = FindViewById<TextView>(Resource.Id.textKatEkzamen);
            TextView TextCount = FindViewById<TextView>(Resource.Id.textCount);

            BObuchit.Dispose();
            BEkzam.Dispose();
            BMara.Dispose();
            BIzbr.Dispose();
            ImageKat.Dispose();
            TextKat.Dispose();
            TextCount.Dispose();

            AdReklama.Pause();
            Log.Info("ExamenC", "Запуск паузы главного экрана");


            if (checker != null)
            {
                checker.OnDestroy();
            }
        }

        /// <summary>
        /// Starts a new license check on every resume. The callbacks Allow, DontAllow and
        /// ApplicationError receive the result and destroy the checker.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();    //возвращение к той видимости что была до паузы


            StrictPolicy policy = new StrictPolicy();
            
            checker = new LicenseChecker(this, policy, StaticKat.AppPublicKeyBase64);
            checker.CheckAccess(this);
            // The policy wrapper is disposed right after CheckAccess is called; the checker holds
            // its own reference to it.
            policy.Dispose();




            // Firebase is initialised here as well, in case the app object is still missing.
            if (FireBase.mFirebaseMyApp == null)
            {
                FireBase.RunFirebaseInitializ();
                FireBase.RunFirebaseInstanceId();
            }


            // Same parsing as in OnCreate: it picks up any changes written by the settings screen
            // while this one was paused.
            MassivSetting LoadMas = SaveLoadSetting.LoadBinaryFormate("Setting.dat");
            if (LoadMas != null)
            {
                if (LoadMas.MassSetting[0] == 1)
                {
                    bSettingSound = true;
                }
                else
                {
                    bSettingSound = false;
                }

                if (LoadMas.MassSetting[1] == 1)
                {
                    bSettingAV = true;
                }
                else
                {
                    bSettingAV = false;
                }

                if (LoadMas.MassSetting[2] == 1)
                {
                    bSettingAB = true;
                }
                else
                {
                    bSettingAB = false;
                }

                if (LoadMas.MassSetting[3] == 1)
                {
                    bSettingSA = true;
                }
                else
                {
                    bSettingSA = false;
                }

                iSettingGPS = LoadMas.MassSetting[4];


                LoadMas = null;
            }

            //*********************** Новые изменения для формы

            MyTextView = FindViewById<TextView>(Resource.Id.MyTextView);
            // The handlers are attached on each resume to the view wrappers just looked up.
            // Missing buttons are skipped through the null checks, but MyTextView is not checked.
            MyTextView.Click += MyTextView_Click;

            Button ButtonObuchenie = FindViewById<Button>(Resource.Id.ButtonObuchenie);
            if (ButtonObuchenie != null)
            {
                ButtonObuchenie.Click += ButtonObuchenie_Click;
            }

            Button ButtonEkz = FindViewById<Button>(Resource.Id.ButtonEkzanen);
            if (ButtonEkz != null)
            {
                ButtonEkz.Click += ButtonEkzanen_Click;
            }

            Button ButtonMarafon = FindViewById<Button>(Resource.Id.ButtonMarafon);
            if (ButtonMarafon != null)
            {
                ButtonMarafon.Click += ButtonMarafon_Click;
            }

            Button ButtonIzbranoe = FindViewById<Button>(Resource.Id.ButtonIzbranoe);
            if (ButtonIzbranoe != null)
            {
                ButtonIzbranoe.Click += ButtonIzbranoe_Click;
            }

            //****************** реклама **************
            LinearLayout linearLaout = FindViewById<LinearLayout>(Resource.Id.linearLayout1);
            if (linearLaout != null)
            {
                AdReklama.AddLinearLayout(linearLaout); // указали куда добавлять!
            }
            AdReklama.AddViewAdToLinearLayout();           // Добавили форму в линейку!
            AdReklama.Resume();

            //задаем вопрос про геолокацию (не более нескольких раз и НЕ ЧАЩЕ ОДНОГО РАЗА ЗА СЕССИЮ)
            if ((iSettingGPS <= 5) && (!bBilZaprosGPS))
            {
                CheckPermission(1);   // проверка только для GPS - а 

                bBilZaprosGPS = true;
                iSettingGPS++;

                // The file is re-read so that only slot 4 changes before saving. If the file
                // cannot be loaded, the increment stays in memory only.
                MassivSetting LoadMas1 = SaveLoadSetting.LoadBinaryFormate("Setting.dat");
                if (LoadMas1 != null)
                {
                    LoadMas1.MassSetting[4] = iSettingGPS;

                    SaveLoadSetting.SaveBinaryFormate(LoadMas1, "Setting.dat");
                    LoadMas1 = null;
                }
            }

            //СОбытия мониторинга
            string NameSender = "Показ экрана";
            string NameParams = "Показан главный экран";
            string NameDecription = "";

            SendTracker(NameSender, NameParams, NameDecription);

            Log.Info("ExamenC", "Перезапуск главного экрана");
        }

        void ButtonMarafon_Click(object sender, EventArgs e)
        {
            // Marathon button handler, attached in OnResume.
            PerehodNaMarafon();
        }

        void ButtonIzbranoe_Click(object sender, EventArgs e)
        {
            // Mistakes button handler, attached in OnResume.
            PerehodNaIzbranoe();
        }

        /// <summary>
        /// The marathon choice appears as a dialog fragment instead of an activity. Its style is
        /// set after Show, and it is gated by the same permission check.
        /// </summary>
        void PerehodNaMarafon()
        {
            if (CheckPermission(2))
            {
                DialogMarafon diag = new DialogMarafon();
                diag.Show(SupportFragmentManager, "dialog_fragment");
                diag.SetStyle((int)DialogFragmentStyle.NoTitle, Resource.Style.MyTheme_DialogCustomAnimationMAFON);
            }
        }

        /// <summary>
        /// Opens Marafon limited to the user's mistakes: "bShowAllTicket" is false and the heading
        /// is "Ваши ошибки". It uses request code 1, the same code as the exam.
        /// </summary>
        void PerehodNaIzbranoe()
        {
            if (CheckPermission(2))
            {
                ZvukPoehal();

                Intent intentMarafon = new Intent(this, typeof(Marafon));
                intentMarafon.PutExtra("bSettingSound", bSettingSound);
                intentMarafon.PutExtra("bSettingAB", bSettingAB);
                intentMarafon.PutExtra("bSettingAV", bSettingAV);
                intentMarafon.PutExtra("bSettingSA", bSettingSA);


                intentMarafon.PutExtra("bShowAllTicket", false);
                intentMarafon.PutExtra("Zagolovok", "Ваши ошибки");

                StartActivityForResult(intentMarafon, 1);

                OverridePendingTransition(Resource.Animation.abc_fade_in, Resource.Animation.abc_fade_out);
            }
        }

        /// <summary>
        /// Disposes the view wrappers, the drawer objects, the license checker and the media
        /// player, the last two only when they are not null. The drawer objects are all guarded by
        /// the mDrawerLayout null check.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();


            Button BObuchit = FindViewById<Button>(Resource.Id.ButtonObuchenie);
            Button BEkzam = FindViewById<Button>(Resource.Id.ButtonEkzanen);
            Button BMara = FindViewById<Button>(Resource.Id.ButtonMarafon);
            Button BIzbr = FindViewById<Button>(Resource.Id.ButtonIzbranoe);


            ImageView ImageKat = FindViewById<Android.Widget.ImageView>(Resource.Id.imageKat);
            TextView TextKat = FindViewById<TextView>(Resource.Id.textKatEkzamen);
            TextView TextCount = FindViewById<TextView>(Resource.Id.textCount);

            TextView textCountBilet = FindViewById<TextView>(Resource.Id.MyTextView);

            BObuchit.Dispose();
            BEkzam.Dispose();
            BMara.Dispose();
            BIzbr.Dispose();

            ImageKat.Dispose();
            TextKat.Dispose();
            TextCount.Dispose();
            textCountBilet.Dispose();


            if (mDrawerLayout != null)
            {
                mDrawerLayout.Dispose();
                mLeftDrawer.Dispose();
                mLeftAdapter.Dispose();
                mDrawerToggle.Dispose();
            }


            if (checker != null)
            {
                checker.OnDestroy();
            }

            // Release frees the native player that ZvukPoehal created.
            if (playerAudio != null)
            {
                playerAudio.Release();
            }

            Log.Info("ExamenC", "Запуск разрушителя главного экрана");
        }

        /// <summary>
        /// Plays the start sound only while bSettingSound is false. If the sound is already
        /// playing, the player is stopped, reset, released and created again, so it restarts from
        /// the beginning instead of overlapping.
        /// </summary>
        public void ZvukPoehal()      //переход на экзамен со звуком
        {
            if (!bSettingSound)
            {
                if (playerAudio == null)
                {
                    playerAudio = MediaPlayer.Create(this, Resource.Raw.zvukP);
                }

                if (playerAudio.IsPlaying)
                {
                    playerAudio.Stop();
                    playerAudio.Reset();
                    playerAudio.Release();
                    playerAudio = MediaPlayer.Create(this, Resource.Raw.zvukP);
                    playerAudio.Start();
                }
                else
                {
                    playerAudio.Start();
                }
            }
        }


        /// <summary>
        /// Sends analytics only while bSettingSA is true. Category, action and label are joined as
        /// "a, b, c" into item_name. Any exception, including missing analytics, is caught and
        /// reported with a toast.
        /// </summary>
        protected void SendTracker(string sCategory, string sAction, string sLabel)
        {
            if (bSettingSA)
            {
                try
                {
                    var options = new Bundle();
                    options.PutString("item_id", "id_5");
                    options.PutString("item_name", sCategory + ", " + sAction + ", " + sLabel);
                    options.PutString("content_type", "общее сообщение");

                    FireBase.mFirebaseAnalytics.LogEvent("select_content", options);

                }
                catch
                {
                    Toast.MakeText(Android.App.Application.Context, "4) Произошла ошибка отправки аналитики. Напишите об этом отзыв!", ToastLength.Long).Show();
                }
            }
        }

        /// <summary>
        /// Stores the given category as the shared StaticKat.CurrentKategory, which OnCreate clones
        /// on the next creation.
        /// </summary>
        public void CallBackProcLoadKat(КатегорияКласс paramCurrentKategory)
        {
            StaticKat.CurrentKategory = paramCurrentKategory;
        }

        /// <summary>
        /// Adds the earned count to the stored ad-disable points and persists them. The dialog in
        /// PerehodNaReklameSvoznagrazdeniem reads these points back.
        /// </summary>
        public void OnRewardedVideoFinished(int iCount, String sNname)
        {
            AdReklama.iNumberKillAd += iCount;
            AdReklama.SavePreferences();
        }


        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)   //мы не используем результат выполнения, всегда переходим дальше
        {
            // An empty result array, as returned when a request is interrupted, is ignored.
            // Otherwise only the first grant result and the first permission name are logged.
            if (grantResults.Length > 0)
            {
                switch (requestCode)
                {
                    // Request code 1 comes from the GPS dialog; the result is logged only when
                    // analytics exists.
                    case 1:     //1 использование GPS для геолокации - НЕОБЯЗАТЕЛЬНОЕ!
                        {                            
                            if (grantResults[0] == Android.Content.PM.Permission.Granted)
                            {
                                if (FireBase.mFirebaseAnalytics != null)
                                {
                                    var options = new Bundle();
                                    options.PutString("item_id", "id_7");
                                    options.PutString("item_name", "Доступ предоставлен");
                                    options.PutString("content_type", "Доступ предоставлен для GPS " + permissions[0]);

                                    FireBase.mFirebaseAnalytics.LogEvent("select_content", options);
                                    Log.Info("ExamenC", "Доступ предоставлен для GPS");
                                }
                            }
                            else
                            {
                                if (FireBase.mFirebaseAnalytics != null)
                                {
                                    var options = new Bundle();
                                    options.PutString("item_id", "id_8");
                                    options.PutString("item_name", "Доступ не предоставлен");
                                    options.PutString("content_type", "Доступ не предоставлен для GPS " + permissions[0]);

                                    FireBase.mFirebaseAnalytics.LogEvent("select_content", options);
                                    Log.Info("ExamenC", "Доступ не предоставлен для GPS");
                                }
                            }                            
                            break;                            
                        }

                    // Request code 2 comes from both the storage dialog and the WakeLock dialog,
                    // so permissions[0] names whichever permission was asked for.
                    case 2:      //2 чтение и запись на диск, WakeLock
                        {
                            if (grantResults[0] == Android.Content.PM.Permission.Granted)
                            {
                                if (FireBase.mFirebaseAnalytics != null)
                                {
                                    var options = new Bundle();
                                    options.PutString("item_id", "id_7");
                                    options.PutString("item_name", "Доступ предоставлен");
                                    options.PutString("content_type", "Доступ предоставлен для Чтения " + permissions[0]);

                                    FireBase.mFirebaseAnalytics.LogEvent("select_content", options);
                                    Log.Info("ExamenC", "Доступ предоставлен для Чтения");
                                }
                            }
                            else
                            {
                                if (FireBase.mFirebaseAnalytics != null)
                                {
                                    var options = new Bundle();
                                    options.PutString("item_id", "id_8");
                                    options.PutString("item_name", "Доступ не предоставлен");
                                    options.PutString("content_type", "Доступ не предоставлен для Чтения " + permissions[0]);

                                    FireBase.mFirebaseAnalytics.LogEvent("select_content", options);
                                    Log.Info("ExamenC", "Доступ не предоставлен для Чтения");
                                }
                            }

                            break;
                        }
                }
            }
        }

        public void AccessCoarseLocationResponse(int p0)
        {            
        }

        public void WriteExternalStorageResponse(int p0)
        {            
        }

     //--------------------- лицензирование
    public void Allow([GeneratedEnum] PolicyResponse reason) //ILicenseCheckerCallback.Allow              
    {       
        // Stores the policy response in the static CheckedLicense field and releases the checker.
        // This screen does not act on the result itself.
        CheckedLicense.policyResponse = reason;
        checker.OnDestroy();
        }

    public void ApplicationError([GeneratedEnum] LicenseCheckerErrorCode errorCode) //ILicenseCheckerCallback.ApplicationError              
    {
        // Stores the error code from the license check in CheckedLicense and releases the checker.
        CheckedLicense.licenseCheckerErrorCode = errorCode;
        checker.OnDestroy();
    }

    public void DontAllow([GeneratedEnum] PolicyResponse reason) //ILicenseCheckerCallback.DontAllow              
    {       
        // Uses the same field as Allow, so the last callback received decides the stored policy
        // response.
        CheckedLicense.policyResponse = reason;
        checker.OnDestroy();
    }
}
}
