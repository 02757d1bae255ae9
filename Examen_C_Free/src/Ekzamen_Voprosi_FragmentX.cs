/*
 * Shows one question of a ticket in a ViewPager2 page: the question text, up to five answer
 * buttons, an optional picture from the app assets and a notice when there is no data connection.
 * The hosting Main_Ekzamen activity pushes the content through SetDateStateFormFragment, which
 * stores the numeric fields and then fills the view. OnResume asks the activity for that push
 * through ObnovitForm. A click records the first chosen answer, colors the buttons by mode,
 * reports the answer to the activity when online, and may move the pager on or start a new ticket.
 * Buttons are fetched in OnCreateView and OnResume and released in OnStop and OnDestroyView, so
 * updates between OnStop and OnResume leave the buttons untouched.
 */
using System;
using System.IO;
using System.Text;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ViewPager2.Widget;

namespace Examen_C_Free
{
	public class Ekzamen_Voprosi_FragmentX : AndroidX.Fragment.App.Fragment
	{
		private const string LogTag = "ExamenC";

		/// <summary>
		/// Resource ids are held as constants so that BtnOtvet_Click can switch on them.
		/// </summary>
		private const int LayoutFragment = Resource.Layout.Marafon_Voprosi_Fragment;
		private const int IdBtnOtvet1 = Resource.Id.btnOtvet1;
		private const int IdBtnOtvet2 = Resource.Id.btnOtvet2;
		private const int IdBtnOtvet3 = Resource.Id.btnOtvet3;
		private const int IdBtnOtvet4 = Resource.Id.btnOtvet4;
		private const int IdBtnOtvet5 = Resource.Id.btnOtvet5;
		private const int IdImagePicture = Resource.Id.imageView_Picture;
		private const int IdLayoutButtons = Resource.Id.linearLayout1;
		private const int IdViewPager = Resource.Id.viewPager;
		private const int IdTextVopros = Resource.Id.textView_Vopros;
		private const int IdTextNoOnline = Resource.Id.textView_NoOnline;

		private View _View;
		/// <summary>
		/// Page number passed back to the activity with Tag in ObnovitForm; kept across recreation
		/// through the saved-state bundle.
		/// </summary>
		public int gNumberFrag;
		private bool bSettingAB;
		private bool bSettingAV;
		private bool bSettingSA = true;
		public int NumberVopros;
		public int NumberTrueOtvet;
		/// <summary>
		/// 1 to 5 for the chosen answer and 0 while unanswered; set from spisok_date[14] and
		/// otherwise by the first click only.
		/// </summary>
		public int NumberUserOtvet;
		public string NamePicture;
		public string NumberBileta;
		/// <summary>
		/// A value of 1 reveals right and wrong answers at once and 2 advances the pager after each
		/// click; in other cases the choice is only marked blue until ЭкзаменОкончен is 1.
		/// </summary>
		public int ТекущийРежимТестирования;
		public int ЭкзаменНачат;
		public int ЭкзаменОкончен;
		private string Kat_Tek_Bil;
		private Button btnOtvet1;
		private Button btnOtvet2;
		private Button btnOtvet3;
		private Button btnOtvet4;
		private Button btnOtvet5;

		public Ekzamen_Voprosi_FragmentX()
		{
		}

		/// <summary>
		/// Only gNumberFrag is set here; the settings come from the activity in OnCreate, and the
		/// content arrives later through SetDateStateFormFragment.
		/// </summary>
		public static Ekzamen_Voprosi_FragmentX newInstance2(int numberFrag)
		{
			return new Ekzamen_Voprosi_FragmentX { gNumberFrag = numberFrag };
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			// A fresh fragment copies the three flags from the hosting activity, which must be a
			// Main_Ekzamen or the cast throws; a recreated one reads them from the bundle written
			// by OnSaveInstanceState.
			if (savedInstanceState == null)
			{
				Main_Ekzamen activity = (Main_Ekzamen)Activity;
				bSettingAB = activity.bSettingAB;
				bSettingAV = activity.bSettingAV;
				bSettingSA = activity.bSettingSA;
			}
			else
			{
				bSettingAB = savedInstanceState.GetBoolean("bSettingAB");
				bSettingAV = savedInstanceState.GetBoolean("bSettingAV");
				bSettingSA = savedInstanceState.GetBoolean("bSettingSA");
			}
			// No view exists yet here, so the button fields are null and SetColorButtonForNumber
			// skips every call.
			ОбновитьЦветаКнопок();
		}

