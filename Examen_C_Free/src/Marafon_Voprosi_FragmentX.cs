/*
 * Shows one question inside a ViewPager2 page: the question text, up to five answer buttons and an
 * optional picture from the app assets. The host Marafon activity supplies the data. OnCreateView
 * and OnResume call its ObnovitForm, and SetDateStateFormFragment parses the returned string array
 * into fields and a Bundle that ОбновитьДанныеФормы writes to the views. A click stores the first
 * chosen answer, colors the buttons against the correct one while online, reports the answer to
 * the activity and, when bSettingAV is set, moves the pager on. Page position, settings, ticket,
 * question and chosen answer survive recreation through OnSaveInstanceState, while OnStop and
 * OnDestroyView unhook the buttons and OnResume hooks them again.
 */
using System;
using System.IO;


using Android.Graphics;
using Android.OS;
using Android.Content;

using Android.Content.Res;
using Android.Util;
using Android.Views;

using Android.Widget;

using Android.App;

using AndroidX.Fragment.App;
namespace Examen_C_Free
{
	public class Marafon_Voprosi_FragmentX : AndroidX.Fragment.App.Fragment

    {

		/// <summary>
		/// Root of the inflated layout; every view lookup and the asset manager go through it, so
		/// it must be set by OnCreateView before form data is applied.
		/// </summary>
		private View _View;
		/// <summary>
		/// Position of this page in the pager; it is passed to ObnovitForm and used as the base for
		/// auto-advance.
		/// </summary>
		public int gNumberFrag;
		bool bSettingAB;
		/// <summary>
		/// When true, a click on an answer scrolls the pager to the next page.
		/// </summary>
		bool bSettingAV;
		bool bSettingSA = true;
		public int NumberVopros;
		/// <summary>
		/// 1–5 is the button holding the correct answer; values outside 1–5 color nothing.
		/// </summary>
		public int NumberTrueOtvet;
		/// <summary>
		/// 0 means no answer yet, and 1–5 is the button chosen; only the first click sets it.
		/// </summary>
		public int NumberUserOtvet;
		public string NamePicture;
		public string NumberBileta;

		public int ТекущийРежимТестирования = 0;
		public int ЭкзаменНачат = 0;
		public int ЭкзаменОкончен = 0;

		private string Kat_Tek_Bil;

		Button btnOtvet1;
		Button btnOtvet2;
		Button btnOtvet3;
		Button btnOtvet4;
		Button btnOtvet5;

		/// <summary>
		/// Fresh creation copies the three settings from the Marafon activity. Recreation reads
		/// them and the question state back from the bundle and hands the restored answer to the
		/// activity.
		/// </summary>
		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			if (savedInstanceState == null)
            {
				Marafon mActivity = (Marafon)this.Activity;

				bSettingAB = mActivity.bSettingAB;
				bSettingAV = mActivity.bSettingAV;
				bSettingSA = mActivity.bSettingSA;

				mActivity = null;
			}
            else
            {
				gNumberFrag = savedInstanceState.GetInt("gNumberFrag");

				bSettingAB = savedInstanceState.GetBoolean("bSettingAB");
				bSettingAV = savedInstanceState.GetBoolean("bSettingAV");
				bSettingSA = savedInstanceState.GetBoolean("bSettingSA");
				NumberVopros = savedInstanceState.GetInt("NumberVopros");
				NumberBileta = savedInstanceState.GetString("NumberBileta");
				NumberUserOtvet = savedInstanceState.GetInt("NumberUserOtvet");

				Marafon mActivity = (Marafon)this.Activity;
                // NumberBileta must be a numeric string here, or int.Parse throws while the
                // fragment is being created.
                mActivity.Zapisati_User_Otvet_Restore(int.Parse(NumberBileta), NumberVopros, NumberUserOtvet);
			}

			// Before OnCreateView the button fields are null, so this call can color nothing yet;
			// SetColorButtonForNumber skips null buttons.
			ОбновитьЦветаКнопок();

		}

