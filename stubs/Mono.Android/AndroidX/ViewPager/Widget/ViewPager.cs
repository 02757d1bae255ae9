// Stands in for AndroidX.ViewPager.Widget.ViewPager (the first pager), named only by a fragment no screen uses: its current item.
namespace AndroidX.ViewPager.Widget
{
    public class ViewPager : Android.Views.ViewGroup
    {
        public ViewPager(Android.Content.Context context) : base(context)
        {
        }

        public int CurrentItem
        {
            get { return Get<int>("current"); }
            set { SetCurrentItem(value, true); }
        }

        public void SetCurrentItem(int item, bool smoothScroll)
        {
            Put("current", item);
        }
    }
}
