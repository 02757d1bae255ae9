/*
 * Runs the ticket-solving screen. It takes the category returned by StaticKat.Clone(), picks a
 * ticket of eight questions, and shows each question on its own ViewPager2 page, while eight
 * toggle buttons act as page tabs and answer-colour indicators. PoluchitNewBilet selects the
 * ticket and may show an ad first, ObnovitForm packs one question into a 16-string array for its
 * fragment, and ОбновитьВсеФрагменты repeats that for every page after a ticket change. Fragments
 * report answers through Zapisati_User_Otvet, which colours the button and, once every question is
 * answered, either ends the exam with a result dialog or stores the ticket result in Otvet.dat.
 * Each answer is also written to OtvetMarafon.dat. The mode, the ЭкзаменНачат/ЭкзаменОкончен
 * flags, the ticket number and TekOtveti are shared by these methods and carried across recreation
 * in the saved-state bundle.
 */
using System;
using System.Linq;
using System.Text;
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Graphics;
using Android.Runtime;
using DLLSerealiz;
using Android.Views;
using AndroidX.AppCompat.App;
using Android.Content;
using Android.Util;
using AndroidX.ViewPager2.Widget;
using AndroidX.Core.App;
using FragmentX = AndroidX.Fragment.App.Fragment;
using ActionBar = AndroidX.AppCompat.App.ActionBar;
using Android.Gms.Ads.Rewarded;

namespace Examen_C_Free
{
    [Activity(Label = "Экзаменатор: C (free)", Icon = "@drawable/iconT", Theme = "@style/MyTheme")]
    public class Main_Ekzamen : AppCompatActivity
    {
        #region Объявление переменных
        /// <summary>
        /// Holds the answers for the eight pages as decimal strings, where "0" marks a question
        /// with no answer. OnSaveInstanceState fills it from the ticket, and OnRestoreInstanceState
        /// and ОбновитьВсеФрагменты copy it back into the ticket; the callers of
        /// ОбновитьВсеФрагменты reset every entry to "0" first.
        /// </summary>
        private string[] TekOtveti = new string[8];
        /// <summary>
        /// Current ticket number as a 1-based decimal string. It is parsed with int.Parse wherever
        /// a neighbouring or repeated ticket is requested, and it is shown in the action bar title.
        /// </summary>
        private string Nomer_Tek_Bil;
        /// <summary>
        /// Category letter. Zapisati_User_Otvet maps B, C, D and E to rows 0 to 3 of the result
        /// arrays, and any other value to row 0.
        /// </summary>
        private string Kat_Tek_Bil;
        /// <summary>
        /// Mode name from the intent. "Экзамен" switches to mode 2 in OnCreate, and "Обучение"
        /// picks the training menu in OnCreateOptionsMenu.
        /// </summary>
        private string Rishim;

        /// <summary>
        /// The page buttons 1 to 8 are assigned only in OnResume. They are null during the first
        /// OnCreate, so SetColorButtonForNumber skips them then.
        /// </summary>
        private ToggleButton btnOtvet1;
        private ToggleButton btnOtvet2;
        private ToggleButton btnOtvet3;
        private ToggleButton btnOtvet4;
        private ToggleButton btnOtvet5;
        private ToggleButton btnOtvet6;
        private ToggleButton btnOtvet7;
        private ToggleButton btnOtvet8;

        /// <summary>
        /// Index of the visible page. It is read from the pager just before saving and reapplied
        /// after restoring.
        /// </summary>
        private int TekVoprosFragment;
        /// <summary>
        /// These flags are read from the intent on first start and round-tripped through the
        /// bundle.
        /// </summary>
        public bool bSettingAB = false;
        public bool bSettingAV = false;
        public bool bSettingSA = true;

        /// <summary>
        /// Object returned by StaticKat.Clone() in OnCreate; its СписокБилетов is the pool that
        /// PoluchitNewBilet draws tickets from.
        /// </summary>
        public КатегорияКласс CurrentKategory;
        /// <summary>
        /// Ticket whose questions are shown. It is set to null at the start of each
        /// PoluchitNewBilet and reassigned only when the category has tickets.
        /// </summary>
        public Билет CurrentBilet;
        public Вопросы CurrentVopros;
        /// <summary>
        /// 1 for training and 2 for exam. In mode 2, PoluchitNewBilet picks a random ticket unless
        /// restoring, and button colours stay neutral until the exam ends.
        /// </summary>
        public int ТекущийРежимТестирования;

        /// <summary>
        /// These flags hold 0 or 1 and are passed to every fragment by ObnovitForm. ЭкзаменОкончен
        /// = 1 lets exam-mode buttons turn green or red and keeps the action bar visible on every
        /// page.
        /// </summary>
        public int ЭкзаменНачат;
        public int ЭкзаменОкончен;

        /// <summary>
        /// AppodealView allows at most one ad per ticket change: it is set true before each change
        /// and false once an ad is shown. CountShowAppodeal counts ticket changes to space out
        /// rewarded ads.
        /// </summary>
        public bool AppodealView = true;
        public int CountShowAppodeal = 1;
        #endregion

        protected void SendScreenNameAnalytics(string NameScreen)
        {
        }
        /// <summary>
        /// Builds the screen in this order: check the category, read mode and ticket from the
        /// intent or bundle, load the ticket, attach the pager adapter, set the title, then
        /// register the page-change callback.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            String NameScreen = "Экран с билетами";
            SendScreenNameAnalytics(NameScreen);
            // Without a category there are no tickets to show, so the screen closes instead of
            // continuing with an empty pager.
            CurrentKategory = (КатегорияКласс)StaticKat.Clone();
            //Если попали на экран результата не из главного меню то закрываем окно
            if (CurrentKategory == null)
            {
                // ВторойЗаход = 1 marks that the start screen was already relaunched once. A
                // second failure exits instead of relaunching again, which prevents an endless
                // restart loop.
                if (Intent.GetIntExtra("ВторойЗаход", 0) == 1)
                {
                    Toast.MakeText(Android.App.Application.Context, "Ошибка загрузки Программы!", ToastLength.Long).Show();
                    string sCategory = "Ошибка загрузки белетов";
                    string sAction = "Выполняется выход из программы";
                    string sLabel = "Ошибка загрузки белетов (выход из программы)";
                    SendTracker(sCategory, sAction, sLabel);
                    Finish();
                    return;
                }
                else
                {
                    try
                    {
                        string sCategory = "Ошибка загрузки белетов";
                        string sAction = "Повторный запуск программы";
                        string sLabel = "Ошибка загрузки белетов (повторный запуск)";
                        SendTracker(sCategory, sAction, sLabel);
                        // Relaunches the start screen with ВторойЗаход = 1 so that, if this screen
                        // fails again, the branch above ends the program.
                        Intent intent = new Intent(this, typeof(StartScreenActivity));
                        intent.PutExtra("ВторойЗаход", 1);
                        StartActivity(intent);
                    }
                    catch
                    {
                        Toast.MakeText(Android.App.Application.Context, "Ошибка загрузки главного меню!", ToastLength.Long).Show();
                        string sCategory = "Ошибка загрузки белетов";
                        string sAction = "Выполняется выход из программы";
                        string sLabel = "Фатальная ошибка загрузки белетов (выход из программы)";
                        SendTracker(sCategory, sAction, sLabel);
                    }
                    // Runs after both a successful relaunch and a failed one, so this screen
                    // always closes with the fade animation.
                    OverridePendingTransition(Resource.Animation.animAlpha, Resource.Animation.animAlpha2);
                    Finish();
                    return;
                }
            }

