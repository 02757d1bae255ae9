/*
 * Shows one exam question page inside a ViewPager hosted by the Main_Ekzamen activity: the
 * question text, an optional picture from the app assets and up to five answer buttons. The host
 * supplies page data as a string array, either at construction through newInstance or later
 * through SetDateStateFormFragment, which parses the numeric fields into public state and refills
 * the views. A tap records the chosen answer once and colours the buttons through
 * ОбновитьЦветаКнопок. While online it also reports the answer to the activity, and depending on
 * the mode and the settings copied from the activity it may turn the pager or request a new
 * ticket. OnResume asks the activity to refill the page by its tag and gNumberFrag, and the stop
 * and destroy callbacks unhook and drop the button references that OnCreateView and OnResume set
 * up.
 */
using System;
using System.IO;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;

namespace Examen_C_Free
{
    public class Ekzamen_Voprosi_Fragment : AndroidX.Fragment.App.Fragment
    {
        View _View;
        /// <summary>
        /// Page index in the pager, set by newInstance2 or entry 15 of SetDateStateFormFragment; it
        /// is saved in the instance state and handed back to the activity in OnResume.
        /// </summary>
        public int gNumberFrag = 0;

        /// <summary>
        /// Settings copied from the activity on first creation and kept across recreation through
        /// the saved state. bSettingAB makes an answer that completes the ticket fetch a new one,
        /// and bSettingAV makes every answer turn the page as in exam mode.
        /// </summary>
        bool bSettingAB = false;
        bool bSettingAV = false;
        bool bSettingSA = true;

        public int NumberVopros = 0;
        public int NumberTrueOtvet = 0;
        /// <summary>
        /// 0 means not answered yet, and 1 to 5 is the chosen button. BtnOtvet_Click only sets it
        /// while it is 0, so the first choice sticks until new page data resets it.
        /// </summary>
        public int NumberUserOtvet = 0;

        public string NamePicture = null;
        string Kat_Tek_Bil = null;
        public string NumberBileta = null;

        /// <summary>
        /// Mode 1 grades a chosen answer at once. Other modes only mark the choice in blue until
        /// ЭкзаменОкончен is 1, and mode 2 also turns the page on each answer.
        /// </summary>
        public int ТекущийРежимТестирования = 1;
        public int ЭкзаменНачат = 0;
        public int ЭкзаменОкончен = 0;


        Button btnOtvet1;
        Button btnOtvet2;
        Button btnOtvet3;
        Button btnOtvet4;
        Button btnOtvet5;

