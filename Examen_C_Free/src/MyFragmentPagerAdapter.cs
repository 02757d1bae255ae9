/*
 * Gives a ViewPager eight question pages, each built from its position alone. The ticket number
 * from the constructor or СменитьНомер appears only in the page titles, such as "Билет № 5 Вопрос
 * № 1" for position 0.
 */
using System;
using System.Linq;
using System.Text;
using Android.Content.Res;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using DLLSerealiz;
using AndroidX.Fragment.App;

namespace Examen_C_Free
{
    public class MyFragmentPagerAdapter : FragmentStatePagerAdapter
    {
        private String NumberBilet;

        public MyFragmentPagerAdapter(AndroidX.Fragment.App.FragmentManager fm, string Nbilet) : base(fm, FragmentStatePagerAdapter.BehaviorResumeOnlyCurrentFragment)
        {
            NumberBilet = Nbilet;
        }

        public void СменитьНомер(String NewNumberBil)
        {
            NumberBilet = NewNumberBil;
        }

        public override int Count => 8;

        public override AndroidX.Fragment.App.Fragment GetItem(int position)
        {
            return Ekzamen_Voprosi_Fragment.newInstance2(position);
        }

        public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
        {
            int PositionN = position + 1;
            Java.Lang.StringBuilder StrB = new Java.Lang.StringBuilder();
            StrB.Append("Билет № ");
            StrB.Append(NumberBilet);
            StrB.Append(" Вопрос № ");
            StrB.Append(PositionN.ToString());
            return new Java.Lang.String(StrB.ToString());
        }

        /// <summary>
        /// Returning PositionNone makes the pager treat every page as gone on a data change, so
        /// after СменитьНомер and a notify, all pages and titles are rebuilt.
        /// </summary>
        public override int GetItemPosition(Java.Lang.Object objectValue)
        {
            return PositionNone;
        }
    }
}