		/// <summary>
		/// Repeats the OnCreate restore once views exist, then recolors the now-bound buttons from
		/// the restored answer.
		/// </summary>
		public override void OnViewStateRestored(Bundle savedInstanceState)
		{
			base.OnViewStateRestored(savedInstanceState);
			if (savedInstanceState != null)
			{
				gNumberFrag = savedInstanceState.GetInt("gNumberFrag");
				bSettingAB = savedInstanceState.GetBoolean("bSettingAB");
				bSettingAV = savedInstanceState.GetBoolean("bSettingAV");
				bSettingSA = savedInstanceState.GetBoolean("bSettingSA");
				NumberVopros = savedInstanceState.GetInt("NumberVopros");
				NumberBileta = savedInstanceState.GetString("NumberBileta");
				NumberUserOtvet = savedInstanceState.GetInt("NumberUserOtvet");

				Marafon mActivity = (Marafon) this.Activity;


				mActivity.Zapisati_User_Otvet_Restore(int.Parse(NumberBileta), NumberVopros, NumberUserOtvet);
			}

			ОбновитьЦветаКнопок();
		}

		/// <summary>
		/// Saves only what OnCreate reads back; the correct answer, picture and texts are fetched
		/// again from the activity by OnCreateView.
		/// </summary>
		public override void OnSaveInstanceState(Bundle outState)
		{
			base.OnSaveInstanceState(outState);
			outState.PutInt("gNumberFrag", gNumberFrag);
			outState.PutBoolean("bSettingAB", bSettingAB);
			outState.PutBoolean("bSettingAV", bSettingAV);
			outState.PutBoolean("bSettingSA", bSettingSA);

			outState.PutInt("NumberVopros", NumberVopros);
			outState.PutString("NumberBileta", NumberBileta);
			outState.PutInt("NumberUserOtvet", NumberUserOtvet);
		}

		/// <summary>
		/// Stores the exam-ended flag and recolors the buttons at once; colors change only if an
		/// answer is set and the device is online.
		/// </summary>
		public void SetDateState(int _ekzamenStop)
        {
			ЭкзаменОкончен = _ekzamenStop;
			ОбновитьЦветаКнопок();
        }

		/// <summary>
		/// Expects at least 16 entries. Indices 0, 1, 10–12, 14 and 15 must parse as int, or
		/// int.Parse throws before any view is touched.
		/// </summary>
		public void SetDateStateFormFragment(string[] spisok_date)
		{
			var args = new Bundle();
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

			// Index 14, the user's answer, is not put in the bundle; it goes only into
			// NumberUserOtvet below.
			args.PutString("gNumberFrag", spisok_date[15]);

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

			// The fields are assigned first, so the final recolor inside ОбновитьДанныеФормы
			// already sees the new correct and chosen answers.
			ОбновитьДанныеФормы(args);

			args.Dispose();

			spisok_date = null;
		}

		/// <summary>
		/// Returns null when the asset cannot be opened. The IOException is only logged, and the
		/// stream is always closed. Each retry opens the asset anew, as a decode reads the stream.
		/// </summary>
		public Bitmap getBitmapFromAsset(string filePath)

