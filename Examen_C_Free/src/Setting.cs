/*
 * Settings screen that keeps four check boxes, cbNo0 to cbNo3, in step with slots 0 to 3 of the
 * MassSetting array stored in Setting.dat through SaveLoadSetting. OnResume loads the file and
 * sets each box from its slot, writing first-run defaults when nothing loads. OnPause reads the
 * boxes back as 1 or 0 and saves the file again. The AdMob layout is handed to AdReklama on create
 * and on resume, with AdReklama.Resume and AdReklama.Pause following the activity's lifecycle. A
 * button opens the store page for rating the app.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Crashlytics;
using Google.Android.Vending.Licensing;
using Java.Lang;

namespace Examen_C_Free
{

    [Activity(Label = "Настройки", Theme = "@style/MyTheme", Icon = "@drawable/iconT")]
    class Setting : AppCompatActivity
    {

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            Window.AddFlags(WindowManagerFlags.Fullscreen);

            // Create your application here
            SetContentView(Resource.Layout.Setting);

            LinearLayout AdMob = FindViewById<LinearLayout>(Resource.Id.AdMob);
            AdReklama.AddLinearLayout(AdMob);
            AdReklama.AddViewAdToLinearLayout();
            // LoadAd is called only here, once per activity creation. OnResume re-attaches the
            // layout and resumes instead of loading again.
            AdReklama.LoadAd(0);

            // Home-as-up shows the back arrow; OnOptionsItemSelected turns its click into
            // OnBackPressed.
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);
            SupportActionBar.SetIcon(Resource.Drawable.k0112);
            Log.Info("ExamenC", "Создание экрана настроек");
            string Scrin = "Экран настроек";
            SendScreenNameAnalytics(Scrin);

            Button ButtonOtziv = FindViewById<Button>(Resource.Id.ButtonOtziv);
            ButtonOtziv.Click += ButtonOtziv_Click;
        }

        private void ButtonOtziv_Click(object sender, EventArgs e)
        {

            var Parsed = Android.Net.Uri.Parse("market://details?id=" + this.PackageName); // Requires the PackageName from context
            var RatingIntent = new Intent(Intent.ActionView, Parsed);
            try
            {
                StartActivity(RatingIntent);//Старт интент даже если его нет.
            }
            catch (ActivityNotFoundException e1)
            {
                // When no installed app handles the market link, the user sees a toast with the
                // exception text instead of a crash.
                Toast.MakeText(this, "Извините но программа для отзыва не найдена. " + e1.ToString(), ToastLength.Long).Show();
            }
        }

        /// <summary>
        /// Only writes a log line; NameScreen is not used.
        /// </summary>
        protected void SendScreenNameAnalytics(string NameScreen)
        {
            Log.Info("ExamenC", "Отсылаем аналитику с экрана настроек");
        }


        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            base.OnOptionsItemSelected(item);
            // Every menu item is reported as handled; home/up leaves the screen, as Back does.
            if (item.ItemId == Android.Resource.Id.Home) { OnBackPressed(); }
            return true;
        }

        protected override void OnPause()
        {

            // Saved on pause, before the screen returned to resumes and reads Setting.dat.
            // Loading first keeps slots other than 0 to 3 as they were saved. A fresh
            // MassivSetting is used when nothing loads.
            MassivSetting massivSetting = SaveLoadSetting.LoadBinaryFormate("Setting.dat");
            if (massivSetting == null) { massivSetting = new MassivSetting(); }

            CheckBox cbNo0 = FindViewById<CheckBox>(Resource.Id.cbNo0);
            CheckBox cbNo1 = FindViewById<CheckBox>(Resource.Id.cbNo1);
            CheckBox cbNo2 = FindViewById<CheckBox>(Resource.Id.cbNo2);
            CheckBox cbNo3 = FindViewById<CheckBox>(Resource.Id.cbNo3);


            // Example: cbNo1 and cbNo2 checked and the others not gives 0,1,1,0 in slots 0 to 3.
            // Slot 4 and any later slots keep the values just loaded.
            int element1, element2, element3, element4;
            element1 = 0;
            element2 = 0;
            element3 = 0;
            element4 = 0;

                if (cbNo0.Checked) { element1 = 1; }
                if (cbNo1.Checked) { element2 = 1; }
                if (cbNo2.Checked) { element3 = 1; }
                if (cbNo3.Checked) { element4 = 1; }


            massivSetting.MassSetting[0] = element1;
            massivSetting.MassSetting[1] = element2;
            massivSetting.MassSetting[2] = element3;
            massivSetting.MassSetting[3] = element4;
            SaveLoadSetting.SaveBinaryFormate(massivSetting, "Setting.dat");

            massivSetting = null;
            // The Java wrappers are disposed only after their Checked values are read. The next
            // resume looks the boxes up again with FindViewById.
            cbNo0.Dispose();
            cbNo1.Dispose();
            cbNo2.Dispose();
            cbNo3.Dispose();
            // The base pause and AdReklama.Pause run only after the file has been written.
            base.OnPause();
            AdReklama.Pause();
        }

        protected override void OnResume()
        {
            base.OnResume();

            MassivSetting massivSetting = SaveLoadSetting.LoadBinaryFormate("Setting.dat");
            if (massivSetting == null)
            {
                massivSetting = new MassivSetting();

                // First-run defaults are 0,1,0,1,0, so cbNo1 and cbNo3 start checked. Writing
                // index 4 needs MassSetting to hold at least five entries.
                massivSetting.MassSetting[0] = 0;
                massivSetting.MassSetting[1] = 1;
                massivSetting.MassSetting[2] = 0;

                massivSetting.MassSetting[3] = 1;

                massivSetting.MassSetting[4] = 0;
                SaveLoadSetting.SaveBinaryFormate(massivSetting, "Setting.dat");

                // The defaults are shown at once, so OnPause saves them back unchanged.
                FindViewById<CheckBox>(Resource.Id.cbNo0).Checked = false;
                FindViewById<CheckBox>(Resource.Id.cbNo1).Checked = true;
                FindViewById<CheckBox>(Resource.Id.cbNo2).Checked = false;
                FindViewById<CheckBox>(Resource.Id.cbNo3).Checked = true;
                massivSetting = null;

            }
            else
            {

                CheckBox cbNo0 = FindViewById<CheckBox>(Resource.Id.cbNo0);
                CheckBox cbNo1 = FindViewById<CheckBox>(Resource.Id.cbNo1);
                CheckBox cbNo2 = FindViewById<CheckBox>(Resource.Id.cbNo2);
                CheckBox cbNo3 = FindViewById<CheckBox>(Resource.Id.cbNo3);

                // Only the stored value 1 checks a box; 0 or any other number leaves it unchecked.
                if (massivSetting.MassSetting[0] == 1) { cbNo0.Checked = true; }
                else { cbNo0.Checked = false; }
                if (massivSetting.MassSetting[1] == 1) { cbNo1.Checked = true; }
                else { cbNo1.Checked = false; }
                if (massivSetting.MassSetting[2] == 1) { cbNo2.Checked = true; }
                else { cbNo2.Checked = false; }
                if (massivSetting.MassSetting[3] == 1) { cbNo3.Checked = true; }
                else { cbNo3.Checked = false; }

                massivSetting = null;
                cbNo0.Dispose();
                cbNo1.Dispose();
                cbNo2.Dispose();
                cbNo3.Dispose();
            }

            // The AdMob layout is passed to AdReklama again on every resume, ahead of
            // AdReklama.Resume.
            LinearLayout AdMob = FindViewById<LinearLayout>(Resource.Id.AdMob);
            AdReklama.AddLinearLayout(AdMob);
            AdReklama.AddViewAdToLinearLayout();
            AdReklama.Resume();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            return base.OnCreateOptionsMenu(menu);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
    }
}