		public override void OnViewStateRestored(Bundle savedInstanceState)
		{
			base.OnViewStateRestored(savedInstanceState);
			if (savedInstanceState != null)
			{
				// A recreated fragment is built by the parameterless constructor, so without this
				// gNumberFrag would stay 0.
				gNumberFrag = savedInstanceState.GetInt("gNumberFrag");
				bSettingAB = savedInstanceState.GetBoolean("bSettingAB");
				bSettingAV = savedInstanceState.GetBoolean("bSettingAV");
				bSettingSA = savedInstanceState.GetBoolean("bSettingSA");
			}
		}

		public override void OnSaveInstanceState(Bundle outState)
		{
			base.OnSaveInstanceState(outState);
			outState.PutInt("gNumberFrag", gNumberFrag);
			outState.PutBoolean("bSettingAB", bSettingAB);
			outState.PutBoolean("bSettingAV", bSettingAV);
			outState.PutBoolean("bSettingSA", bSettingSA);
		}

		public void SetDateState(int _ekzamenStop)
		{
			// A value of 1 switches coloring to the reveal rule, so an answered question then
			// shows its right answer in green.
			ЭкзаменОкончен = _ekzamenStop;
			ОбновитьЦветаКнопок();
		}

		/// <summary>
		/// spisok_date needs at least 16 entries, and entries 0, 1, 10, 11, 12, 14 and 15 must
		/// parse as int, or int.Parse throws before the view is touched. Entries 0 to 13 go into a
		/// temporary Bundle, from which ОбновитьДанныеФормы reads only the question and answer
		/// texts. The fields are set first because LoadPictures and the coloring read them.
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
			// Entry 14 is the stored answer: "0" leaves the question open for the next click,
			// while "3" locks the choice to button 3.
			NumberUserOtvet = int.Parse(spisok_date[14]);
			gNumberFrag = int.Parse(spisok_date[15]);

			ОбновитьДанныеФормы(args);
			args.Dispose();
		}

		public Bitmap getBitmapFromAsset(string filePath)
		{
			// _View must already be set; this holds when the call comes through LoadPictures,
			// which ОбновитьДанныеФормы only reaches past its null check.
			AssetManager assets = _View.Context.Assets;
			Stream stream = null;
			Bitmap bitmap = null;
			try
			{
				stream = assets.Open(filePath);
				BitmapFactory.Options options = new BitmapFactory.Options();
				bitmap = BitmapFactory.DecodeStream(stream, null, options);
				// When the first decode returns null, the asset is opened and read again with
				// InJustDecodeBounds only to get the size, then opened and decoded once more. Any
				// failure here is just logged, and the method returns null.
				if (bitmap == null)
				{
					options.InJustDecodeBounds = true;
					stream.Dispose();
					stream = assets.Open(filePath);
					bitmap = BitmapFactory.DecodeStream(stream, null, options);
					int height = options.OutHeight;
					int width = options.OutWidth;
					options.InJustDecodeBounds = false;
					options.InSampleSize = 1;
					stream.Dispose();
					stream = assets.Open(filePath);
					bitmap = BitmapFactory.DecodeStream(stream, new Rect(0, 0, width, height), options);
				}
			}
			catch (Exception ex) when (ex is IOException || ex is Java.IO.IOException)
			{
				Log.Debug(LogTag, ex.ToString());
			}
			finally
			{
				stream?.Dispose();
			}
			return bitmap;
		}

