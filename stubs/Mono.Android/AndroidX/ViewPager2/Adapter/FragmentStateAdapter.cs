// Stands in for AndroidX.ViewPager2.Adapter.FragmentStateAdapter: gives a pager one fragment per page.
namespace AndroidX.ViewPager2.Adapter
{
    /// <summary>
    /// Lacks the constructor taking a Fragment that AndroidX's FragmentStateAdapter has.
    /// </summary>
    public abstract class FragmentStateAdapter : AndroidX.RecyclerView.Widget.RecyclerView.Adapter
    {
        protected FragmentStateAdapter(AndroidX.Fragment.App.FragmentManager fragmentManager, AndroidX.Lifecycle.Lifecycle lifecycle)
        {
            FragmentManager = fragmentManager;
            Lifecycle = lifecycle;
        }

        protected FragmentStateAdapter(AndroidX.Fragment.App.FragmentActivity fragmentActivity)
            : this(fragmentActivity.SupportFragmentManager, fragmentActivity.Lifecycle)
        {
        }

        internal AndroidX.Fragment.App.FragmentManager FragmentManager { get; private set; }
        internal AndroidX.Lifecycle.Lifecycle Lifecycle { get; private set; }

        public abstract AndroidX.Fragment.App.Fragment CreateFragment(int position);
    }
}
