/*
 * Runs the marathon quiz screen. It pages through a category's questions, counts right and wrong
 * first answers, and writes each answer to OtvetMarafon.dat so that later runs can filter on it.
 * OnCreate takes its options from the Intent or from saved state, builds
 * MarafonFragmentPagerAdapterX (which picks the questions to list from the stored answers), and
 * registers a page callback that retitles the bar and shows ads at set positions. ObnovitForm
 * packs one question for display, and Zapisati_User_Otvet records an answer and updates the
 * tallies. The menu items clear answers and relaunch this activity with a fresh Intent, finishing
 * the current instance.
 */
using System;
using System.Linq;
using System.Text;
using System.Timers;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using DLLSerealiz;
using Android.App;
using Android.OS;
using Android.Gms.Ads;
using Android.Gms.Ads.Rewarded;
using Android.Graphics.Drawables;
using Android.Util;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using AndroidX.ViewPager2.Widget;

namespace Examen_C_Free
{
    /// <summary>
    /// The label is the same literal title that OnCreate and OnCreateOptionsMenu compare
    /// sNameActivity against; any other title passed in the Intent switches the screen to
    /// error-work mode.
    /// </summary>
    [Activity(Label = "МАРАФОН", Icon = "@drawable/iconT", Theme = "@style/MyTheme")]
    public class Marafon : AppCompatActivity
    {
        /// <summary>
        /// These four flags are read from the Intent or the saved Bundle in OnCreate, saved again
        /// in OnSaveInstanceState and passed on unchanged when a menu item relaunches the screen.
        /// bAllBilet also goes to the adapter: true lists every question, and false lists only
        /// those whose stored answer is not the right one.
        /// </summary>
        public Boolean bSettingSA = true;
        public Boolean bAllBilet = true;
        public Boolean bSettingAB;
        public Boolean bSettingAV;

        /// <summary>
        /// While true, the page callback may show ads at the positions it checks; a positive
        /// AdReklama.iNumberKillAd suppresses them regardless.
        /// </summary>
        public Boolean AppodealView = true;
        public int CountShowAppodeal = 1;

        /// <summary>
        /// Set to true when the title is anything other than the marathon literal, a null title
        /// included; nothing here sets it back to false. In this mode the adapter leaves out
        /// questions with no stored marathon answer.
        /// </summary>
        public Boolean bRabotaNadOshibkami;

        public String sNameActivity;

        /// <summary>
        /// Filled in OnCreate. The menu handlers and ObnovitForm test it for null, while the two
        /// answer writers rely on their catch blocks instead.
        /// </summary>
        public КатегорияКласс CurrentKategory;
        public Билет CurrentBilet;
        /// <summary>
        /// Overwritten by each ObnovitForm call, so it holds the last question packed, which is not
        /// necessarily the page on screen.
        /// </summary>
        public Вопросы CurrentVopros;

        /// <summary>
        /// Only read by ObnovitForm, which sends them as strings in slots 10 to 12.
        /// </summary>
        public int ТекущийРежимТестирования;
        public int ЭкзаменНачат;
        public int ЭкзаменОкончен;

        /// <summary>
        /// The counts for this screen start at zero on a fresh launch and come back from the Bundle
        /// after recreation. Zapisati_User_Otvet raises the total and exactly one of the other two
        /// for each first answer.
        /// </summary>
        public int КоличествоВерныхОтветов;
        public int КоличествоНеВерныхОтветов;
        public int КоличествоВсегоОтветов;
        
        ToggleButton btnOtvet1, btnOtvet2, btnOtvet3, btnOtvet4, btnOtvet5
                            , btnOtvet6, btnOtvet7, btnOtvet8;

        /// <summary>
        /// The order matters: the layout must be set before any FindViewById, and the category must
        /// be read before the adapter is built from it.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Window.AddFlags(WindowManagerFlags.Fullscreen);
            SetContentView(Resource.Layout.ekzamen);