        /// <summary>
        /// On first creation the settings come from the host activity, which must be a
        /// Main_Ekzamen; on recreation they come from the saved bundle. The colour pass here runs
        /// before OnCreateView, while the button fields are still null, so SetColorButtonForNumber
        /// skips every button.
        /// </summary>
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            if (savedInstanceState == null)
            {
                //Достаю установки из активити
                Main_Ekzamen mMain_Ekzamen = (Main_Ekzamen)Activity;
                bSettingAV = mMain_Ekzamen.bSettingAV;
                bSettingAB = mMain_Ekzamen.bSettingAB;
                bSettingSA = mMain_Ekzamen.bSettingSA;
                mMain_Ekzamen = null;
            }
            else
            {
                bSettingAV = savedInstanceState.GetBoolean("bSettingAV");
                bSettingAB = savedInstanceState.GetBoolean("bSettingAB");
                bSettingSA = savedInstanceState.GetBoolean("bSettingSA");
            }
            ОбновитьЦветаКнопок();
        }
        /// <summary>
        /// Only this callback restores gNumberFrag; OnCreate reads just the settings.
        /// </summary>
        public override void OnViewStateRestored(Bundle savedInstanceState)
        {
            base.OnViewStateRestored(savedInstanceState);
            if (savedInstanceState != null)
            {
                gNumberFrag = savedInstanceState.GetInt("gNumberFrag");
                bSettingAV = savedInstanceState.GetBoolean("bSettingAV");
                bSettingAB = savedInstanceState.GetBoolean("bSettingAB");
                bSettingSA = savedInstanceState.GetBoolean("bSettingSA");
            }
        }
        /// <summary>
        /// Only the page index and settings are saved; the question fields are not and come back
        /// only through later calls such as SetDateStateFormFragment.
        /// </summary>
        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            outState.PutInt("gNumberFrag", gNumberFrag);
            outState.PutBoolean("bSettingAV", bSettingAV);
            outState.PutBoolean("bSettingAB", bSettingAB);
            outState.PutBoolean("bSettingSA", bSettingSA);
        }
        /// <summary>
        /// Lets the activity mark the exam finished (1), so that in modes other than 1 the recorded
        /// answer is graded green or pink instead of blue.
        /// </summary>
        public void SetDateState(int _ekzamenStop)
        {
            ЭкзаменОкончен = _ekzamenStop;
            ОбновитьЦветаКнопок();
        }
        /// <summary>
        /// Expects at least 16 entries: 0 question number, 1 correct answer, 2 picture name, 3
        /// question text, 4 to 8 answer texts, 9 asset folder, 10 mode, 11 exam started, 12 exam
        /// finished, 13 ticket, 14 user answer, 15 page index. Entries 0, 1, 10, 11, 12, 14 and 15
        /// must parse as integers or int.Parse throws. The Bundle only carries the texts to
        /// ОбновитьДанныеФормы and is disposed afterwards.
        /// </summary>
        public void SetDateStateFormFragment(string[] spisok_date)
        {
            Bundle args = new Bundle();
            args.PutString("NumberVopros", spisok_date[0]);
            args.PutString("NumberTrueOtvet", spisok_date[1]);
            args.PutString("NamePicture", spisok_date[2]);
            args.PutString("Vopros", spisok_date[3]);
            args.PutString("Otvet1", spisok_date[4]);
            args.PutString("Otvet2", spisok_date[5]);
            args.PutString("Otvet3", spisok_date[6]);
            args.PutString("Otvet4", spisok_date[7]);
            args.PutString("Otvet5", spisok_date[8]);
            args.PutString("Kat_Tek_Bil", spisok_date[9]);
            args.PutString("TekReshim", spisok_date[10]);
            args.PutString("EkzamStart", spisok_date[11]);
            args.PutString("EkzamStop", spisok_date[12]);
            args.PutString("NumberBileta", spisok_date[13]);

            NumberVopros = int.Parse(spisok_date[0]);
            NumberTrueOtvet = int.Parse(spisok_date[1]);
            NamePicture = spisok_date[2];
            Kat_Tek_Bil = spisok_date[9];
            ТекущийРежимТестирования = int.Parse(spisok_date[10]);
            ЭкзаменНачат = int.Parse(spisok_date[11]);
            ЭкзаменОкончен = int.Parse(spisok_date[12]);
            NumberBileta = spisok_date[13];
            NumberUserOtvet = int.Parse(spisok_date[14]);
            gNumberFrag = int.Parse(spisok_date[15]);

            // The fields are assigned before this call because it loads the picture and repaints
            // the answer from them.
            ОбновитьДанныеФормы(args);
            args.Dispose();
            spisok_date = null;

        }
        /// <summary>
        /// Decodes an image from the APK assets through _View's context, so OnCreateView must have
        /// run first. An I/O failure is only logged and yields null; other exceptions propagate,
        /// and the stream is disposed in every case.
        /// </summary>
        public Bitmap getBitmapFromAsset(string filePath)
        {
            AssetManager assetManager = _View.Context.Assets;
            Stream istr = null;
            Bitmap bitmap = null;
            try
            {
                istr = assetManager.Open(filePath);
                Android.Graphics.BitmapFactory.Options options = new Android.Graphics.BitmapFactory.Options();
                bitmap = BitmapFactory.DecodeStream(istr, null, options);
                // The fallback opens the asset again for each read after a failed decode.
                if (bitmap == null)
                {
                    options.InJustDecodeBounds = true;
                    istr.Dispose();
                    istr = assetManager.Open(filePath);
                    bitmap = BitmapFactory.DecodeStream(istr, null, options);
                    int imageHeight = options.OutHeight;
                    int imageWidth = options.OutWidth;
                    options.InJustDecodeBounds = false;
                    DisplayMetrics displaymetrics = new DisplayMetrics();
                    Activity.WindowManager.DefaultDisplay.GetMetrics(displaymetrics);
                    int deviceWidth = displaymetrics.WidthPixels;
                    int deviceHeight = displaymetrics.HeightPixels;
                    // A sample size of 1 decodes at full resolution.
                    options.InSampleSize = 1;
                    istr.Dispose();
                    istr = assetManager.Open(filePath);
                    bitmap = BitmapFactory.DecodeStream(istr, new Rect(0, 0, imageWidth, imageHeight), options);
                }
            }
            catch (Exception e) when (e is IOException || e is Java.IO.IOException)
            {
                Log.Debug("ExamenC", e.ToString());
            }
            finally
            {
                istr?.Dispose();
            }
            assetManager = null;
            istr = null;
            return bitmap;
        }
        /// <summary>
        /// Builds the asset path as the folder twice, a slash, the picture name and ".png"; for
        /// example folder "A" and picture "12" give "AA/12.png". With no picture name the image
        /// view keeps whatever it showed before.
        /// </summary>
        void LoadPictures()
        {
            if (!string.IsNullOrEmpty(NamePicture))
            {
                string str_path;
                StringBuilder mStringBuilder = new StringBuilder();
                mStringBuilder.Append(Kat_Tek_Bil);
                mStringBuilder.Append(Kat_Tek_Bil); //из-за тройного каталога приходится делать "лишний" путь
                mStringBuilder.Append("/");
                mStringBuilder.Append(NamePicture);
                mStringBuilder.Append(".png");
                str_path = mStringBuilder.ToString();
                Bitmap MyBitmap = getBitmapFromAsset(str_path);
                ImageView imageView = _View.FindViewById<ImageView>(Resource.Id.idEkzamenPicture);
                imageView.SetImageBitmap(MyBitmap);
                mStringBuilder.Clear();

                // The bitmap, null when it did not load, is disposed right after being set on the
                // ImageView.
                MyBitmap?.Dispose();
                imageView.Dispose();
                MyBitmap = null;
            }
        }
        /// <summary>
        /// Inflates the page and hooks every answer button; each handler is removed before it is
        /// added, so repeated calls never attach it twice.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _View = inflater.Inflate(Resource.Layout.fragment_ekzamen_voprosi, container, attachToRoot: false);

            btnOtvet1 = _View.FindViewById<Button>(Resource.Id.btnOtvet1);
            btnOtvet1.Click -= BtnOtvet_Click;
            btnOtvet1.Click += BtnOtvet_Click;
            btnOtvet2 = _View.FindViewById<Button>(Resource.Id.btnOtvet2);
            btnOtvet2.Click -= BtnOtvet_Click;
            btnOtvet2.Click += BtnOtvet_Click;
            btnOtvet3 = _View.FindViewById<Button>(Resource.Id.btnOtvet3);
            btnOtvet3.Click -= BtnOtvet_Click;
            btnOtvet3.Click += BtnOtvet_Click;
            btnOtvet4 = _View.FindViewById<Button>(Resource.Id.btnOtvet4);
            btnOtvet4.Click -= BtnOtvet_Click;
            btnOtvet4.Click += BtnOtvet_Click;
            btnOtvet5 = _View.FindViewById<Button>(Resource.Id.btnOtvet5);
            btnOtvet5.Click -= BtnOtvet_Click;
            btnOtvet5.Click += BtnOtvet_Click;

            // bIsOnline is true when a data connection exists; the warning
            // is shown only when it is false.
            bool bIsOnline = AdReklama.CheckDataConnection();
            if (!bIsOnline)
            {
                TextView textNoOnline = _View.FindViewById<TextView>(Resource.Id.idNotOnline);
                textNoOnline.Text = "Отсутствует связь с интернетом. Для полноценной работы необходим интернет. Без этого все вопросы отстанутся без указания верного ответа! Нажмите на текст для подключения интернета!";
                textNoOnline.Click -= TextView_NoOnline_Click;
                textNoOnline.Click += TextView_NoOnline_Click;
            }
            else
            {
                TextView textNoOnline = _View.FindViewById<TextView>(Resource.Id.idNotOnline);
                textNoOnline.Text = "";
                textNoOnline.Click -= TextView_NoOnline_Click;
            }
            return _View;
        }
        /// <summary>
        /// Opens the system wireless settings screen so the user can go online.
        /// </summary>
        void TextView_NoOnline_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(Android.Provider.Settings.ActionWirelessSettings);
            StartActivity(intent);
        }
        public override void OnPause()
        {
            base.OnPause();
        }
        public override void OnStop()
        {
            // Releases the view references after base.OnStop.
            base.OnStop();
            CleareView();
        }
        /// <summary>
        /// OnStop and OnDestroyView both call CleareView; its button null checks let the second
        /// call skip the buttons already released.
        /// </summary>
        public override void OnDestroyView()
        {
            base.OnDestroyView();
            CleareView();
        }
        /// <summary>
        /// Unhooks, disposes and nulls the five answer-button fields, blanks and unhooks the
        /// offline notice, and disposes the question and picture view wrappers. _View itself stays
        /// set, which is what lets OnResume look the buttons up again.
        /// </summary>
        void CleareView()
        {
            if (_View != null)
            {
                //Проба очистить _View
                TextView textVopros;
                textVopros = _View.FindViewById<TextView>(Resource.Id.idEkzamenVopros);
                ImageView imageView;
                imageView = _View.FindViewById<ImageView>(Resource.Id.idEkzamenPicture);

                if (btnOtvet1 != null)
                {
                    btnOtvet1.Click -= BtnOtvet_Click;
                    btnOtvet1.Dispose();
                    btnOtvet1 = null;
                }
                if (btnOtvet2 != null)
                {
                    btnOtvet2.Click -= BtnOtvet_Click;
                    btnOtvet2.Dispose();
                    btnOtvet2 = null;
                }
                if (btnOtvet3 != null)
                {
                    btnOtvet3.Click -= BtnOtvet_Click;
                    btnOtvet3.Dispose();
                    btnOtvet3 = null;
                }
                if (btnOtvet4 != null)
                {
                    btnOtvet4.Click -= BtnOtvet_Click;
                    btnOtvet4.Dispose();
                    btnOtvet4 = null;
                }
                if (btnOtvet5 != null)
                {
                    btnOtvet5.Click -= BtnOtvet_Click;
                    btnOtvet5.Dispose();
                    btnOtvet5 = null;
                }
                TextView textNoOnline;
                textNoOnline = _View.FindViewById<TextView>(Resource.Id.idNotOnline);
                if (textNoOnline != null)
                {
                    textNoOnline.Text = "";
                    textNoOnline.Click -= TextView_NoOnline_Click;
                    textNoOnline = null;
                }

                textVopros.Dispose();
                imageView.Dispose();
               

                textVopros = null;
            }
        }
        /// <summary>
        /// The buttons are looked up again because CleareView nulled their fields on stop; until
        /// this lookup, SetColorButtonForNumber and Obnovit_Button skip them.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            
            ДернутьАктивитиОбновитьФормуФрагмента();
            if (_View != null)
            {
                btnOtvet1 = _View.FindViewById<Button>(Resource.Id.btnOtvet1);
                if (btnOtvet1 != null)
                {
                    btnOtvet1.Click -= BtnOtvet_Click;
                    btnOtvet1.Click += BtnOtvet_Click;
                }
                btnOtvet2 = _View.FindViewById<Button>(Resource.Id.btnOtvet2);
                if (btnOtvet2 != null)
                {
                    btnOtvet2.Click -= BtnOtvet_Click;
                    btnOtvet2.Click += BtnOtvet_Click;
                }
                btnOtvet3 = _View.FindViewById<Button>(Resource.Id.btnOtvet3);
                if (btnOtvet3 != null)
                {
                    btnOtvet3.Click -= BtnOtvet_Click;
                    btnOtvet3.Click += BtnOtvet_Click;
                }
                btnOtvet4 = _View.FindViewById<Button>(Resource.Id.btnOtvet4);
                if (btnOtvet4 != null)
                {
                    btnOtvet4.Click -= BtnOtvet_Click;
                    btnOtvet4.Click += BtnOtvet_Click;
                }
                btnOtvet5 = _View.FindViewById<Button>(Resource.Id.btnOtvet5);
                if (btnOtvet5 != null)
                {
                    btnOtvet5.Click -= BtnOtvet_Click;
                    btnOtvet5.Click += BtnOtvet_Click;
                }
                // CleareView blanked the offline notice; it comes back while the phone is offline.
                if (!AdReklama.CheckDataConnection())
                {
                    TextView textNoOnline = _View.FindViewById<TextView>(Resource.Id.idNotOnline);
                    textNoOnline.Text = "Отсутствует связь с интернетом. Для полноценной работы необходим интернет. Без этого все вопросы отстанутся без указания верного ответа! Нажмите на текст для подключения интернета!";
                    textNoOnline.Click -= TextView_NoOnline_Click;
                    textNoOnline.Click += TextView_NoOnline_Click;
                }
            }
            else
            {
                Log.Error("ExamenC", "Почему-то _View = null (OnResume)");
            }
        }


        /// <summary>
        /// Refills the page from the bundle keys set by SetDateStateFormFragment: the question
        /// text, with a fallback message when it is empty, the five answers, neutral colours, the
        /// picture and then the answer colours. Before the view exists it only logs.
        /// </summary>
        void ОбновитьДанныеФормы(Bundle args)
        {
            if (_View != null)
            {

                TextView textVopros;
                textVopros = _View.FindViewById<TextView>(Resource.Id.idEkzamenVopros);
                if (!string.IsNullOrEmpty(args.GetString("Vopros")))
                {
                    textVopros.Text = args.GetString("Vopros");
                }
                else
                {
                    textVopros.Text = "Нет текста вопроса для данного вопроса!";
                }

                Obnovit_Button(btnOtvet1, args, "Otvet1");
                Obnovit_Button(btnOtvet2, args, "Otvet2");
                Obnovit_Button(btnOtvet3, args, "Otvet3");
                Obnovit_Button(btnOtvet4, args, "Otvet4");
                Obnovit_Button(btnOtvet5, args, "Otvet5");
                // A refilled page starts from neutral colours; ОбновитьЦветаКнопок paints the answer.
                for (int i = 1; i <= 5; i++)
                {
                    SetColorButtonForNumber(i, Color.LightGray);
                }

                LoadPictures();
                ОбновитьЦветаКнопок();
                return;
            }
            else
            {
                Log.Error("ExamenC", "Почему-то _View = null (ОбновитьДанныеФормы)");
            }
        }

        /// <summary>
        /// An empty answer hides the button (Gone, so it takes no room) and unhooks it, so
        /// questions with fewer than five answers show fewer buttons. A reused page shows and
        /// hooks the button again when its next question has that answer.
        /// </summary>
        void Obnovit_Button(Button mButton, Bundle args, string stext)
        {
            if (!string.IsNullOrEmpty(args.GetString(stext)) && mButton != null)
            {
                mButton.Text = args.GetString(stext);
                mButton.Visibility = ViewStates.Visible;
                mButton.Click -= BtnOtvet_Click;
                mButton.Click += BtnOtvet_Click;
            }
            else
            {
                if (mButton != null)
                {
                    mButton.Visibility = ViewStates.Gone;
                    mButton.Click -= BtnOtvet_Click;
                    mButton.Text = "";
                }
            }
        }

        /// <summary>
        /// Maps the tapped button id to answer 1 to 5 only when no answer is recorded yet. A later
        /// tap on another button keeps the first choice, but it still repaints, reports and may
        /// turn the page.
        /// </summary>
        void BtnOtvet_Click(object sender, EventArgs e)
        {
            if (NumberUserOtvet == 0)
            {
                switch (((Button)sender).Id)
                {
                    case Resource.Id.btnOtvet1:
                        NumberUserOtvet = 1;
                        break;
                    case Resource.Id.btnOtvet2:
                        NumberUserOtvet = 2;
                        break;
                    case Resource.Id.btnOtvet3:
                        NumberUserOtvet = 3;
                        break;
                    case Resource.Id.btnOtvet4:
                        NumberUserOtvet = 4;
                        break;
                    case Resource.Id.btnOtvet5:
                        NumberUserOtvet = 5;
                        break;
                    default:
                        NumberUserOtvet = 0;
                        break;
                }
            }

            ОбновитьЦветаКнопок();

            ДернутьАктивити();

            // The target item is NumberVopros capped at 8; for example question 3 goes to item 3
            // and question 12 to item 8. If the lookup fails, the page stays where it is.
            if (ТекущийРежимТестирования == 2 || bSettingAV) //В Экзаменционом режиме листать вопросы кнопкой ответа
            {
                AndroidX.ViewPager.Widget.ViewPager mViewPager = null;
                try
                {
                    mViewPager = Activity.FindViewById<AndroidX.ViewPager.Widget.ViewPager>(Resource.Id.idviewpaggerEkzamen);
                }
                catch { }
                int nextItem = NumberVopros;
                if (nextItem > 8)
                {
                    nextItem = 8;
                }
                if (mViewPager != null) mViewPager.SetCurrentItem(nextItem, true);
                mViewPager = null;
            }


            // With bSettingAB, once the activity reports every question answered, it is asked for
            // a new ticket in the same mode and the pager goes back to item 0.
            if (bSettingAB)
            {
                Main_Ekzamen mMain_Ekzamen = (Main_Ekzamen)Activity;
                var boolVseLiProreshenno = mMain_Ekzamen.VseLiProreshenno();
                if (boolVseLiProreshenno == true)
                {
                    mMain_Ekzamen.DaiNoviiBilet(ТекущийРежимТестирования);
                    AndroidX.ViewPager.Widget.ViewPager mViewPager;
                    mViewPager = Activity.FindViewById<AndroidX.ViewPager.Widget.ViewPager>(Resource.Id.idviewpaggerEkzamen);
                    mViewPager.SetCurrentItem(0, true);
                }
                mMain_Ekzamen = null;
            }

        }
        /// <summary>
        /// Reports the question number and the chosen answer to the activity only while a data
        /// connection exists; offline answers are not passed on from here.
        /// </summary>
        void ДернутьАктивити()
        {
            var bIsOnline = AdReklama.CheckDataConnection();
            if (bIsOnline)
            {
                var MainWorkspace = (Main_Ekzamen)Activity;
                MainWorkspace.Zapisati_User_Otvet(NumberVopros, NumberUserOtvet);
            }
        }
        /// <summary>
        /// The activity identifies the page to refill by the fragment Tag and gNumberFrag.
        /// </summary>
        void ДернутьАктивитиОбновитьФормуФрагмента()
        {
            var MainWorkspace = (Main_Ekzamen)Activity;
            MainWorkspace.ObnovitForm(Tag, gNumberFrag);
        }
        /// <summary>
        /// Numbers outside 1 to 5, including 0 for no answer, are skipped, as are buttons not yet
        /// found or already released; the text is always set to black.
        /// </summary>
        void SetColorButtonForNumber(int NumberButton, Color SetColor)
        {
            Button mButton;
            switch (NumberButton)
            {
                case 1:
                    mButton = btnOtvet1;
                    break;
                case 2:
                    mButton = btnOtvet2;
                    break;
                case 3:
                    mButton = btnOtvet3;
                    break;
                case 4:
                    mButton = btnOtvet4;
                    break;
                case 5:
                    mButton = btnOtvet5;
                    break;
                default:
                    mButton = null;
                    break;
            }
            if (mButton != null)
            {
                mButton.SetBackgroundColor(SetColor);
                mButton.SetTextColor(Color.Black);
            }
        }
        /// <summary>
        /// Paints only when an answer is recorded and the device is online. Mode 1, or any mode
        /// once the exam is finished, grades at once: a right answer turns green, and a wrong one
        /// turns pink with the correct button green; for example correct 2 and chosen 4 give 2
        /// green and 4 pink. Otherwise the choice is only marked blue. Colours are not reset here;
        /// ОбновитьДанныеФормы does that.
        /// </summary>
        void ОбновитьЦветаКнопок()
        {

            bool bIsOnline = AdReklama.CheckDataConnection();
            if (NumberUserOtvet != 0 && bIsOnline) 
            {
                if (ТекущийРежимТестирования == 1) //Обычный режим
                {
                    if (NumberTrueOtvet == NumberUserOtvet)
                    {
                        SetColorButtonForNumber(NumberUserOtvet, Color.LightGreen);
                    }
                    else
                    {
                        SetColorButtonForNumber(NumberTrueOtvet, Color.LightGreen);
                        SetColorButtonForNumber(NumberUserOtvet, Color.LightPink);
                    }
                    return;
                }

                if (ЭкзаменОкончен == 1)
                {
                    if (NumberTrueOtvet == NumberUserOtvet)
                    {
                        SetColorButtonForNumber(NumberUserOtvet, Color.LightGreen);
                    }
                    else
                    {
                        SetColorButtonForNumber(NumberTrueOtvet, Color.LightGreen);
                        SetColorButtonForNumber(NumberUserOtvet, Color.LightPink);
                    }
                    return;
                }
                SetColorButtonForNumber(NumberUserOtvet, Color.LightSkyBlue);
            }
        }
        /// <summary>
        /// Uses the same array layout as SetDateStateFormFragment but needs only 14 entries; the
        /// answer starts at 0 and gNumberFrag stays 0. The texts travel in Arguments, which Android
        /// keeps across recreation, while the fields set directly here are not kept.
        /// </summary>
        public static Ekzamen_Voprosi_Fragment newInstance(string[] spisok_date)
        {
            Bundle args = new Bundle();
            args.PutString("NumberVopros", spisok_date[0]);
            args.PutString("NumberTrueOtvet", spisok_date[1]);
            args.PutString("NamePicture", spisok_date[2]);
            args.PutString("Vopros", spisok_date[3]);
            args.PutString("Otvet1", spisok_date[4]);
            args.PutString("Otvet2", spisok_date[5]);
            args.PutString("Otvet3", spisok_date[6]);
            args.PutString("Otvet4", spisok_date[7]);
            args.PutString("Otvet5", spisok_date[8]);
            args.PutString("Kat_Tek_Bil", spisok_date[9]);
            args.PutString("TekReshim", spisok_date[10]);
            args.PutString("EkzamStart", spisok_date[11]);
            args.PutString("EkzamStop", spisok_date[12]);
            args.PutString("NumberBileta", spisok_date[13]);
            Ekzamen_Voprosi_Fragment fragment = new Ekzamen_Voprosi_Fragment
            {
                Arguments = args
            };

            fragment.NumberVopros = int.Parse(spisok_date[0]);
            fragment.NumberTrueOtvet = int.Parse(spisok_date[1]);
            fragment.NamePicture = spisok_date[2];
            fragment.Kat_Tek_Bil = spisok_date[9];
            fragment.ТекущийРежимТестирования = int.Parse(spisok_date[10]);
            fragment.ЭкзаменНачат = int.Parse(spisok_date[11]);
            fragment.ЭкзаменОкончен = int.Parse(spisok_date[12]);
            fragment.NumberBileta = spisok_date[13];
            fragment.NumberUserOtvet = 0;
            return fragment;
        }
        /// <summary>
        /// Creates an empty page that knows only its pager index; its content can be filled later
        /// through SetDateStateFormFragment.
        /// </summary>
        public static Ekzamen_Voprosi_Fragment newInstance2(int numberFrag)
        {
            Ekzamen_Voprosi_Fragment fragment = new Ekzamen_Voprosi_Fragment
            {
                gNumberFrag = numberFrag
            };
            return fragment;
        }
    }
}
