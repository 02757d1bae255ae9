using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;


namespace Examen_C_Free
{
    [Activity(Label = "Попробуй новое", Theme = "@style/MyTheme", Icon = "@drawable/iconT")]
    public class Bonus_Activity : AndroidX.AppCompat.App.AppCompatActivity
    {

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Hides the status bar for this screen.
            Window.AddFlags(WindowManagerFlags.Fullscreen);
            SetContentView(Resource.Layout.Bonus_Layout);
            AndroidX.AppCompat.App.ActionBar actionBar = this.SupportActionBar;
            // Shows the up arrow in the action bar; a tap on it reaches OnOptionsItemSelected.
            actionBar.SetDisplayShowHomeEnabled(true);
            actionBar.SetHomeButtonEnabled(true);
            actionBar.SetDisplayHomeAsUpEnabled(true);
            actionBar.Show();

            // Positions 0 to 6 here are the ones OnListItemClick maps to package ids; for example,
            // position 3 (category C) opens Examen_C.
            List<ItemListBonus> list = new List<ItemListBonus>();
            list.Add(new ItemListBonus(Resource.Drawable.Bonus_A1, "Попробуйте категорию А1 для подготовки к экзамену на пользование квадроциклом или снегоходом!"));
            list.Add(new ItemListBonus(Resource.Drawable.Bonus_A2, "Попробуйте категорию А2 для подготовки к экзамену на пользование вездеходом!"));
            list.Add(new ItemListBonus(Resource.Drawable.B, "Попробуйте категорию B для подготовки к экзамену на пользование трактором (гусеничные и колесные машины с двигателем до 25.7 кВт.!)"));
            list.Add(new ItemListBonus(Resource.Drawable.Bonus_C, "Попробуйте категорию C для подготовки к экзамену на пользование экскаваторы-погрузчики (тракторы и экскаваторы-погрузчики с двигателем мощностью от 25,7 до 110,3 кВт.)"));
            list.Add(new ItemListBonus(Resource.Drawable.Bonus_D, "Попробуйте категорию D для подготовки к экзамену на пользование трактором (колесные машины, такие как тракторы и краны пневмоколесные с двигателем мощностью свыше 110,3 кВт)"));
            list.Add(new ItemListBonus(Resource.Drawable.Bonus_E, "Попробуйте категорию E для подготовки к экзамену на пользование бульдойзером (К ней относятся гусеничные самоходные машины, бульдозеры и экскаваторы с двигателем мощностью свыше 25,7 кВт.)"));
            list.Add(new ItemListBonus(Resource.Drawable.Exam_All, "Попробуйте экзаменатор для подготовке к экзаменам сразу четерех категорий B C D E"));

            ListView listBonus = FindViewById<ListView>(Resource.Id.lvlistBonus);
            // Removing before adding keeps at most one subscription of this handler on the list
            // view.
            listBonus.ItemClick -= OnListItemClick;
            listBonus.ItemClick += OnListItemClick;
            // Disposes any adapter already attached before a new one replaces it.
            if (listBonus.Adapter != null)
            {
                listBonus.Adapter.Dispose();
            }
            listBonus.Adapter = new ListBonusAdapter(this, list);

        }
        /// <summary>
        /// Every menu item, including the up arrow, acts as the back button and is reported as
        /// handled.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            OnBackPressed();
            return true;
        }

        void OnListItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {
            // A position outside 0 to 6 matches no check below and leaves the id empty.
            string PathPlayMarket = "";

            if (e.Position == 0)
            {
                PathPlayMarket = "com.example.app.Examen_A1";
            }

            if (e.Position == 1)
            {
                PathPlayMarket = "com.example.app.Examen_A2";
            }

            if (e.Position == 2)
            {
                PathPlayMarket = "com.example.app.Examen_B";
            }

            if (e.Position == 3)
            {
                PathPlayMarket = "com.example.app.Examen_C";
            }

            if (e.Position == 4)
            {
                PathPlayMarket = "com.example.app.Examen_D";
            }

            if (e.Position == 5)
            {
                PathPlayMarket = "com.example.app.Examen_E";
            }

            if (e.Position == 6)
            {
                PathPlayMarket = "com.example.app.Examen_BCDE";
            }

            // The market scheme is opened by a store app on the device, if one is installed.
            Android.Net.Uri uri = Android.Net.Uri.Parse("market://details?id=" + PathPlayMarket);
            Intent intent = new Intent(Intent.ActionView, uri);
            // When no app handles the intent, a toast shows the message with the exception text
            // instead of the app crashing.
            try
            {
                this.StartActivity(intent);
            }
            catch (ActivityNotFoundException ex)
            {
                Toast.MakeText(this, "Извините но программа для тестирования не найдена. " + ex.ToString(), ToastLength.Long).Show();
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
        }
    }
}