            CurrentKategory = (КатегорияКласс)StaticKat.Clone();

            // A null Bundle means a fresh launch, so the options come from the Intent with
            // defaults and the counters stay at zero. After recreation, the values written by
            // OnSaveInstanceState are used instead, including the three counters.
            if (savedInstanceState == null)
            {
                bSettingAB = Intent.GetBooleanExtra("bSettingAB", false);
                bSettingAV = Intent.GetBooleanExtra("bSettingAV", false);
                bSettingSA = Intent.GetBooleanExtra("bSettingSA", true);
                bAllBilet = Intent.GetBooleanExtra("bShowAllTicket", true);
                sNameActivity = Intent.GetStringExtra("Zagolovok");
            }
            else
            {
                bSettingAB = savedInstanceState.GetBoolean("bSettingAB");
                bSettingAV = savedInstanceState.GetBoolean("bSettingAV");
                bSettingSA = savedInstanceState.GetBoolean("bSettingSA");
                bAllBilet = savedInstanceState.GetBoolean("bShowAllTicket");
                sNameActivity = savedInstanceState.GetString("Zagolovok");
                КоличествоВерныхОтветов = savedInstanceState.GetInt("КоличествоВерныхОтветов");
                КоличествоНеВерныхОтветов = savedInstanceState.GetInt("КоличествоНеВерныхОтветов");
                КоличествоВсегоОтветов = savedInstanceState.GetInt("КоличествоВсегоОтветов");
            }

            // Any title other than the exact literal selects error-work mode, so the adapter then
            // hides questions that have no stored answer.
            if (sNameActivity != "МАРАФОН")
            {
                bRabotaNadOshibkami = true;
            }

            // The ВторойЗаход extra limits retries. The first failure relaunches
            // StartScreenActivity with the extra set to 1. A launch that already carries 1 only
            // shows an error and closes.
            if (CurrentKategory == null)
            {
                int iReload = this.Intent.GetIntExtra("ВторойЗаход", 0);
                if (iReload == 1)
                {
                    Toast.MakeText(this.ApplicationContext, "Ошибка загрузки Программы!", ToastLength.Long).Show();
                    this.Finish();
                    return;
                }
                else
                {
                    try
                    {
                        Intent newIntent = new Intent(this, typeof(StartScreenActivity));
                        newIntent.PutExtra("ВторойЗаход", 1);
                        StartActivity(newIntent);
                    }
                    catch
                    {
                        Toast.MakeText(this.ApplicationContext, "Ошибка загрузки главного меню!", ToastLength.Long).Show();
                    }
                    // The slide animation is set right after StartActivity so that it applies to
                    // this transition.
                    OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_left);
                    this.Finish();
                }
            }

            // Ads resume only when a connection is reported; otherwise the user sees a toast and
            // the screen carries on.
            if (AdReklama.CheckDataConnection())
            {
                AdReklama.Resume();
            }
            else
            {
                Toast.MakeText(this.ApplicationContext, "Нет соединения с интернетом!", ToastLength.Long).Show();
            }

            Log.Info("ExamenC", "Запуск экрана " + sNameActivity);

            ViewPager2 pager = FindViewById<ViewPager2>(Resource.Id.viewPagerVopros);
            pager.Orientation = ViewPager2.OrientationHorizontal;  
            // Keeps up to eight pages on each side of the current one alive, so nearby questions
            // are not rebuilt on every swipe.
            pager.OffscreenPageLimit = 8;

            // The adapter is created only while the pager has none, and SetCurrentItem(0, false)
            // jumps to the first page without animation.
            if (pager.Adapter == null)
            {
                pager.Adapter = new MarafonFragmentPagerAdapterX(SupportFragmentManager, CurrentKategory, bAllBilet, bRabotaNadOshibkami, this.Lifecycle);                
                pager.SetCurrentItem(0, false);
            }