            // Sets a fresh state (first page, no answers) before any bundle values override it.
            TekVoprosFragment = 0;
            for (int i = 0; i < 8; i++) TekOtveti[i] = "0";

            Window.AddFlags(WindowManagerFlags.Fullscreen);
            SetContentView(Resource.Layout.ViewPagerLayout);

            #region Размещение рекламы
            // With a connection the ad object is resumed. Without one, only a toast and a tracker
            // event follow, and loading continues.
            if (AdReklama.CheckDataConnection())
            {
                //Интернет есть        
                AdReklama.Resume();
            }
            else
            {
                //Интернет нету
                Toast.MakeText(Android.App.Application.Context, "Нет соединения с интернетом!", ToastLength.Long).Show();
                string sCategory = "Отсутствует Интернет";
                string sAction = "Отключение показа правильных ответов";
                string sLabel = "Из за отсутствие интернета произведено отключение показа правильных ответов";
                SendTracker(sCategory, sAction, sLabel);
            }
            #endregion

            Log.Info("ExamenC", "Запуск экрана решения билетов");

            #region Первичная загрузка фрагментов с соответствующими КоличествоВопросов и заполнение формы названиями вопросов

            // A first start reads the category from the intent; a recreated activity reads it from
            // the bundle written in OnSaveInstanceState.
            if (savedInstanceState == null)
            {
                Kat_Tek_Bil = Intent.GetStringExtra("Kat_Bilet");
            }
            else
            {
                Kat_Tek_Bil = savedInstanceState.GetString("Kat_Tek_Bil");
            }

            StringBuilder TagForm = new StringBuilder();
            ViewPager2 viewPager;

            if (savedInstanceState == null)
            {   
                Nomer_Tek_Bil = Intent.GetStringExtra("Nomer_Bileta");
                Rishim = Intent.GetStringExtra("Reshim");
                bSettingAB = Intent.GetBooleanExtra("bSettingAB", false);
                bSettingAV = Intent.GetBooleanExtra("bSettingAV", false);
                bSettingSA = Intent.GetBooleanExtra("bSettingSA", true);
                ЭкзаменНачат = 0;
                ЭкзаменОкончен = 0;

                // Exam mode sets ЭкзаменНачат at once; any other mode string gives mode 1.
                if (Rishim.Equals("Экзамен"))
                {
                    ТекущийРежимТестирования = 2;
                    ЭкзаменНачат = 1;
                }

                else
                    ТекущийРежимТестирования = 1;
                AppodealView = true;
                // Mode 1 opens the requested ticket. In mode 2 Restore is 0, so a random ticket
                // replaces the requested number. The page buttons are still null here, so the
                // colour reset inside has no visible effect until OnResume paints them.
                PoluchitNewBilet(1, int.Parse(Nomer_Tek_Bil), 0);

                viewPager = FindViewById<ViewPager2>(Resource.Id.viewPager);
                viewPager.Orientation = ViewPager2.OrientationHorizontal;
                // A limit of 8 keeps all eight question pages created, which the positional
                // lookups in SupportFragmentManager.Fragments rely on.
                viewPager.OffscreenPageLimit = 8;
                if (viewPager.Adapter == null)
                {
                    MyFragmentPagerAdapterX pagerAdapter = new MyFragmentPagerAdapterX(SupportFragmentManager, Nomer_Tek_Bil, Lifecycle);
                    viewPager.Adapter = pagerAdapter;
                    // Starts on the first question without animation.
                    viewPager.SetCurrentItem(0, false);
                }
            }
            else
            {
                viewPager = FindViewById<ViewPager2>(Resource.Id.viewPager);
                viewPager.Orientation = ViewPager2.OrientationHorizontal;
                viewPager.OffscreenPageLimit = 8;
                // The adapter is rebuilt from the saved number. The ticket, its answers and the
                // visible page are restored afterwards in OnRestoreInstanceState, which the
                // platform calls after OnCreate.
                Nomer_Tek_Bil = savedInstanceState.GetString("Nomer_Tek_Bil");

                Rishim = savedInstanceState.GetString("Rishim");
                bSettingAB = savedInstanceState.GetBoolean("bSettingAB");
                bSettingAV = savedInstanceState.GetBoolean("bSettingAV");
                bSettingSA = savedInstanceState.GetBoolean("bSettingSA");

                if (viewPager.Adapter == null)
                {
                    MyFragmentPagerAdapterX pagerAdapter = new MyFragmentPagerAdapterX(SupportFragmentManager, Nomer_Tek_Bil, Lifecycle);
                    viewPager.Adapter = pagerAdapter;
                }
            }

            #region Изменение заголовка
            // The title shows the ticket number; PoluchitNewBilet rewrites it whenever the ticket
            // changes.
            ActionBar actionBar = SupportActionBar;
            actionBar.SetIcon(null);
            actionBar.SetDisplayShowTitleEnabled(true);
            actionBar.SetDisplayUseLogoEnabled(false);
            TagForm.Clear();
            TagForm.Append("Билет № ");
            TagForm.Append(Nomer_Tek_Bil);
            actionBar.Title = TagForm.ToString();
            #endregion