		private void LoadPictures()
		{
			// A question without a picture clears the ImageView, which a reused page may still fill.
			if (string.IsNullOrEmpty(NamePicture))
			{
				_View.FindViewById<ImageView>(IdImagePicture).SetImageBitmap(null);
				return;
			}

			// Kat_Tek_Bil is appended twice before the slash: with Kat_Tek_Bil "A" and NamePicture
			// "12", the asset path is "AA/12.png".
			StringBuilder path = new StringBuilder();
			path.Append(Kat_Tek_Bil);
			path.Append(Kat_Tek_Bil);
			path.Append("/");
			path.Append(NamePicture);
			path.Append(".png");

			Bitmap bitmap = getBitmapFromAsset(path.ToString());
			ImageView imageView = _View.FindViewById<ImageView>(IdImagePicture);
			imageView.SetImageBitmap(bitmap);
			path.Clear();
			bitmap?.Dispose();
			imageView.Dispose();
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// attachToRoot is false because the fragment host attaches the returned view itself;
			// _View is the root that every other method looks its views up through.
			_View = inflater.Inflate(LayoutFragment, container, false);

			btnOtvet1 = _View.FindViewById<Button>(IdBtnOtvet1);
			// Removing before adding keeps exactly one BtnOtvet_Click per button, even if that
			// button was already hooked.
			btnOtvet1.Click -= BtnOtvet_Click;
			btnOtvet1.Click += BtnOtvet_Click;
			btnOtvet2 = _View.FindViewById<Button>(IdBtnOtvet2);
			btnOtvet2.Click -= BtnOtvet_Click;
			btnOtvet2.Click += BtnOtvet_Click;
			btnOtvet3 = _View.FindViewById<Button>(IdBtnOtvet3);
			btnOtvet3.Click -= BtnOtvet_Click;
			btnOtvet3.Click += BtnOtvet_Click;
			btnOtvet4 = _View.FindViewById<Button>(IdBtnOtvet4);
			btnOtvet4.Click -= BtnOtvet_Click;
			btnOtvet4.Click += BtnOtvet_Click;
			btnOtvet5 = _View.FindViewById<Button>(IdBtnOtvet5);
			btnOtvet5.Click -= BtnOtvet_Click;
			btnOtvet5.Click += BtnOtvet_Click;

			TextView textNoOnline = _View.FindViewById<TextView>(IdTextNoOnline);
			// The connection is checked when the view is created, and again on resume after
			// OnStop blanked the notice.
			if (!AdReklama.CheckDataConnection())
			{
				textNoOnline.Text = "Отсутствует связь с интернетом. Для полноценной работы необходим интернет. Без этого все вопросы отстанутся без указания верного ответа! Нажмите на текст для подключения интернета!";
				textNoOnline.Click -= TextView_NoOnline_Click;
				textNoOnline.Click += TextView_NoOnline_Click;
			}
			else
			{
				textNoOnline.Text = "";
				textNoOnline.Click -= TextView_NoOnline_Click;
			}
			return _View;
		}

		private void TextView_NoOnline_Click(object sender, EventArgs e)
		{
			// Opens the system wireless settings screen; the notice has this handler only while
			// offline.
			StartActivity(new Intent(Android.Provider.Settings.ActionWirelessSettings));
		}

		public override void OnPause()
		{
			base.OnPause();
		}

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
		/// Runs from both OnStop and OnDestroyView; the second run changes nothing more, because
		/// each button field is null-checked and then nulled. Afterwards the button fields stay
		/// null until OnResume fetches them again.
		/// </summary>
		private void CleareView()
		{
			if (_View == null)
				return;

			TextView textVopros = _View.FindViewById<TextView>(IdTextVopros);
			ImageView imageView = _View.FindViewById<ImageView>(IdImagePicture);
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
			TextView textNoOnline = _View.FindViewById<TextView>(IdTextNoOnline);
			if (textNoOnline != null)
			{
				textNoOnline.Text = "";
				textNoOnline.Click -= TextView_NoOnline_Click;
			}
			textVopros.Dispose();
			imageView.Dispose();
		}

