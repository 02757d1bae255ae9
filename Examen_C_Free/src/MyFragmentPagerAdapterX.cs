/*
 * Supplies eight question pages to a ViewPager2. CreateFragment builds each fragment from its
 * zero-based position through Ekzamen_Voprosi_FragmentX.newInstance2. The adapter also keeps a
 * ticket number, set by the constructor and replaced by СменитьНомер.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using AndroidX.Lifecycle;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager2.Adapter;
using DLLSerealiz;

namespace Examen_C_Free
{
    public class MyFragmentPagerAdapterX : FragmentStateAdapter
    {
        private String NumberBilet;

        public void СменитьНомер(String NewNumberBil)
        {
            NumberBilet = NewNumberBil;
        }

        public MyFragmentPagerAdapterX(AndroidX.Fragment.App.FragmentManager fm, string Nbilet, Lifecycle lc) : base(fm, lc)
        {
            NumberBilet = Nbilet;
        }

        public override int ItemCount => 8;

        public override AndroidX.Fragment.App.Fragment CreateFragment(int position)
        {
            return Ekzamen_Voprosi_FragmentX.newInstance2(position);
        }
    }
}