            // The callback captures the title now, so the bar shows sNameActivity as it is at this
            // point.
            pager.RegisterOnPageChangeCallback(new ViewPager_PageSelected(this.SupportActionBar, this, sNameActivity));

            AndroidX.AppCompat.App.ActionBar ActionBar = this.SupportActionBar;
            ActionBar.SetIcon(null);
            ActionBar.SetDisplayShowTitleEnabled(true);
            ActionBar.SetDisplayUseLogoEnabled(false);
            ActionBar.Title = sNameActivity;

            // Each weight is the count plus one. With 3 right and 0 wrong the weights are 4 and 1,
            // so the spare row space splits 4:1.
            Button BtnRez1 = FindViewById<Button>(Resource.Id.btnColVernih);
            Button BtnRez2 = FindViewById<Button>(Resource.Id.btnColNeVernih);
            BtnRez1.SetText(КоличествоВерныхОтветов.ToString(), TextView.BufferType.Normal);
            BtnRez1.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent, КоличествоВерныхОтветов + 1);
            BtnRez2.SetText(КоличествоНеВерныхОтветов.ToString(), TextView.BufferType.Normal);
            BtnRez2.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent, КоличествоНеВерныхОтветов + 1);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }


        protected override void OnPause()
        {
            base.OnPause();
            AdReklama.Pause();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Runs on every resume, in this order: AdReklama gets this screen's adView layout,
            // then adds its ad view to it, then resumes.
            AdReklama.AddLinearLayout(FindViewById<LinearLayout>(Resource.Id.adView));
            AdReklama.AddViewAdToLinearLayout();
            AdReklama.Resume();     
        }

        /// <summary>
        /// Called only when saved state exists. It re-reads the same keys as OnCreate's else branch
        /// and redraws the tally buttons, so the key names here, in OnCreate and in
        /// OnSaveInstanceState must all agree.
        /// </summary>
        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            base.OnRestoreInstanceState(savedInstanceState);
            if (savedInstanceState != null)
            {
                bSettingAB = savedInstanceState.GetBoolean("bSettingAB");
                bSettingAV = savedInstanceState.GetBoolean("bSettingAV");
                bSettingSA = savedInstanceState.GetBoolean("bSettingSA");
                bAllBilet = savedInstanceState.GetBoolean("bShowAllTicket");
                sNameActivity = savedInstanceState.GetString("Zagolovok");
                if (sNameActivity != "МАРАФОН")
                {
                    bRabotaNadOshibkami = true;
                }
                КоличествоВерныхОтветов = savedInstanceState.GetInt("КоличествоВерныхОтветов");
                КоличествоНеВерныхОтветов = savedInstanceState.GetInt("КоличествоНеВерныхОтветов");
                КоличествоВсегоОтветов = savedInstanceState.GetInt("КоличествоВсегоОтветов");

                Button BtnRez1 = FindViewById<Button>(Resource.Id.btnColVernih);
                Button BtnRez2 = FindViewById<Button>(Resource.Id.btnColNeVernih);
                BtnRez1.SetText(КоличествоВерныхОтветов.ToString(), TextView.BufferType.Normal);
                BtnRez1.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent, КоличествоВерныхОтветов + 1);
                BtnRez2.SetText(КоличествоНеВерныхОтветов.ToString(), TextView.BufferType.Normal);
                BtnRez2.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent, КоличествоНеВерныхОтветов + 1);
            }
        }

        /// <summary>
        /// bAllBilet is stored under bShowAllTicket, the same name as the Intent extra, so one key
        /// serves both sources.
        /// </summary>
        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            outState.PutBoolean("bSettingAB", bSettingAB);
            outState.PutBoolean("bSettingAV", bSettingAV);
            outState.PutBoolean("bSettingSA", bSettingSA);
            outState.PutBoolean("bShowAllTicket", bAllBilet);
            outState.PutString("Zagolovok", sNameActivity);
            outState.PutInt("КоличествоВерныхОтветов", КоличествоВерныхОтветов);
            outState.PutInt("КоличествоНеВерныхОтветов", КоличествоНеВерныхОтветов);
            outState.PutInt("КоличествоВсегоОтветов", КоличествоВсегоОтветов);
        }

        /// <summary>
        /// The marathon title gets ekzamen_menu and any other title gets ekzamen_menu_osh.
        /// OnOptionsItemSelected handles itemNew, cleanrezMarafon and cleanrezAllPrawil, and passes
        /// every other item to the base class.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            if (sNameActivity == "МАРАФОН")
            {
                MenuInflater.Inflate(Resource.Menu.ekzamen_menu, menu);
            }
            else
            {                
                MenuInflater.Inflate(Resource.Menu.ekzamen_menu_osh, menu);
            }
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.itemNew:
                    onClickMenuNew(item);
                    return true;

                case Resource.Id.cleanrezMarafon:
                    onClickMenuClearRez(item);
                    return true;

                case Resource.Id.cleanrezAllPrawil:
                    onClickMenuClearRezPravil(item);
                    return true;

                default:
                    return base.OnOptionsItemSelected(item);
            }
        }

        /// <summary>
        /// Starts over. It sets every question in the category back to 0, zeroes the tallies and
        /// relaunches this activity with all questions shown and the same options. It then finishes
        /// this instance so that only the new one remains. OtvetMarafon.dat is not touched here.
        /// </summary>
        private void onClickMenuNew(IMenuItem item)
        {
            if (CurrentKategory != null)
            {
                for (int i = 0; i < CurrentKategory.СписокБилетов.Count; i++)
                {
                    Билет bil = CurrentKategory.СписокБилетов[i];
                    for (int j = 0; j < bil.СписокВопросов.Count; j++)
                    {
                        bil.СписокВопросов[j].ОтвеченныйОтвет = 0;
                    }
                }
                КоличествоВерныхОтветов = 0;
                КоличествоНеВерныхОтветов = 0;
                КоличествоВсегоОтветов = 0;
                Intent intentMarafon = new Intent(this, typeof(Marafon));
                intentMarafon.PutExtra("bSettingAB", bSettingAB);
                intentMarafon.PutExtra("bSettingAV", bSettingAV);
                intentMarafon.PutExtra("bSettingSA", bSettingSA);
                intentMarafon.PutExtra("bShowAllTicket", true);
                intentMarafon.PutExtra("Zagolovok", sNameActivity);
                StartActivityForResult(intentMarafon, 1);
                OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_left);
                this.Finish();
            }
        }

        /// <summary>
        /// Same as onClickMenuNew except that the relaunch passes bShowAllTicket as false. The new
        /// adapter then drops any question whose stored answer equals its right answer; for
        /// example, a question stored as 2 with right answer 2 is left out.
        /// </summary>
        private void onClickMenuClearRezPravil(IMenuItem item)
        {
            if (CurrentKategory != null)
            {
                for (int i = 0; i < CurrentKategory.СписокБилетов.Count; i++)
                {
                    Билет bil = CurrentKategory.СписокБилетов[i];
                    for (int j = 0; j < bil.СписокВопросов.Count; j++)
                    {
                        bil.СписокВопросов[j].ОтвеченныйОтвет = 0;
                    }
                }
                КоличествоВерныхОтветов = 0;
                КоличествоНеВерныхОтветов = 0;
                КоличествоВсегоОтветов = 0;
                Intent intentMarafon = new Intent(this, typeof(Marafon));
                intentMarafon.PutExtra("bSettingAB", bSettingAB);
                intentMarafon.PutExtra("bSettingAV", bSettingAV);
                intentMarafon.PutExtra("bSettingSA", bSettingSA);
                intentMarafon.PutExtra("bShowAllTicket", false);
                intentMarafon.PutExtra("Zagolovok", sNameActivity);
                StartActivityForResult(intentMarafon, 1);
                OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_left);
                this.Finish();
            }
        }

        /// <summary>
        /// Overwrites OtvetMarafon.dat with a newly constructed MassivBiletMarafon, then clears the
        /// answers in memory and relaunches with all questions shown. The tallies are not zeroed
        /// here, but the relaunched screen starts without a Bundle, so its own counters begin at
        /// zero.
        /// </summary>
        private void onClickMenuClearRez(IMenuItem item)
        {
            if (CurrentKategory != null)
            {
                MassivBiletMarafon massivBilet = new MassivBiletMarafon { };
                SaveLoadOtvet.SaveBinaryFormate(massivBilet, "OtvetMarafon.dat");

                for (int i = 0; i < CurrentKategory.СписокБилетов.Count; i++)
                {
                    Билет bil = CurrentKategory.СписокБилетов[i];
                    for (int j = 0; j < bil.СписокВопросов.Count; j++)
                    {
                        bil.СписокВопросов[j].ОтвеченныйОтвет = 0;
                    }
                }

                Intent intentMarafon = new Intent(this, typeof(Marafon));
                intentMarafon.PutExtra("bSettingAB", bSettingAB);
                intentMarafon.PutExtra("bSettingAV", bSettingAV);
                intentMarafon.PutExtra("bSettingSA", bSettingSA);
                intentMarafon.PutExtra("bShowAllTicket", true);
                intentMarafon.PutExtra("Zagolovok", sNameActivity);
                StartActivityForResult(intentMarafon, 1);
                OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_left);
                this.Finish();
            }
        }

        /// <summary>
        /// Looks up the pager through the activity on each page change rather than holding a
        /// reference to it.
        /// </summary>
        public class ViewPager_PageSelected : ViewPager2.OnPageChangeCallback
        {
            private AndroidX.AppCompat.App.ActionBar supportActionBar;
            private Marafon appCompatActivity;
            private String sNameActivity;

            public ViewPager_PageSelected(AndroidX.AppCompat.App.ActionBar supportActionBar, Marafon appCompatActivity, string sNameActivity)
            {
                this.supportActionBar = supportActionBar;
                this.appCompatActivity = appCompatActivity;
                this.sNameActivity = sNameActivity;
            }

            public override void OnPageSelected(int position)
            {
                base.OnPageSelected(position);
                ViewPager2 pager = appCompatActivity.FindViewById<ViewPager2>(Resource.Id.viewPagerVopros);
                // The position is zero-based, so the first of 40 pages reads "МАРАФОН 1/40" when
                // that is the title.
                this.supportActionBar.Title = this.sNameActivity + " " + (position + 1).ToString() + "/" + pager.Adapter.ItemCount.ToString();
                // Ads come only when AppodealView is true and no iNumberKillAd credits remain. At
                // positions 9, 19 and so on, a loaded rewarded ad is shown first, otherwise a
                // loaded interstitial. At positions 5, 15 and so on, only the interstitial is
                // tried; for example, position 9 with no rewarded ad loaded falls back to the
                // interstitial.
                if (appCompatActivity.AppodealView && AdReklama.iNumberKillAd == 0)
                {
                    if ((position % 10 == 5) | (position % 10 == 9))
                    {
                        if (AdReklama._rewardedAd.IsLoaded && ((position % 10) == 9))
                        {
                            AdlistenerRewardedAd adlistenerRewardedAd = new AdlistenerRewardedAd();
                            // если вызов идёт из activity
                            AdReklama._rewardedAd.Show(appCompatActivity, adlistenerRewardedAd);
                        }
                        else if (AdReklama._InterstitialAd.IsLoaded == true)
                        {
                            AdReklama._InterstitialAd.Show();
                        }
                    }
                }
                // Runs on every page change, whether or not an ad was shown, and starts a new
                // interstitial request only when none is loaded and none is loading.
                if ((!AdReklama._InterstitialAd.IsLoaded) && (!AdReklama._InterstitialAd.IsLoading))
                {
                    AdReklama.NewRequest(2);
                    AdReklama.LoadAd(2);
                }
                //вычитание улучшителей
                if (AdReklama.iNumberKillAd > 0)
                {
                    // Credits are spent on the same positions that would show an ad, and the count
                    // is saved each time. With 2 credits, positions 5 and 9 use them up without an
                    // ad, and position 15 shows ads again. Because the ad check runs first, the
                    // page that spends the last credit shows no ad.
                    if ((position % 10 == 5) | (position % 10 == 9))
                    {
                        AdReklama.iNumberKillAd--;
                        AdReklama.SavePreferences();//перезапись количества улучшителей
                    }
                }
            }

            public override void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
            {
                base.OnPageScrolled(position, positionOffset, positionOffsetPixels);
            }
        }

        /// <summary>
        /// Packs one question into sixteen strings for the fragment. Ticket and question numbers
        /// are 1-based; [0] is the question number, [1] the right answer, [2]-[8] the picture name,
        /// question text and five options (null when empty, line breaks turned into spaces),
        /// [9]-[14] the category, mode flags, ticket and stored answer, [15] NoPage. With no category
        /// every slot is null.
        /// </summary>
        public string[] ObnovitForm(int NoPage, int NumberBileta, int NumberVopros)
        {
            String[] mass = new string[16];
            if (CurrentKategory != null)
            {
                // No range check is made; ticket 3, question 2 reads
                // СписокБилетов[2].СписокВопросов[1].
                CurrentVopros = CurrentKategory.СписокБилетов[NumberBileta - 1].СписокВопросов[NumberVopros - 1];

                mass[0] = NumberVopros.ToString();
                mass[1] = CurrentVopros.ПравильныйОтвет.ToString();
                // IsNullOrEmpty sends empty strings as null too, so a missing value and an empty
                // one arrive the same way.
                if (!String.IsNullOrEmpty(CurrentVopros.ИмяКартинки))
                {
                    mass[2] = CurrentVopros.ИмяКартинки;
                }
                else
                {
                    mass[2] = null;
                }

                if (!String.IsNullOrEmpty(CurrentVopros.Вопрос))
                {
                    // Only "\n" is replaced, so a "\r\n" break becomes "\r" followed by a space.
                    mass[3] = CurrentVopros.Вопрос.Replace("\n", " ");
                }
                else
                {
                    mass[3] = null;
                }

                if (!String.IsNullOrEmpty(CurrentVopros.ВариантОтвета1))
                {
                    mass[4] = CurrentVopros.ВариантОтвета1.Replace("\n", " ");
                }
                else
                {
                    mass[4] = null;
                }

                if (!String.IsNullOrEmpty(CurrentVopros.ВариантОтвета2))
                {
                    mass[5] = CurrentVopros.ВариантОтвета2.Replace("\n", " ");
                }
                else
                {
                    mass[5] = null;
                }

                if (!String.IsNullOrEmpty(CurrentVopros.ВариантОтвета3))
                {
                    mass[6] = CurrentVopros.ВариантОтвета3.Replace("\n", " ");
                }
                else
                {
                    mass[6] = null;
                }

                if (!String.IsNullOrEmpty(CurrentVopros.ВариантОтвета4))
                {
                    mass[7] = CurrentVopros.ВариантОтвета4.Replace("\n", " ");
                }
                else
                {
                    mass[7] = null;
                }

                if (!String.IsNullOrEmpty(CurrentVopros.ВариантОтвета5))
                {
                    mass[8] = CurrentVopros.ВариантОтвета5.Replace("\n", " ");
                }
                else
                {
                    mass[8] = null;
                }

                mass[9] = CurrentVopros.КатегорияБилета;
                mass[10] = ТекущийРежимТестирования.ToString();
                mass[11] = ЭкзаменНачат.ToString();
                mass[12] = ЭкзаменОкончен.ToString();                
                mass[13] = CurrentVopros.НомерБилета;
                // 0 here means no answer yet, the value Zapisati_User_Otvet tests before
                // recording.
                mass[14] = CurrentVopros.ОтвеченныйОтвет.ToString();
                mass[15] = NoPage.ToString();
            }
            return mass;
        }

        /// <summary>
        /// Puts an answer back into the category without counting it or writing the file. It fills
        /// only a question still at 0, so an answer already recorded is kept. Bad indexes or a null
        /// category are swallowed by the catch.
        /// </summary>
        public void Zapisati_User_Otvet_Restore(int NumberBileta, int NumberVopros, int NumberUserOtvet)
        {
            try
            {
                if (CurrentKategory.СписокБилетов[NumberBileta - 1].СписокВопросов[NumberVopros - 1].ОтвеченныйОтвет == 0)
                {
                    CurrentKategory.СписокБилетов[NumberBileta - 1].СписокВопросов[NumberVopros - 1].ОтвеченныйОтвет = NumberUserOtvet;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Records a first answer only; a question already holding a non-zero answer is left alone,
        /// so tapping again changes neither the tallies nor the file. Example: ticket 2, question
        /// 5, answer 3, right answer 3. The question is set to 3, the total and right counts each
        /// rise by one, the buttons redraw, and slot [1, 1, 4] in the file becomes 3. Any exception
        /// is swallowed, and steps already done stay done.
        /// </summary>
        public void Zapisati_User_Otvet(int NumberBileta, int NumberVopros, int NumberUserOtvet)
        {
            try
            {
                if (CurrentKategory.СписокБилетов[NumberBileta - 1].СписокВопросов[NumberVopros - 1].ОтвеченныйОтвет == 0)
                {
                    CurrentKategory.СписокБилетов[NumberBileta - 1].СписокВопросов[NumberVopros - 1].ОтвеченныйОтвет = NumberUserOtvet;
                    КоличествоВсегоОтветов++;
                    if (CurrentKategory.СписокБилетов[NumberBileta - 1].СписокВопросов[NumberVopros - 1].ПравильныйОтвет == NumberUserOtvet)
                    {
                        КоличествоВерныхОтветов++;
                    }
                    else
                    {
                        КоличествоНеВерныхОтветов++;
                    }

                    Button BtnRez1 = FindViewById<Button>(Resource.Id.btnColVernih);
                    Button BtnRez2 = FindViewById<Button>(Resource.Id.btnColNeVernih);
                    BtnRez1.SetText(КоличествоВерныхОтветов.ToString(), TextView.BufferType.Normal);
                    // The weight is the count plus one, as in OnCreate, so a zero count keeps its
                    // share.
                    BtnRez1.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent, КоличествоВерныхОтветов + 1);
                    BtnRez2.SetText(КоличествоНеВерныхОтветов.ToString(), TextView.BufferType.Normal);
                    BtnRez2.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent, КоличествоНеВерныхОтветов + 1);

                    // The file is loaded and rewritten on each answer, so answers kept from
                    // earlier runs survive. When the load gives null, a new MassivBiletMarafon is
                    // used instead.
                    MassivBiletMarafon massivBilet = SaveLoadMarafon.LoadBinaryFormate("OtvetMarafon.dat");
                    if (massivBilet == null)
                    {
                        massivBilet = new MassivBiletMarafon { };
                    }
                    // Index 1 of the first dimension is the slot MarafonFragmentPagerAdapterX
                    // reads when filtering; both must use the same value.
                    int LN = 1;
                    massivBilet.MassBiletMarafon[LN, NumberBileta - 1, NumberVopros - 1] = NumberUserOtvet;
                    SaveLoadOtvet.SaveBinaryFormate(massivBilet, "OtvetMarafon.dat");
                }
            }
            catch
            {

            }
        }
    }
}