		public override void OnResume()
		{
			base.OnResume();
			if (_View == null)
			{
				Log.Error(LogTag, "Почему-то _View = null (OnResume)");
				return;
			}

			// CleareView nulled these fields in OnStop, so they are looked up again from _View,
			// which survives a stop.
			btnOtvet1 = _View.FindViewById<Button>(IdBtnOtvet1);
			if (btnOtvet1 != null)
			{
				btnOtvet1.Click -= BtnOtvet_Click;
				btnOtvet1.Click += BtnOtvet_Click;
			}
			btnOtvet2 = _View.FindViewById<Button>(IdBtnOtvet2);
			if (btnOtvet2 != null)
			{
				btnOtvet2.Click -= BtnOtvet_Click;
				btnOtvet2.Click += BtnOtvet_Click;
			}
			btnOtvet3 = _View.FindViewById<Button>(IdBtnOtvet3);
			if (btnOtvet3 != null)
			{
				btnOtvet3.Click -= BtnOtvet_Click;
				btnOtvet3.Click += BtnOtvet_Click;
			}
			btnOtvet4 = _View.FindViewById<Button>(IdBtnOtvet4);
			if (btnOtvet4 != null)
			{
				btnOtvet4.Click -= BtnOtvet_Click;
				btnOtvet4.Click += BtnOtvet_Click;
			}
			btnOtvet5 = _View.FindViewById<Button>(IdBtnOtvet5);
			if (btnOtvet5 != null)
			{
				btnOtvet5.Click -= BtnOtvet_Click;
				btnOtvet5.Click += BtnOtvet_Click;
			}
			if (!AdReklama.CheckDataConnection())
			{
				TextView textNoOnline = _View.FindViewById<TextView>(IdTextNoOnline);
				textNoOnline.Text = "Отсутствует связь с интернетом. Для полноценной работы необходим интернет. Без этого все вопросы отстанутся без указания верного ответа! Нажмите на текст для подключения интернета!";
				textNoOnline.Click -= TextView_NoOnline_Click;
				textNoOnline.Click += TextView_NoOnline_Click;
			}
			// The activity is asked to push this fragment's data, using Tag and gNumberFrag,
			// once the buttons are re-fetched: after OnStop they would still be null.
			ДернутьАктивитиОбновитьФормуФрагмента();
		}

		/// <summary>
		/// Returns early when data is pushed before OnCreateView; the fields set by the caller are
		/// kept either way.
		/// </summary>
		private void ОбновитьДанныеФормы(Bundle args)
		{
			if (_View == null)
			{
				Log.Error(LogTag, "Почему-то _View = null (ОбновитьДанныеФормы)");
				return;
			}

			TextView textVopros = _View.FindViewById<TextView>(IdTextVopros);
			// An empty or missing question text is replaced by a fixed placeholder message, so the
			// text view is never left blank.
			if (!string.IsNullOrEmpty(args.GetString("Vopros")))
				textVopros.Text = args.GetString("Vopros");
			else
				textVopros.Text = "Нет текста вопроса для данного вопроса!";

			Obnovit_Button(btnOtvet1, args, "Otvet1");
			Obnovit_Button(btnOtvet2, args, "Otvet2");
			Obnovit_Button(btnOtvet3, args, "Otvet3");
			Obnovit_Button(btnOtvet4, args, "Otvet4");
			Obnovit_Button(btnOtvet5, args, "Otvet5");
			LoadPictures();
			ОбновитьЦветаКнопок();
		}

		/// <summary>
		/// An empty answer text hides the button (Gone, so it takes no room) and unhooks it. The
		/// pages are reused for the next ticket, so an answer text shows the button again.
		/// </summary>
		private void Obnovit_Button(Button mButton, Bundle args, string stext)
		{
			if (!string.IsNullOrEmpty(args.GetString(stext)) && mButton != null)
			{
				mButton.Text = args.GetString(stext);
				mButton.Visibility = ViewStates.Visible;
				mButton.Click -= BtnOtvet_Click;
				mButton.Click += BtnOtvet_Click;
				return;
			}
			if (mButton != null)
			{
				mButton.Visibility = ViewStates.Gone;
				mButton.Click -= BtnOtvet_Click;
				mButton.Text = "";
			}
		}

