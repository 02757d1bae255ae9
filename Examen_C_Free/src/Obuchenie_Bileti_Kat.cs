/*
 * Shows the tickets of the category cloned from StaticKat and starts Main_Ekzamen for a tapped
 * row. OnCreate reads the category letter and the four settings flags from its own intent and
 * hooks the click handler. OnResume builds a new list from "Otvet.dat" each time the screen comes
 * back. The click handler forwards the same letter and flags, so the ticket screen gets the
 * settings this screen was started with.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Widget;
using AndroidX.AppCompat.App;
using DLLSerealiz;

namespace Examen_C_Free
{
    /// <summary>
    /// Экран обучения: список билетов категории с результатом каждого из "Otvet.dat"; нажатие
    /// открывает билет в режиме "Обучение".
    /// </summary>
    [Activity(Label = "Обучение", Icon = "@drawable/iconT", Theme = "@style/MyTheme")]
    public class Obuchenie_Bileti_Kat : AppCompatActivity
    {
        private string Kat_Bilet;
        private bool bSettingSound = false;
        private bool bSettingAB = false;
        private bool bSettingAV = false;
        private bool bSettingSA = true;

        private КатегорияКласс CurrentKategory;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Obuchenie_Bileti_Kat);

            Kat_Bilet = Intent.GetStringExtra("Kat_Bilet");
            bSettingSound = Intent.GetBooleanExtra("bSettingSound", false);
            bSettingAB = Intent.GetBooleanExtra("bSettingAB", false);
            bSettingAV = Intent.GetBooleanExtra("bSettingAV", false);
            bSettingSA = Intent.GetBooleanExtra("bSettingSA", true);

            CurrentKategory = (КатегорияКласс)StaticKat.Clone();

            ListView listBileti = FindViewById<ListView>(Resource.Id.lvBileti);
            // Unsubscribing first means the handler is never attached twice to this list view.
            listBileti.ItemClick -= OnListItemClick;
            listBileti.ItemClick += OnListItemClick;

            Log.Info("ExamenC", "Запуск экрана списка билетов");
        }

        /// <summary>
        /// Результаты читаются при каждом возврате, так что только что решенный билет сразу
        /// показывает свой результат.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            // Maps the category letter to the first index of the result array: "B"→0, "C"→1,
            // "D"→2, "E"→3. A letter not in "BCDE" gives -1 and falls back to 0, so category B's
            // results are shown for it.
            int IndexArray = "BCDE".IndexOf(Kat_Bilet);
            if (IndexArray < 0)
                IndexArray = 0;

            MassivBilet massivBilet = SaveLoadOtvet.LoadBinaryFormate("Otvet.dat");

            List<string> spisok = new List<string>();
            if (CurrentKategory != null)
            {
                foreach (Билет bilet in CurrentKategory.СписокБилетов)
                {
                    string rezultat = "";
                    if (massivBilet != null)
                    {
                        // Ticket numbers are 1-based strings, so "3" reads column 2. A non-numeric
                        // number makes Int32.Parse throw, and a number outside the stored array
                        // throws an index error. A stored 0 (never tried) leaves the suffix empty.
                        int iRezultat = massivBilet.MassBilet[IndexArray, Int32.Parse(bilet.НомерБилета) - 1];
                        if (iRezultat == 1)
                            rezultat = " — сдан";
                        else if (iRezultat == 2)
                            rezultat = " — не сдан";
                    }
                    spisok.Add("Билет № " + bilet.НомерБилета + rezultat);
                }
            }

            ListView listBileti = FindViewById<ListView>(Resource.Id.lvBileti);
            listBileti.Adapter = new ArrayAdapter<string>(this, Resource.Layout.DrawerListItem, spisok);
        }

        void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            Intent intentMain = new Intent(this, typeof(Main_Ekzamen));
            intentMain.PutExtra("Kat_Bilet", Kat_Bilet);
            intentMain.PutExtra("Reshim", "Обучение");
            // The ticket number sent is the row position plus one (row 0 → "1"), not the
            // НомерБилета shown in that row.
            intentMain.PutExtra("Nomer_Bileta", (e.Position + 1).ToString());
            intentMain.PutExtra("bSettingSound", bSettingSound);
            intentMain.PutExtra("bSettingAB", bSettingAB);
            intentMain.PutExtra("bSettingAV", bSettingAV);
            intentMain.PutExtra("bSettingSA", bSettingSA);
            // No handler in this class takes the returned result. Fresh results appear only
            // because OnResume rereads the file when this screen returns.
            StartActivityForResult(intentMain, 0);

            OverridePendingTransition(Resource.Animation.abc_fade_in, Resource.Animation.abc_fade_out);
        }
    }
}