            #region Установка прослушки перелистывания
            // The callback keeps the action bar visibility and the checked page button in step
            // with swipes and programmatic page changes.
            viewPager.RegisterOnPageChangeCallback(new ViewPager_PageSelected(SupportActionBar, this));
            #endregion
            #endregion
        }      

        public override bool OnTouchEvent(MotionEvent e)
        {
            return base.OnTouchEvent(e);
        }


        /// <summary>
        /// The hardware Menu key toggles the action bar and is consumed; every other key goes to
        /// the base class.
        /// </summary>
        public override bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Menu)
            {
                #region  Скрытие или раскрытие заголовка
                ActionBar actionBar = SupportActionBar;
                if (actionBar.IsShowing)
                    actionBar.Hide();
                else
                    actionBar.Show();

                Log.Info("ExamenC", "Нажата кнопка меню при решении билетов");
                #endregion
                return true;
            }
            return base.OnKeyDown(keyCode, e);
        }

        /// <summary>
        /// Buttons are looked up and their handlers attached on every resume, since OnStop disposes
        /// them. Each answered question's button is then repainted from the ticket, and the ad view
        /// is attached to the linearl layout.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            #region Добавление событий для ToggleButton
            btnOtvet1 = FindViewById<ToggleButton>(Resource.Id.toggleButton1);
            btnOtvet1.Click += buttonBilet1_8_Click;

            btnOtvet2 = FindViewById<ToggleButton>(Resource.Id.toggleButton2);
            btnOtvet2.Click += buttonBilet1_8_Click;

            btnOtvet3 = FindViewById<ToggleButton>(Resource.Id.toggleButton3);
            btnOtvet3.Click += buttonBilet1_8_Click;

            btnOtvet4 = FindViewById<ToggleButton>(Resource.Id.toggleButton4);
            btnOtvet4.Click += buttonBilet1_8_Click;

            btnOtvet5 = FindViewById<ToggleButton>(Resource.Id.toggleButton5);
            btnOtvet5.Click += buttonBilet1_8_Click;

            btnOtvet6 = FindViewById<ToggleButton>(Resource.Id.toggleButton6);
            btnOtvet6.Click += buttonBilet1_8_Click;

            btnOtvet7 = FindViewById<ToggleButton>(Resource.Id.toggleButton7);
            btnOtvet7.Click += buttonBilet1_8_Click;

            btnOtvet8 = FindViewById<ToggleButton>(Resource.Id.toggleButton8);
            btnOtvet8.Click += buttonBilet1_8_Click;

            // ОбновитьЦветаКнопок leaves unanswered questions (answer 0) unpainted. The loop
            // indexes eight questions, so the ticket must hold at least eight.
            for (int i = 0; i < 8; i++)
            {   //Влияет на фрагмент при переходе по фрагментам и называет заголовок
                if(CurrentBilet != null)
                ОбновитьЦветаКнопок(i + 1, CurrentBilet.СписокВопросов[i].ОтвеченныйОтвет, CurrentBilet.СписокВопросов[i].ПравильныйОтвет);
            }
            #endregion

            #region Размещение рекламы
            var layoutCopy = FindViewById<LinearLayout>(Resource.Id.linearl);
            AdReklama.AddLinearLayout(layoutCopy);//Id Linear
            AdReklama.AddViewAdToLinearLayout();
            AdReklama.Resume();
            #endregion
        }

        #region Создание глобального события изменения цвета кнопок
        /// <summary>
        /// Shared handler for all eight page buttons. It maps the clicked view's id to page 0..7
        /// and scrolls there with animation; an unknown id falls back to page 0.
        /// </summary>
        private void buttonBilet1_8_Click(object sender, EventArgs e)
        {
            ViewPager2 viewPager2 = FindViewById<ViewPager2>(Resource.Id.viewPager);
            switch (((Android.Views.View)sender).Id)
            {
                case Resource.Id.toggleButton1:
                    viewPager2.SetCurrentItem(0, true);
                    break;
                case Resource.Id.toggleButton2:
                    viewPager2.SetCurrentItem(1, true);
                    break;
                case Resource.Id.toggleButton3:
                    viewPager2.SetCurrentItem(2, true);
                    break;
                case Resource.Id.toggleButton4:
                    viewPager2.SetCurrentItem(3, true);
                    break;
                case Resource.Id.toggleButton5:
                    viewPager2.SetCurrentItem(4, true);
                    break;
                case Resource.Id.toggleButton6:
                    viewPager2.SetCurrentItem(5, true);
                    break;
                case Resource.Id.toggleButton7:
                    viewPager2.SetCurrentItem(6, true);
                    break;
                case Resource.Id.toggleButton8:
                    viewPager2.SetCurrentItem(7, true);
                    break;
                default:
                    viewPager2.SetCurrentItem(0, true);
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Runs after OnCreate on recreation and rebuilds the in-memory ticket from the bundle
        /// written in OnSaveInstanceState.
        /// </summary>
        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            base.OnRestoreInstanceState(savedInstanceState);
            if (savedInstanceState == null)
            {
                bSettingAB = savedInstanceState.GetBoolean("bSettingAB");
                bSettingAV = savedInstanceState.GetBoolean("bSettingAV");
                bSettingSA = savedInstanceState.GetBoolean("bSettingSA");
            }
            Nomer_Tek_Bil = savedInstanceState.GetString("Nomer_Tek_Bil");
            Kat_Tek_Bil = savedInstanceState.GetString("Kat_Tek_Bil");
            Rishim = savedInstanceState.GetString("Rishim");
            // TekResimInt, EkzamStart and EkzamStop carry the mode and the two exam flags under
            // the keys used in OnSaveInstanceState.
            ТекущийРежимТестирования = savedInstanceState.GetInt("TekResimInt");
            ЭкзаменНачат = savedInstanceState.GetInt("EkzamStart");
            ЭкзаменОкончен = savedInstanceState.GetInt("EkzamStop");
            TekVoprosFragment = savedInstanceState.GetInt("TekVoprosFragment");
            TekOtveti = savedInstanceState.GetStringArray("TekOtveti");
            AppodealView = savedInstanceState.GetBoolean("AppodealView");
            CountShowAppodeal = savedInstanceState.GetInt("CountShowAppodeal");

            // Restore = 1 makes exam mode reload the saved ticket number instead of drawing a
            // random one. AppodealView was saved as false, so no ad is shown during this reload.
            PoluchitNewBilet(1, int.Parse(Nomer_Tek_Bil), 1);

            ViewPager2 viewPager = FindViewById<ViewPager2>(Resource.Id.viewPager);

            // PoluchitNewBilet reassigns CurrentBilet, so the saved answers can only be written
            // back after it. Each page is then refilled with its question and answer.
            for (int i = 0; i < 8; i++)
            {
                StringBuilder TagForm = new StringBuilder();
                TagForm.Append("android:switcher:");
                TagForm.Append(viewPager.Id.ToString());
                TagForm.Append(":");
                TagForm.Append(i);
                // TekOtveti holds decimal strings: "3" becomes answer 3, and "0" means no answer.
                CurrentBilet.СписокВопросов[i].ОтвеченныйОтвет = int.Parse(TekOtveti[i]);
                ObnovitForm(TagForm.ToString(), i);
            }
            // Returns to the page that was visible when the state was saved.
            viewPager.CurrentItem = TekVoprosFragment;
        }
        /// <summary>
        /// Saves everything needed to rebuild the ticket. Answers are copied from the ticket into
        /// TekOtveti here, so CurrentBilet must be set at this point.
        /// </summary>
        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            outState.PutString("Nomer_Tek_Bil", Nomer_Tek_Bil);
            outState.PutString("Kat_Tek_Bil", Kat_Tek_Bil);
            outState.PutString("Rishim", Rishim);
            outState.PutInt("TekResimInt", ТекущийРежимТестирования);
            outState.PutInt("EkzamStart", ЭкзаменНачат);
            outState.PutInt("EkzamStop", ЭкзаменОкончен);

            outState.PutBoolean("bSettingAB", bSettingAB);
            outState.PutBoolean("bSettingAV", bSettingAV);
            outState.PutBoolean("bSettingSA", bSettingSA);
            // Stored as false, so AppodealView is false during the reload in
            // OnRestoreInstanceState and that reload shows no ad.
            outState.PutBoolean("AppodealView", false);
            outState.PutInt("CountShowAppodeal", CountShowAppodeal);
            ViewPager2 viewPager2 = FindViewById<ViewPager2>(Resource.Id.viewPager);
            // The visible page is read now, because the field is otherwise only updated on
            // restore.
            TekVoprosFragment = viewPager2.CurrentItem;
            outState.PutInt("TekVoprosFragment", TekVoprosFragment);
            for (int i = 0; i < 8; i++)
            {
                TekOtveti[i] = CurrentBilet.СписокВопросов[i].ОтвеченныйОтвет.ToString();
            }
            outState.PutStringArray("TekOtveti", TekOtveti);
        }

        /// <summary>
        /// Disposes the eight button wrappers, which OnResume looks up again. Any exception is
        /// caught and reported through SendTracker.
        /// </summary>
        protected override void OnStop()
        {
            base.OnStop();
            try
            {   //Освобождение кнопок            
                btnOtvet1.Dispose();               
                   btnOtvet2.Dispose();
                   btnOtvet3.Dispose();
                   btnOtvet4.Dispose();
                   btnOtvet5.Dispose();
                   btnOtvet6.Dispose();
                   btnOtvet7.Dispose();
                   btnOtvet8.Dispose();

                Log.Info("ExamenC", "Окно решения билетов закрыто");
            }
            catch
            {
                SendTracker("Ошибка", "Ошибка в Main_Ekzamen", "Ошибка при остановке программы при переходе по рекламе (OnStop() в Main_Ekzamen)!");
                Log.Info("ExamenC", "Окно решения билетов закрыто с ошибкой при закрытии окна (OnStop()) !!!!!");
            }
        }

        /// <summary>
        /// Pauses the ad object, which OnResume resumes.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            AdReklama.Pause();
        }

        /// <summary>
        /// Training mode gets toolbar_menu; every other mode value gets toolbar_menu_ekzamen.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            if (Rishim == "Обучение")
                MenuInflater.Inflate(Resource.Menu.toolbar_menu, menu);
            else
                MenuInflater.Inflate(Resource.Menu.toolbar_menu_ekzamen, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Handles four items: new ticket, repeat ticket, next ticket and previous ticket.
            // Other items go to the base class.
            switch (item.ItemId)
            {
                case Resource.Id.action_new_bilet:
                        onClickMenuNewBilet(item, 0);
                        Log.Info("ExamenC", "Нажата кнопка меню Новый билет");
                    return true;
                case Resource.Id.action_povtor_bilet:
                    onClickMenuNewBilet(item, 1);
                    Log.Info("ExamenC", "Нажата кнопка меню Повторить билет");
                    return true;
                case Resource.Id.action_sled_bilet:
                    Log.Info("ExamenC", "Нажата кнопка меню Следующий билет");
                    onClickMenuSledBilet(item);
                    return true;
                case Resource.Id.action_pred_bilet:
                    Log.Info("ExamenC", "Нажата кнопка меню Предыдущий билет");
                    onClickMenuPredBilet(item);
                    return true;
            }
            return base.OnOptionsItemSelected(item);
        }


        /// <summary>
        /// Refreshes all eight pages after the ticket changed. It copies TekOtveti into the
        /// ticket's answers, which clears old answers because callers reset TekOtveti to "0". It
        /// then refills each page through ObnovitForm, hands the new number to the adapter and
        /// returns to the first page.
        /// </summary>
        public void ОбновитьВсеФрагменты()
        {
            ViewPager2 viewPager = FindViewById<ViewPager2>(Resource.Id.viewPager);
            MyFragmentPagerAdapterX Adapter = (MyFragmentPagerAdapterX)viewPager.Adapter;
            Adapter.NotifyDataSetChanged();

            for (int NoPage = 0; NoPage < 8; NoPage++)
            {
                StringBuilder Tag = new StringBuilder();
                Tag.Append("android:switcher:");
                Tag.Append(viewPager.Id.ToString());
                Tag.Append(":");
                Tag.Append(NoPage);

                if (CurrentBilet != null)
                {
                    CurrentBilet.СписокВопросов[NoPage].ОтвеченныйОтвет = Int32.Parse(TekOtveti[NoPage]);
                }
                ObnovitForm(Tag.ToString(), NoPage);
            }

            // The adapter receives the number chosen by PoluchitNewBilet, which can differ from
            // the requested one in exam mode or after clamping.
            Adapter.СменитьНомер(Nomer_Tek_Bil);
            Adapter.NotifyDataSetChanged();

            Adapter = null;
            viewPager.SetCurrentItem(0, true);
        }
        /// <summary>
        /// povtor 0 requests a new ticket, which is a random one in exam mode. povtor 1 repeats the
        /// current number with Restore = 1, so exam mode keeps the same ticket, and restarts the
        /// exam flags.
        /// </summary>
        private void onClickMenuNewBilet(IMenuItem item, int povtor = 0)
        {
            for (int i = 0; i < 8; i++) TekOtveti[i] = "0";
            AppodealView = true;

            if (povtor == 0)
                PoluchitNewBilet(2, 0 , 0);
            else
            {
                ЭкзаменНачат = 1;
                ЭкзаменОкончен = 0;
                PoluchitNewBilet(2, int.Parse(Nomer_Tek_Bil), 1);
            }


            // If the exam had finished, the new ticket restarts it.
            if (ЭкзаменОкончен == 1)
            {
                ЭкзаменНачат = 1;
                ЭкзаменОкончен = 0;
            }

            ОбновитьВсеФрагменты();
        }

        /// <summary>
        /// Moves to the following number. PoluchitNewBilet handles the upper bound by clamping mode
        /// 1 to the last ticket: with 40 tickets, 40 + 1 = 41 is clamped back to 40. In exam mode a
        /// random ticket is drawn instead.
        /// </summary>
        private void onClickMenuSledBilet(IMenuItem item)
        {
            ЭкзаменНачат = 0;
            ЭкзаменОкончен = 0;
            for (int i = 0; i < 8; i++)
            {
                TekOtveti[i] = "0";
            }
            AppodealView = true;

            int intNomerTekBil = Int32.Parse(Nomer_Tek_Bil) + 1;
            PoluchitNewBilet(1, intNomerTekBil, 0);

            ОбновитьВсеФрагменты();
        }

        /// <summary>
        /// Moves to the previous number, never below 1: from ticket 1, the result 0 is raised back
        /// to 1. In exam mode a random ticket is drawn instead.
        /// </summary>
        private void onClickMenuPredBilet(IMenuItem item)
        {
            ЭкзаменНачат = 0;
            ЭкзаменОкончен = 0;
            for (int i = 0; i < 8; i++)
            {
                TekOtveti[i] = "0";
            }
            AppodealView = true;

            int intNomerTekBil = Int32.Parse(Nomer_Tek_Bil) - 1;
            if (intNomerTekBil <= 0) intNomerTekBil = 1;
            PoluchitNewBilet(1, intNomerTekBil, 0);

            ОбновитьВсеФрагменты();
        }

        /// <summary>
        /// Installs a ticket in these steps: the ad step, a reset of the button colours, selection
        /// from CurrentKategory, the title update, and a colour reset in every page fragment.
        /// </summary>
        private void PoluchitNewBilet(int znak = 2, int НомерВыбранногоБилета = 0, int Restore = 0)
        {
            // Counted on every call. Starting from 1, the third call reaches 4 and can show a
            // rewarded ad. The next chances come at 8 and 12, then on every call from 17 on, and a
            // showing at 19 or more resets the count to 0 so the cycle restarts.
            CountShowAppodeal++;
            // Ads are skipped while AdReklama.iNumberKillAd is above zero or after an ad was
            // already shown since the last ticket request. When no rewarded slot applies, a loaded
            // interstitial is shown instead.
            if (AppodealView && AdReklama.iNumberKillAd == 0)
            {
                if (AdReklama._rewardedAd.IsLoaded && (CountShowAppodeal == 4 || CountShowAppodeal == 8 || CountShowAppodeal == 12 || CountShowAppodeal > 16))
                {                  
                    AdlistenerRewardedAd adlistenerRewardedAd = new AdlistenerRewardedAd();

                    AdReklama._rewardedAd.Show(this, adlistenerRewardedAd);
                    AppodealView = false;

                    if (CountShowAppodeal > 18)
                        CountShowAppodeal = 0;
                }
                else if (AdReklama._InterstitialAd.IsLoaded)
                {
                    AdReklama._InterstitialAd.Show();
                    AppodealView = false;
                }
            }


            // Requests a new interstitial whenever none is loaded or loading, so one can be ready
            // for the next ticket change.
            if (!AdReklama._InterstitialAd.IsLoaded && !AdReklama._InterstitialAd.IsLoading)
            {
                AdReklama.NewRequest(2);
                AdReklama.LoadAd(2);
            }

            // Each call made while iNumberKillAd is positive spends one unit of it and undoes the
            // count increment, so ad-free changes do not advance the rewarded-ad schedule. The new
            // value is saved.
            if (AdReklama.iNumberKillAd > 0)
            {
                CountShowAppodeal--;
                AdReklama.iNumberKillAd--;
                AdReklama.SavePreferences();
            }

            // Cleared first so that, if the category has no tickets, CurrentBilet stays null and
            // ObnovitForm and OnResume skip the pages.
            CurrentBilet = null;
            CurrentVopros = null;
            for (int i = 1; i <= 8; i++)
            {
                // Resets all eight buttons to the default selector; buttons not yet found are
                // skipped.
                SetColorButtonForNumber(i, Resource.Drawable.toggle_selector, Color.Black);
            }

            StringBuilder TagForm = new StringBuilder();
            if (CurrentKategory != null && CurrentKategory.СписокБилетов.Count != 0)
            {
                if (ТекущийРежимТестирования == 2)
                {
                    // Random.Next(0, Count) yields an index from 0 to Count - 1; with 40 tickets
                    // that is 0..39, shown as numbers 1..40.
                    Random random = new Random();
                    int iNumberBil = random.Next(0, CurrentKategory.СписокБилетов.Count);
                    // Restore = 1 overrides the draw with the caller's 1-based number, as used
                    // when reloading saved state or repeating a ticket.
                    if (Restore == 1)
                        iNumberBil = НомерВыбранногоБилета - 1;
                    CurrentBilet = CurrentKategory.СписокБилетов[iNumberBil];
                    Nomer_Tek_Bil = (iNumberBil + 1).ToString();

                }
                else
                {
                    int НомерТекБилета = НомерВыбранногоБилета - 1;
                    // Numbers past the end fall back to the last ticket: with 40 tickets, 41 opens
                    // ticket 40.
                    if (НомерВыбранногоБилета <= CurrentKategory.СписокБилетов.Count)
                    {
                        CurrentBilet = CurrentKategory.СписокБилетов[НомерТекБилета];
                        Nomer_Tek_Bil = НомерВыбранногоБилета.ToString();
                    }
                    else
                    {
                        CurrentBilet = CurrentKategory.СписокБилетов[CurrentKategory.СписокБилетов.Count - 1];
                        Nomer_Tek_Bil = CurrentKategory.СписокБилетов.Count.ToString();
                    }
                }
            }
            
            ActionBar actionBar = SupportActionBar;
            TagForm.Clear();
            TagForm.Append("Билет № ");
            TagForm.Append(Nomer_Tek_Bil);
            actionBar.Title = TagForm.ToString();

            ViewPager2 viewPager2 = FindViewById<ViewPager2>(Resource.Id.viewPager);
            // Jumps to the first page without animation before the fragments are reset.
            viewPager2.SetCurrentItem(0, false);

            // Casts the first eight entries of the fragment list by position and resets their
            // button colours. A null entry stops the method early, which also skips the tracker
            // call below.
            if (SupportFragmentManager.Fragments.Count > 0)
            {
                for (int i = 1; i <= 8; i++)
                {
                    Ekzamen_Voprosi_FragmentX ekzamen_Voprosi_FragmentX = (Ekzamen_Voprosi_FragmentX)SupportFragmentManager.Fragments[i - 1];
                    if (ekzamen_Voprosi_FragmentX == null)
                        return;
                    ekzamen_Voprosi_FragmentX.СброситьЦветаКнопок();
                }
            }

            SendTracker("Показ экрана", "Показан экран с новыми билетами", "");
        }

        /// <summary>
        /// Packs question NoPage of CurrentBilet into a 16-string array for the fragment at the
        /// same list index. The slots are: 0 page number (1-based), 1 correct answer, 2 picture
        /// name, 3 question, 4–8 options, 9 category, 10 mode, 11 ЭкзаменНачат, 12 ЭкзаменОкончен,
        /// 13 ticket number, 14 given answer, 15 page index (0-based).
        /// </summary>
        public void ObnovitForm(string tagForm, int NoPage)
        {
            if (CurrentBilet != null)
            {
                // Nothing happens while the fragments are not yet created or NoPage is beyond the
                // fragment list, for example during the first OnCreate.
                if (SupportFragmentManager.Fragments.Count == 0 || NoPage >= SupportFragmentManager.Fragments.Count)
                    return;
                Ekzamen_Voprosi_FragmentX ekzamen_Voprosi_FragmentX = (Ekzamen_Voprosi_FragmentX)SupportFragmentManager.Fragments[NoPage];
                int iKolVoprosov = CurrentBilet.СписокВопросов.Count - 1;
                if (ekzamen_Voprosi_FragmentX == null)
                    return;
                String[] mas = new String[16];
                // Pages beyond the ticket's last question receive no data.
                if (NoPage <= iKolVoprosov)
                {
                    // CurrentVopros is left pointing at the question refreshed last.
                    CurrentVopros = CurrentBilet.СписокВопросов[NoPage];
                    {
                        int iNumberPage = NoPage + 1;
                        mas[0] = iNumberPage.ToString();
                        mas[1] = CurrentVopros.ПравильныйОтвет.ToString();
                        if (!String.IsNullOrEmpty(CurrentVopros.ИмяКартинки))
                            mas[2] = CurrentVopros.ИмяКартинки;
                        else
                            mas[2] = null;
                        // Line breaks in the question and option texts become spaces, and empty
                        // texts are sent as null.
                        if (!String.IsNullOrEmpty(CurrentVopros.Вопрос))
                            mas[3] = CurrentVopros.Вопрос.Replace("\n", " ");
                        else
                            mas[3] = null;
                        if (!String.IsNullOrEmpty(CurrentVopros.ВариантОтвета1))
                            mas[4] = CurrentVopros.ВариантОтвета1.Replace("\n", " ");
                        else
                            mas[4] = null;
                        if (!String.IsNullOrEmpty(CurrentVopros.ВариантОтвета2))
                            mas[5] = CurrentVopros.ВариантОтвета2.Replace("\n", " ");
                        else
                            mas[5] = null;
                        if (!String.IsNullOrEmpty(CurrentVopros.ВариантОтвета3))
                            mas[6] = CurrentVopros.ВариантОтвета3.Replace("\n", " ");
                        else
                            mas[6] = null;
                        if (!String.IsNullOrEmpty(CurrentVopros.ВариантОтвета4))
                            mas[7] = CurrentVopros.ВариантОтвета4.Replace("\n", " ");
                        else
                            mas[7] = null;
                        if (!String.IsNullOrEmpty(CurrentVopros.ВариантОтвета5))
                            mas[8] = CurrentVopros.ВариантОтвета5.Replace("\n", " ");
                        else
                            mas[8] = null;
                        mas[9] = CurrentVopros.КатегорияБилета;
                        mas[10] = ТекущийРежимТестирования.ToString();
                        mas[11] = ЭкзаменНачат.ToString();
                        mas[12] = ЭкзаменОкончен.ToString();
                        mas[13] = CurrentVopros.НомерБилета;
                        mas[14] = CurrentVopros.ОтвеченныйОтвет.ToString();
                        mas[15] = NoPage.ToString();
                        //Поиск нужного объекта в списке Фрагментов для передачи заполнения строковых объектов        

                        ekzamen_Voprosi_FragmentX.SetDateStateFormFragment(mas);
                        mas = null;
                        ekzamen_Voprosi_FragmentX = null;
                    }
                }
            }
        }

        /// <summary>
        /// Looks up button 1..8; other numbers are ignored. A non-zero SetDrawable replaces the
        /// background with that drawable resource, while 0 paints the plain SetColor instead, as
        /// exam mode does with LightSkyBlue.
        /// </summary>
        private void SetColorButtonForNumber(int NumberButton, int SetDrawable, Android.Graphics.Color SetColor)
        {
            ToggleButton selecteNumberButton;
            switch (NumberButton)
            {
                case 1:
                    selecteNumberButton = btnOtvet1;
                    break;
                case 2:
                    selecteNumberButton = btnOtvet2;
                    break;
                case 3:
                    selecteNumberButton = btnOtvet3;
                    break;
                case 4:
                    selecteNumberButton = btnOtvet4;
                    break;
                case 5:
                    selecteNumberButton = btnOtvet5;
                    break;
                case 6:
                    selecteNumberButton = btnOtvet6;
                    break;
                case 7:
                    selecteNumberButton = btnOtvet7;
                    break;
                case 8:
                    selecteNumberButton = btnOtvet8;
                    break;
                default:
                    selecteNumberButton = null;
                    break;
            }
            if (selecteNumberButton != null)
            {
                if (SetDrawable != 0)
                {
#pragma warning disable CS0618 // Тип или член устарел
                    // The GetDrawable overload that takes a theme exists from Lollipop (API 21)
                    // on; older systems use the one-argument form.
                    if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
                        selecteNumberButton.Background = this.Resources.GetDrawable(SetDrawable, null);
                    else
                        selecteNumberButton.Background = this.Resources.GetDrawable(SetDrawable);
#pragma warning restore CS0618 // Тип или член устарел

                }
                else
                {
                    selecteNumberButton.SetBackgroundColor(SetColor);
                }
            }
        }

        /// <summary>
        /// Page-change callback that holds the action bar and the activity so it can set the bar's
        /// visibility and check the page button matching the selected page.
        /// </summary>
        public class ViewPager_PageSelected : ViewPager2.OnPageChangeCallback
        {
            private ActionBar supportActionBar;
            private Main_Ekzamen appCompatActivity;

            public ViewPager_PageSelected(ActionBar supportActionBar, Main_Ekzamen appCompatActivity)
            {
                this.supportActionBar = supportActionBar;
                this.appCompatActivity = appCompatActivity;
            }

            public override void OnPageSelected(int position)
            {
                base.OnPageSelected(position);
                ActionBar actionBar = supportActionBar;
                // Pages 0 and 7 always show the bar. Pages 1 to 6 show it only after the exam
                // ended and hide it otherwise.
                switch (position)
                {
                    case 0:
                        actionBar.Show();
                        break;
                    case 7:
                        actionBar.Show();
                        break;
                    default:
                        if (appCompatActivity.ЭкзаменОкончен == 1)
                            actionBar.Show();
                        else
                            actionBar.Hide();
                        break;
                }
                // Buttons exist only after OnResume, so a page selected earlier only updates the
                // action bar.
                if (appCompatActivity.btnOtvet1 != null)
                {       /// Просмотр зафиксированного ответа
                    appCompatActivity.btnOtvet1.Checked = false;
                    appCompatActivity.btnOtvet2.Checked = false;
                    appCompatActivity.btnOtvet3.Checked = false;
                    appCompatActivity.btnOtvet4.Checked = false;
                    appCompatActivity.btnOtvet5.Checked = false;
                    appCompatActivity.btnOtvet6.Checked = false;
                    appCompatActivity.btnOtvet7.Checked = false;
                    appCompatActivity.btnOtvet8.Checked = false;

                    ToggleButton selecteNumberButton;
                    // The pre-increment turns the 0-based position into the 1-based button number;
                    // page 2 checks btnOtvet3.
                    switch (++position)
                    {
                        case 1:
                            selecteNumberButton = appCompatActivity.btnOtvet1;
                            break;
                        case 2:
                            selecteNumberButton = appCompatActivity.btnOtvet2;
                            break;
                        case 3:
                            selecteNumberButton = appCompatActivity.btnOtvet3;
                            break;
                        case 4:
                            selecteNumberButton = appCompatActivity.btnOtvet4;
                            break;
                        case 5:
                            selecteNumberButton = appCompatActivity.btnOtvet5;
                            break;
                        case 6:
                            selecteNumberButton = appCompatActivity.btnOtvet6;
                            break;
                        case 7:
                            selecteNumberButton = appCompatActivity.btnOtvet7;
                            break;
                        case 8:
                            selecteNumberButton = appCompatActivity.btnOtvet8;
                            break;
                        default:
                            selecteNumberButton = null;
                            break;
                    }
                    if (selecteNumberButton != null)
                        selecteNumberButton.Checked = true;
                }
            }
        }

        /// <summary>
        /// Answer 0 leaves the button as it is. Training mode colours a right answer green and a
        /// wrong one red at once. Exam mode shows a neutral LightSkyBlue for any answer until
        /// ЭкзаменОкончен is 1, then green or red.
        /// </summary>
        private void ОбновитьЦветаКнопок(int NumberVoprosa, int NumberUserOtvet, int NumberTrueOtvet)
        {
            if (NumberUserOtvet != 0)
            {
                if (ТекущийРежимТестирования == 1)
                {
                    if (NumberTrueOtvet == NumberUserOtvet)
                        SetColorButtonForNumber(NumberVoprosa, Resource.Drawable.toggle_selector_green, Android.Graphics.Color.Black);
                    else
                        SetColorButtonForNumber(NumberVoprosa, Resource.Drawable.toggle_selector_red, Android.Graphics.Color.Black);
                }
                else//Режим экзамена
                {
                    if (ЭкзаменОкончен == 1)
                    {
                        if (NumberTrueOtvet == NumberUserOtvet)
                            SetColorButtonForNumber(NumberVoprosa, Resource.Drawable.toggle_selector_green, Android.Graphics.Color.Black);
                        else
                            SetColorButtonForNumber(NumberVoprosa, Resource.Drawable.toggle_selector_red, Android.Graphics.Color.Black);
                    }
                    else
                    {
                        SetColorButtonForNumber(NumberVoprosa, 0, Color.LightSkyBlue);
                    }
                }
            }
        }

        /// <summary>
        /// Called with a 1-based question number and the chosen option. It stores the answer,
        /// recounts answered and correct questions, colours the button, settles the ticket once all
        /// questions are answered, and records the answer in OtvetMarafon.dat.
        /// </summary>
        public void Zapisati_User_Otvet(int NumberVopros, int NumberUserOtvet)
        {
            // 1 - star 
            // 2 - bad
            #region Запись ответа в объект и его производная
            try
            {
                // An out-of-range number or a missing ticket ends the call here with nothing
                // recorded.
                CurrentBilet.СписокВопросов[NumberVopros - 1].ОтвеченныйОтвет = NumberUserOtvet;
            }
            catch
            {
                return;
            }
            int voprosCount = CurrentBilet.СписокВопросов.Count;
            int prorechennoCount = 0;
            int prorechennoUspeh = 0;
            // An answered question has a value above 0; a correct one equals ПравильныйОтвет.
            for (int i = 0; i < voprosCount; i++)
            {
                if (CurrentBilet.СписокВопросов[i].ОтвеченныйОтвет > 0)
                    prorechennoCount++;
                if (CurrentBilet.СписокВопросов[i].ОтвеченныйОтвет == CurrentBilet.СписокВопросов[i].ПравильныйОтвет)
                    prorechennoUspeh++;
            }
            #endregion

            ОбновитьЦветаКнопок(NumberVopros, NumberUserOtvet, CurrentBilet.СписокВопросов[NumberVopros - 1].ПравильныйОтвет);

            #region Запись ответа пользователя в файл SaveLoadOtvet.LoadBinaryFormate("Otvet.dat");
            int IndexArray;
            // Picks the row index of the result arrays from the category letter.
            if (Kat_Tek_Bil.Equals("B"))
                IndexArray = 0;
            else if (Kat_Tek_Bil.Equals("C"))
                IndexArray = 1;
            else if (Kat_Tek_Bil.Equals("D"))
                IndexArray = 2;
            else if (Kat_Tek_Bil.Equals("E"))
                IndexArray = 3;
            else
                IndexArray = 0;

            // The ticket is settled only when every question has an answer; a partial ticket
            // updates only the marathon file.
            if (voprosCount == prorechennoCount)
            {
                if (ТекущийРежимТестирования == 2)
                {
                    Ekzamen_Voprosi_FragmentX ekzamen_Voprosi_FragmentX;

                    // Each page fragment gets SetDateState(1). ЭкзаменОкончен is raised to 1 just
                    // around ОбновитьЦветаКнопок so the buttons are painted green or red instead
                    // of LightSkyBlue, then lowered again.
                    for (int count = 8, NoPage = 0; NoPage < count; NoPage++)
                    {
                        ekzamen_Voprosi_FragmentX = (Ekzamen_Voprosi_FragmentX)SupportFragmentManager.Fragments[NoPage];
                        if (ekzamen_Voprosi_FragmentX != null)
                            ekzamen_Voprosi_FragmentX.SetDateState(1);
                        ЭкзаменОкончен = 1;
                        ОбновитьЦветаКнопок(NoPage + 1, CurrentBilet.СписокВопросов[NoPage].ОтвеченныйОтвет, CurrentBilet.СписокВопросов[NoPage].ПравильныйОтвет);
                        ЭкзаменОкончен = 0;

                    }
                    if (ЭкзаменОкончен == 0)
                    {
                        AndroidX.AppCompat.App.AlertDialog.Builder dialog = new AndroidX.AppCompat.App.AlertDialog.Builder(this);
                        dialog.SetTitle("Результат экзамена");
                        // Seven or more correct answers pass: 7 of 8 shows the pass message, and 6
                        // of 8 shows the fail message.
                        if (prorechennoUspeh >= 7)
                            dialog.SetMessage("Поздравляю вы сдали экзамен!");
                        else
                            dialog.SetMessage("Вы не сдали экзамен!");
                        dialog.SetPositiveButton("Ok", (c, ev) =>
                        {
                        });
                        dialog.Create();
                        dialog.Show();
                    }

                    // After the dialog the exam is marked finished, which keeps the action bar
                    // visible on every page and lets later colour updates show green and red.
                    ЭкзаменНачат = 0;
                    ЭкзаменОкончен = 1;
                }
                else //Режим обучения
                {
                    // A null result from loading starts a new MassivBilet.
                    MassivBilet tekSaveLoadOtvet = SaveLoadOtvet.LoadBinaryFormate("Otvet.dat");
                    if (tekSaveLoadOtvet == null)
                        tekSaveLoadOtvet = new MassivBilet();
                    // Fewer than seven correct answers stores 2, otherwise 1, at [row, ticket
                    // number - 1]. For example, category C, ticket "12" with 8 correct writes 1 to
                    // MassBilet[1, 11].
                    if (prorechennoUspeh < 7)
                        tekSaveLoadOtvet.MassBilet[IndexArray, Int32.Parse(CurrentBilet.НомерБилета) - 1] = 2;
                    else
                        tekSaveLoadOtvet.MassBilet[IndexArray, Int32.Parse(CurrentBilet.НомерБилета) - 1] = 1;
                    SaveLoadOtvet.SaveBinaryFormate(tekSaveLoadOtvet, "Otvet.dat");
                    // The finished flag is passed to the fragments on the next refresh and keeps
                    // the action bar visible on all pages.
                    ЭкзаменНачат = 0;
                    ЭкзаменОкончен = 1;
                }
            }
            #endregion

            #region Запись ответа пользователя в файл SaveLoadMarafon.LoadBinaryFormate("OtvetMarafon.dat");
            MassivBiletMarafon tekSaveLoadMarafon = SaveLoadMarafon.LoadBinaryFormate("OtvetMarafon.dat");
            if (tekSaveLoadMarafon == null)
                tekSaveLoadMarafon = new MassivBiletMarafon();
            // Every answer is stored at [row, ticket - 1, question - 1], and a later answer to the
            // same question overwrites it. For example, category C, ticket "12", question 3,
            // option 2 writes 2 to MassBiletMarafon[1, 11, 2].
            tekSaveLoadMarafon.MassBiletMarafon[IndexArray, Int32.Parse(CurrentBilet.НомерБилета) - 1, NumberVopros - 1] = NumberUserOtvet;
            SaveLoadOtvet.SaveBinaryFormate(tekSaveLoadMarafon, "OtvetMarafon.dat");
            #endregion
        }

        /// <summary>
        /// Returns true when every question of the ticket has an answer above 0; an empty question
        /// list also counts as complete. CurrentBilet must be set.
        /// </summary>
        public bool VseLiProreshenno()
        {
            int voprosCount = CurrentBilet.СписокВопросов.Count;
            int prorechennoCount = 0;
            for (int i = 0; i < voprosCount; i++)
            {

                if (CurrentBilet.СписокВопросов[i].ОтвеченныйОтвет > 0)
                    prorechennoCount++;
            }
            if (voprosCount == prorechennoCount)
                return true;
            else
                return false;
        }

        /// <summary>
        /// iKatBileta 2 requests a new ticket, as the menu's new-ticket item does; any other value
        /// moves to the next number. Neither handler reads its menu item argument, so null is
        /// passed.
        /// </summary>
        public void DaiNoviiBilet(int iKatBileta)
        {
            if (iKatBileta == 2)
                onClickMenuNewBilet(null, 0);
            else
                onClickMenuSledBilet(null);
        }

        #region Отправка данных аналитикс
        protected void SendTracker(string sCategory, string sAction, string sLabel)
        {
        }
        #endregion
    }
}
