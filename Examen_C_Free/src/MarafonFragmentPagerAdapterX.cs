using System;
using Android.Content.Res;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.ViewPager2.Adapter;
using DLLSerealiz;
using AndroidX.Lifecycle;
using Android.Util;
using Android.Gms.Common.Util;
using AndroidX.RecyclerView.Widget;

namespace Examen_C_Free
{
    /// <summary>
    /// Builds its page list once, in the constructor, from the category and the saved marathon
    /// answers; CreateFragment makes a page's fragment from that list.
    /// </summary>
    public class MarafonFragmentPagerAdapterX : FragmentStateAdapter
    {
        /// <summary>
        /// This counter changes only in ДобавитьБилет and is not what ItemCount uses.
        /// </summary>
        private int KolitchestvoFragmentov = 0;
        public void ДобавитьБилет(AndroidX.Fragment.App.Fragment fragment)
        {
            KolitchestvoFragmentov++;
            arrayList.Add(fragment);
        }

        private Java.Util.ArrayList arrayList = new Java.Util.ArrayList();

        public MarafonFragmentPagerAdapterX(AndroidX.Fragment.App.FragmentManager fm, КатегорияКласс CurrentKategory, Boolean bAllBilet, Boolean bRabotaNadOshibkami, Lifecycle lc) : base(fm, lc)
        {
            if (CurrentKategory != null)
            {
                MassivBiletMarafon massivBilet = SaveLoadMarafon.LoadBinaryFormate("OtvetMarafon.dat");
                if (massivBilet == null)
                {
                    massivBilet = new MassivBiletMarafon { };
                }

                // Same layer index as Zapisati_User_Otvet; both must agree.
                int LN = 1;
                for (int i = 0; i < CurrentKategory.СписокБилетов.Count; i++)
                {
                    Билет bil = CurrentKategory.СписокБилетов[i];
                    for (int j = 0; j < bil.СписокВопросов.Count; j++)
                    {
                        //если разрешено показывать все ответы или пользователь ответил не правильно то выводим этот билет в список
                        if ((massivBilet.MassBiletMarafon[LN, i, j] != bil.СписокВопросов[j].ПравильныйОтвет) | bAllBilet)
                        {
                            //если выбран режим работы над ошибками то выводим только отвеченные марафонные ответы
                            if (!((massivBilet.MassBiletMarafon[LN, i, j] == 0) & (bRabotaNadOshibkami)))
                            {
                                // The page index is the list size before the add, so fragments are
                                // numbered 0,1,2… in the order they are kept.
                                arrayList.Add(Marafon_Voprosi_FragmentX.newInstance2(arrayList.Size(), (i + 1).ToString(), j + 1));
                            }
                        }
                    }
                }
            }
        }

        public override int ItemCount => arrayList.Size();

        /// <summary>
        /// The kept fragments only describe the pages: each call gives a new fragment for the
        /// same question, as the pager may ask again for a page whose fragment it removed.
        /// </summary>
        public override AndroidX.Fragment.App.Fragment CreateFragment(int position)
        {
            Marafon_Voprosi_FragmentX fragment = (Marafon_Voprosi_FragmentX)arrayList.Get(position);
            return Marafon_Voprosi_FragmentX.newInstance2(fragment.gNumberFrag, fragment.NumberBileta, fragment.NumberVopros);
        }
    }
}
