// Stands in for AndroidX.Fragment.App.FragmentStatePagerAdapter (the first pager's adapter), named only by an adapter no screen uses.
namespace AndroidX.Fragment.App
{
    public abstract class FragmentStatePagerAdapter : Java.Lang.Object
    {
        public const int BehaviorResumeOnlyCurrentFragment = 1;
        public const int PositionUnchanged = -1;
        public const int PositionNone = -2;

        protected FragmentStatePagerAdapter(FragmentManager fm, int behavior)
        {
        }

        public abstract int Count { get; }

        public abstract Fragment GetItem(int position);

        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position)
        {
            return null;
        }

        public virtual int GetItemPosition(Java.Lang.Object objectValue)
        {
            return PositionUnchanged;
        }
    }
}