		private void BtnOtvet_Click(object sender, EventArgs e)
		{
			// Only the first click chooses the answer. Later clicks keep NumberUserOtvet but still
			// recolor, report it again and may move the pager.
			if (NumberUserOtvet == 0)
			{
				switch (((Button)sender).Id)
				{
					case IdBtnOtvet1:
						NumberUserOtvet = 1;
						break;
					case IdBtnOtvet2:
						NumberUserOtvet = 2;
						break;
					case IdBtnOtvet3:
						NumberUserOtvet = 3;
						break;
					case IdBtnOtvet4:
						NumberUserOtvet = 4;
						break;
					case IdBtnOtvet5:
						NumberUserOtvet = 5;
						break;
					default:
						NumberUserOtvet = 0;
						break;
				}
			}

			ОбновитьЦветаКнопок();
			ДернутьАктивити();

			// NumberVopros is used directly as the target item, capped at 8: NumberVopros 3
			// selects item 3 and 12 selects item 8. A failed lookup is swallowed and the move is
			// skipped.
			if (ТекущийРежимТестирования == 2 || bSettingAV)
			{
				ViewPager2 viewPager = null;
				try
				{
					viewPager = Activity.FindViewById<ViewPager2>(IdViewPager);
				}
				catch
				{
				}
				int nextItem = NumberVopros;
				if (nextItem > 8)
					nextItem = 8;
				if (viewPager != null)
					viewPager.SetCurrentItem(nextItem, true);
			}

			// With bSettingAB set, the activity decides through VseLiProreshenno whether to load a
			// new ticket for the same mode; if it does, the pager returns to item 0.
			if (bSettingAB)
			{
				Main_Ekzamen activity = (Main_Ekzamen)Activity;
				if (activity.VseLiProreshenno())
				{
					activity.DaiNoviiBilet(ТекущийРежимТестирования);
					Activity.FindViewById<ViewPager2>(IdViewPager).SetCurrentItem(0, true);
				}
			}
		}

		private void ДернутьАктивити()
		{
			// Answers are written through the activity only while a data connection is reported;
			// offline clicks change only this fragment's state.
			if (AdReklama.CheckDataConnection())
				((Main_Ekzamen)Activity).Zapisati_User_Otvet(NumberVopros, NumberUserOtvet);
		}

		private void ДернутьАктивитиОбновитьФормуФрагмента()
		{
			((Main_Ekzamen)Activity).ObnovitForm(Tag, gNumberFrag);
		}

		/// <summary>
		/// Numbers outside 1 to 5, such as 0 for unanswered, match no button and change nothing; a
		/// released button is skipped the same way.
		/// </summary>
		private void SetColorButtonForNumber(int NumberButton, ColorStateList SetColor)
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
				button.SetTextColor(Color.Black);
			}
		}

		/// <summary>
		/// ОбновитьЦветаКнопок only paints the buttons it names, so earlier colors remain on the
		/// buttons until this runs.
		/// </summary>
		public void СброситьЦветаКнопок()
		{
			SetColorButtonForNumber(1, ColorStateList.ValueOf(Color.LightGray));
			SetColorButtonForNumber(2, ColorStateList.ValueOf(Color.LightGray));
			SetColorButtonForNumber(3, ColorStateList.ValueOf(Color.LightGray));
			SetColorButtonForNumber(4, ColorStateList.ValueOf(Color.LightGray));
			SetColorButtonForNumber(5, ColorStateList.ValueOf(Color.LightGray));
		}

		private void ОбновитьЦветаКнопок()
		{
			bool online = AdReklama.CheckDataConnection();
			// Nothing is painted while unanswered or offline. With NumberTrueOtvet 2 and
			// NumberUserOtvet 4 in mode 1, button 2 turns green and button 4 pink. The same choice
			// in another mode before the exam ends paints only button 4, in sky blue.
			if (NumberUserOtvet != 0 & online)
			{
				if (ТекущийРежимТестирования == 1 || ЭкзаменОкончен == 1)
				{
					if (NumberTrueOtvet == NumberUserOtvet)
					{
						SetColorButtonForNumber(NumberUserOtvet, ColorStateList.ValueOf(Color.LightGreen));
						return;
					}
					SetColorButtonForNumber(NumberTrueOtvet, ColorStateList.ValueOf(Color.LightGreen));
					SetColorButtonForNumber(NumberUserOtvet, ColorStateList.ValueOf(Color.LightPink));
					return;
				}
				SetColorButtonForNumber(NumberUserOtvet, ColorStateList.ValueOf(Color.LightSkyBlue));
			}
		}
	}
}