		{

			// Needs _View, so the method works only after OnCreateView.
			AssetManager assetManager = _View.Context.Assets;



			Stream istr = null;

			Bitmap bitmap = null;



			try

			{

				istr = assetManager.Open(filePath);

				BitmapFactory.Options options = new BitmapFactory.Options();



				bitmap = BitmapFactory.DecodeStream(istr, null, options);



				// A first decode that returns null starts a second pass: a bounds-only decode
				// reads the image size, then a full decode at sample size 1 is limited to a rect
				// of that size.
				if (bitmap == null)

				{

					// With InJustDecodeBounds set, DecodeStream fills only OutWidth and OutHeight,
					// so the following decode's result is not a usable bitmap.
					options.InJustDecodeBounds = true;
					istr.Dispose();
					istr = assetManager.Open(filePath);

					bitmap = BitmapFactory.DecodeStream(istr, null, options);



					int imageHeight = options.OutHeight;

					int imageWidth = options.OutWidth;

					options.InJustDecodeBounds = false;

					DisplayMetrics displayMetrics = new DisplayMetrics();

					this.Activity.WindowManager.DefaultDisplay.GetMetrics(displayMetrics);

					int windowWidth = displayMetrics.WidthPixels;

					int windowHeight = displayMetrics.HeightPixels;



					// Each pass reopens the asset because the previous decode has consumed the
					// stream.
					options.InSampleSize = 1;
					istr.Dispose();
					istr = assetManager.Open(filePath);



					bitmap = BitmapFactory.DecodeStream(istr, new Rect(0, 0, imageWidth, imageHeight), options);

				}

			}

			catch (Exception ex) when (ex is IOException || ex is Java.IO.IOException)

			{

				Log.Debug("ExamenC", ex.ToString());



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
		/// Does nothing when NamePicture is null or empty, so pictureless questions keep whatever
		/// the ImageView already shows.
		/// </summary>
		private void LoadPictures()
		{

			if (!String.IsNullOrEmpty(NamePicture))
			{
				String path;

				// The path is Kat_Tek_Bil appended twice, then "/", NamePicture and ".png"; for
				// Kat_Tek_Bil "ab" and NamePicture "12" it is "abab/12.png".
				var stringBuilder = new System.Text.StringBuilder();

				stringBuilder.Append(Kat_Tek_Bil);

				stringBuilder.Append(Kat_Tek_Bil);

				stringBuilder.Append("/");

				stringBuilder.Append(NamePicture);

				stringBuilder.Append(".png");

				path = stringBuilder.ToString();

				Bitmap bitmap = getBitmapFromAsset(path);



				ImageView imageView = _View.FindViewById<ImageView>(Resource.Id.imageView_Picture);

				// A null bitmap from a failed load is passed on unchanged.
				imageView.SetImageBitmap(bitmap);

				stringBuilder.Clear();

				bitmap?.Dispose();
				imageView.Dispose();

				bitmap = null;

			}

		}

		/// <summary>
		/// Hooks all five buttons and sets the offline notice. It then asks the activity for this
		/// page's data, which also needs NumberBileta to be numeric.
		/// </summary>
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			_View = inflater.Inflate(Resource.Layout.Marafon_Voprosi_Fragment, container, false);

			btnOtvet1 = _View.FindViewById<Button>(Resource.Id.btnOtvet1);
			// Removing before adding keeps exactly one subscription if this runs again on the same
			// button.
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

            // Offline, the notice is shown and a tap on it opens the wireless settings; online,
            // the text is cleared and the tap handler removed.
            if (!AdReklama.CheckDataConnection())
            {
				TextView textNoOnline = _View.FindViewById<TextView>(Resource.Id.textView_NoOnline);
				textNoOnline.Text = "Отсутствует связь с интернетом. Для полноценной работы необходим интернет. Без этого все вопросы отстанутся без указания верного ответа! Нажмите на текст для подключения интернета!";
				textNoOnline.Click -= TextView_NoOnline_Click;
				textNoOnline.Click += TextView_NoOnline_Click;
			}
            else
            {
				TextView textNoOnline = _View.FindViewById<TextView>(Resource.Id.textView_NoOnline);
				textNoOnline.Text = "";
				textNoOnline.Click -= TextView_NoOnline_Click;


			}


			ДернутьАктивитиОбновитьФормуФрагмента();

			return _View;


		}

		/// <summary>
		/// Opens the app's store page through a market: URI. If no activity handles it, the error
		/// is logged, reported to Crashlytics and shown in a toast.
		/// </summary>
		void TextView_Buy_Click(object sender, EventArgs e)
        {
			string appPackageName = "com.example.app.Examen_C_Free";

			Android.Net.Uri uri = Android.Net.Uri.Parse("market://details?id=" + appPackageName);
			Intent newIntent = new Intent(Intent.ActionView, uri);
			try
			{
				StartActivity(newIntent);
			}
			catch (ActivityNotFoundException anfe)
			{
				Crashlytics.Crashlytics.Log("Ошибка отправки Аналитики");

				Log.Debug(this.Activity.ApplicationContext.Resources.GetString(Resource.String.developer_options), anfe.ToString());

				Toast.MakeText(Context, "Извините но программа для покупки не найдена. "+anfe.ToString(), ToastLength.Long).Show();


			}
		}

		void TextView_NoOnline_Click(object sender, EventArgs e)
		{
			var intent = new Intent(Android.Provider.Settings.ActionWirelessSettings);
			StartActivity(intent);
		}

		public override void OnPause()
        {
			base.OnPause();
		}

		/// <summary>
		/// The buttons are released here as well as in OnDestroyView; OnResume finds them again in
		/// the still-existing _View.
		/// </summary>
		public override void OnStop()
        {
			base.OnStop();
            CleareView();

        }

		public override void OnDestroyView()
        {
			base.OnDestroyView();
			CleareView();
		}

        /// <summary>
        /// Each button is unhooked, disposed and nulled, so a second call skips them. The offline
        /// notice is blanked and unhooked, and the question text and image wrappers are disposed.
        /// </summary>
        private void CleareView()
        {
			if (_View != null)
			{
				TextView textVopros = _View.FindViewById<TextView>(Resource.Id.textView_Vopros);

				ImageView imageView = _View.FindViewById<ImageView>(Resource.Id.imageView_Picture);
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

				TextView textNoOnline = _View.FindViewById<TextView>(Resource.Id.textView_NoOnline);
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
		/// Binds the buttons again, because OnStop cleared them, then reloads the data.
		/// </summary>
		public override void OnResume()
        {
			base.OnResume();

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
				// OnStop blanked the offline notice; it comes back while the phone is offline.
				if (!AdReklama.CheckDataConnection())
				{
					TextView textNoOnline = _View.FindViewById<TextView>(Resource.Id.textView_NoOnline);
					textNoOnline.Text = "Отсутствует связь с интернетом. Для полноценной работы необходим интернет. Без этого все вопросы отстанутся без указания верного ответа! Нажмите на текст для подключения интернета!";
					textNoOnline.Click -= TextView_NoOnline_Click;
					textNoOnline.Click += TextView_NoOnline_Click;
				}
			}
		else
            {
				Log.Error("ExamenC", "Почему-то _View = null (OnResume)");
			}

			// The data is refetched on every resume, so texts, the picture and colors follow the
			// activity's current state for this page.
			ДернутьАктивитиОбновитьФормуФрагмента();

			ОбновитьЦветаКнопок();
		}

		/// <summary>
		/// Fills the question text with a fixed placeholder when it is empty. It then fills or
		/// removes each answer button, loads the picture and recolors, in that order.
		/// </summary>
		private void ОбновитьДанныеФормы(Bundle args)
		{
			if (_View == null)
			{
				Log.Error("ExamenC", "Почему-то _View = null (ОбновитьДанныеФормы)");
				return;
			}

			TextView textVopros = _View.FindViewById<TextView>(Resource.Id.textView_Vopros);

			if (!String.IsNullOrEmpty(args.GetString("Vopros")))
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

			LoadPictures();

			ОбновитьЦветаКнопок();

		}

		/// <summary>
		/// A non-empty text is shown on the button. An empty one hides the button, unhooks it and
		/// removes it from linearLayout1, so questions with fewer than five answers lose the spare
		/// buttons.
		/// </summary>
		private void Obnovit_Button(Button mButton, Bundle args, string stext)
		{
           
			if (!String.IsNullOrEmpty(args.GetString(stext)))
			{
				if (mButton != null)
				{
					mButton.Text = args.GetString(stext);
				}
			}
			else
			{
                if (mButton != null)
                {
					mButton.Visibility = ViewStates.Invisible;

					LinearLayout linearLayout = _View.FindViewById<LinearLayout>(Resource.Id.linearLayout1);


					mButton.Click -= BtnOtvet_Click;
					mButton.Text = "";
                    linearLayout.RemoveView(mButton);
				}
			}


		}

		/// <summary>
		/// The switch runs only while NumberUserOtvet is 0, so later clicks keep the first answer
		/// but still recolor, report and advance.
		/// </summary>
		void BtnOtvet_Click(object sender, EventArgs e)
		{
			Button button = (Button)sender;

			if (NumberUserOtvet == 0)
			{
				switch (button.Id)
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
			// Reports the answer before any page change.
			ДернутьАктивити();
            if (bSettingAV == true)
            {
				AndroidX.ViewPager2.Widget.ViewPager2 viewPager2 = null;
				try
				{
					viewPager2 = this.Activity.FindViewById<AndroidX.ViewPager2.Widget.ViewPager2>(Resource.Id.viewPagerVopros);

				}
				catch { }
				// Targets the page after this one; when that exceeds the adapter's item count it
				// is capped at ItemCount - 1.
				int nextItem = gNumberFrag + 1;
				if (nextItem > viewPager2.Adapter.ItemCount)
					nextItem = viewPager2.Adapter.ItemCount - 1;

				if (viewPager2 != null)
					viewPager2.SetCurrentItem(nextItem, true);
			}
		}

		/// <summary>
		/// Offline, nothing is sent to the activity; the answer then lives only in this fragment
		/// and its saved state.
		/// </summary>
		private void ДернутьАктивити()
		{
            if (AdReklama.CheckDataConnection())
            {
				((Marafon)this.Activity).Zapisati_User_Otvet(int.Parse(NumberBileta), NumberVopros, NumberUserOtvet);
			}
		}

		/// <summary>
		/// ObnovitForm returns the string array that SetDateStateFormFragment parses, with the
		/// layout of indices that method expects.
		/// </summary>
		private void ДернутьАктивитиОбновитьФормуФрагмента()
		{
			string[] spisok_date = ((Marafon)this.Activity).ObnovitForm(gNumberFrag, int.Parse(NumberBileta), NumberVopros);

			SetDateStateFormFragment(spisok_date);

		}

		/// <summary>
		/// Maps 1–5 to the answer buttons; any other number, or a button already released, leaves
		/// everything unchanged. Text is always set to black.
		/// </summary>
		private void SetColorButtonForNumber(int NumberButton, Android.Graphics.Color SetColor) {
			Button button;
            switch (NumberButton)
            {
				case 1:
					button = btnOtvet1;
					break;
				case 2:
					button = btnOtvet2;
					break;
				case 3:
					button = btnOtvet3;
					break;
				case 4:
					button = btnOtvet4;
					break;
				case 5:
					button = btnOtvet5;
					break;
				default:
					button = null;
					break;
            }
			if (button != null)
			{
				button.SetBackgroundColor(SetColor);
				button.SetTextColor(Android.Graphics.Color.Black);
			}

		}

		/// <summary>
		/// Same mapping as the Color overload, but it sets the background tint instead of replacing
		/// the background.
		/// </summary>
		private void SetColorButtonForNumber(int NumberButton, Android.Content.Res.ColorStateList SetColor)
		{
			Button button;
			switch (NumberButton)
			{
				case 1:
					button = btnOtvet1;
					break;
				case 2:
					button = btnOtvet2;
					break;
				case 3:
					button = btnOtvet3;
					break;
				case 4:
					button = btnOtvet4;
					break;
				case 5:
					button = btnOtvet5;
					break;
				default:
					button = null;
					break;
			}
			if (button != null)
			{
				button.BackgroundTintList = SetColor;
				button.SetTextColor(Android.Graphics.Color.Black);
            }

		}

		/// <summary>
		/// Sets all five buttons back to light gray. ОбновитьЦветаКнопок only adds colors, so this
		/// is the way to clear earlier highlighting.
		/// </summary>
		public void СброситьЦветаКнопок() {
			SetColorButtonForNumber(1, ColorStateList.ValueOf(Android.Graphics.Color.LightGray));
			SetColorButtonForNumber(2, ColorStateList.ValueOf(Android.Graphics.Color.LightGray));
			SetColorButtonForNumber(3, ColorStateList.ValueOf(Android.Graphics.Color.LightGray));
			SetColorButtonForNumber(4, ColorStateList.ValueOf(Android.Graphics.Color.LightGray));
			SetColorButtonForNumber(5, ColorStateList.ValueOf(Android.Graphics.Color.LightGray));
		}

		/// <summary>
		/// Colors only when an answer exists and the device is online; otherwise the buttons keep
		/// their current colors. The non-short-circuit &amp; also runs the connection check when no
		/// answer is set.
		/// </summary>
		private void ОбновитьЦветаКнопок()
		{

			bool bIsOnline = AdReklama.CheckDataConnection();
            if (NumberUserOtvet != 0 & bIsOnline)
            {
                // Example: correct 3 and chosen 3 turns button 3 green. Correct 3 and chosen 1
                // turns button 3 green and button 1 pink.
                if (NumberTrueOtvet == NumberUserOtvet)
                {
					SetColorButtonForNumber(NumberUserOtvet, ColorStateList.ValueOf(Android.Graphics.Color.LightGreen));

				}
                else
                {
					SetColorButtonForNumber(NumberTrueOtvet, ColorStateList.ValueOf(Android.Graphics.Color.LightGreen));
					SetColorButtonForNumber(NumberUserOtvet, ColorStateList.ValueOf(Android.Graphics.Color.LightPink));

				}
            }
		}

		/// <summary>
		/// Sets the fields directly rather than through fragment arguments; after recreation these
		/// values come back only from OnSaveInstanceState.
		/// </summary>
		public static Marafon_Voprosi_FragmentX newInstance2(int numberFrag, string НомерБилета, int НомерВопроса)
		{
			var marafonVoprosiFragment = new Marafon_Voprosi_FragmentX();
			marafonVoprosiFragment.gNumberFrag = numberFrag;

			marafonVoprosiFragment.NumberBileta = НомерБилета;
			marafonVoprosiFragment.NumberVopros = НомерВопроса;

			return marafonVoprosiFragment;
		}

	}
}
