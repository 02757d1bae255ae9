// Stands in for AndroidX.ViewPager2.Widget.ViewPager2: pages of fragments built at layout within OffscreenPageLimit; only the current page is resumed and shown.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content;
using Android.Views;
using AndroidX.ViewPager2.Adapter;

namespace AndroidX.ViewPager2.Widget
{
    public class ViewPager2 : ViewGroup, Phone.ILayoutPass, Phone.IShownChildren
    {
        public const int OrientationHorizontal = 0;
        public const int OffscreenPageLimitDefault = -1;

        public ViewPager2(Context context) : base(context)
        {
            Put("limit", OffscreenPageLimitDefault);
        }

        public abstract class OnPageChangeCallback : Java.Lang.Object
        {
            public virtual void OnPageSelected(int position)
            {
            }

            /// <summary>
            /// Never called in this stub, while ViewPager2 on Android calls it as a page scrolls,
            /// including during a smooth SetCurrentItem.
            /// </summary>
            public virtual void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
            {
            }
        }

        private sealed class PagerState
        {
            public AndroidX.RecyclerView.Widget.RecyclerView.Adapter Adapter;
            public int Current;
            public bool LaidOut;
            public bool Dirty;
            public readonly SortedDictionary<int, Fragment.App.Fragment> Pages = new SortedDictionary<int, Fragment.App.Fragment>();
            public readonly List<OnPageChangeCallback> Callbacks = new List<OnPageChangeCallback>();
        }

        private PagerState S
        {
            get
            {
                var s = Get<PagerState>("pager");
                if (s == null)
                {
                    s = new PagerState();
                    Put("pager", s);
                }
                return s;
            }
        }

        public int Orientation
        {
            get { return Get<int>("orientation"); }
            // Stored only and changes nothing here, unlike ViewPager2 on Android, which lays its
            // pages out vertically when set to vertical.
            set { Put("orientation", value); }
        }

        public int OffscreenPageLimit
        {
            get { return Get<int>("limit"); }
            set
            {
                if (value < 1 && value != OffscreenPageLimitDefault)
                {
                    throw new Java.Lang.IllegalArgumentException("Offscreen page limit must be OFFSCREEN_PAGE_LIMIT_DEFAULT or a number > 0");
                }
                Put("limit", value);
            }
        }

        public AndroidX.RecyclerView.Widget.RecyclerView.Adapter Adapter
        {
            get { return S.Adapter; }
            set
            {
                var s = S;
                if (s.Adapter != null)
                {
                    s.Adapter.Changed -= OnChanged;
                    foreach (var f in s.Pages.Values.ToList())
                    {
                        f.manager.Remove(f);
                    }
                    s.Pages.Clear();
                    RemoveAllViews();
                }
                s.Adapter = value;
                s.LaidOut = false;
                if (value != null)
                {
                    value.Changed += OnChanged;
                    if (s.Current >= value.ItemCount)
                    {
                        s.Current = System.Math.Max(0, value.ItemCount - 1);
                    }
                }
            }
        }

        private void OnChanged()
        {
            S.Dirty = true;
        }

        public int CurrentItem
        {
            get { return S.Current; }
            set { SetCurrentItem(value, true); }
        }

        public void RegisterOnPageChangeCallback(OnPageChangeCallback callback)
        {
            S.Callbacks.Add(callback);
        }

        /// <summary>
        /// The smoothScroll argument is ignored here, while ViewPager2 on Android animates through
        /// the pages in between only when it is true.
        /// </summary>
        public void SetCurrentItem(int item, bool smoothScroll)
        {
            var s = S;
            if (s.Adapter == null || s.Adapter.ItemCount == 0)
            {
                return;
            }
            item = System.Math.Max(0, System.Math.Min(item, s.Adapter.ItemCount - 1));
            if (!s.LaidOut)
            {
                s.Current = item;
                return;
            }
            if (item == s.Current)
            {
                return;
            }
            var old = s.Pages.ContainsKey(s.Current) ? s.Pages[s.Current] : null;
            s.Current = item;
            foreach (var c in s.Callbacks.ToList())
            {
                c.OnPageSelected(item);
            }
            // When the scroll settles, the old page is paused and the new one resumed.
            Phone.Device.Current.Post(() => Settle(old));
        }

        private void Settle(Fragment.App.Fragment old)
        {
            var s = S;
            Build();
            foreach (var p in s.Pages)
            {
                p.Value.maxResumed = p.Key == s.Current;
            }
            if (old != null && old.stage == Fragment.App.Fragment.Stage.Resumed && old != Page(s.Current))
            {
                old.PerformPause();
            }
            var now = Page(s.Current);
            if (now != null && now.stage == Fragment.App.Fragment.Stage.Started && now.host != null && now.host.stage == Android.App.Activity.Stage.Resumed)
            {
                now.PerformResume();
            }
        }

        private Fragment.App.Fragment Page(int i)
        {
            Fragment.App.Fragment f;
            return S.Pages.TryGetValue(i, out f) ? f : null;
        }

        internal void Swipe(int item)
        {
            SetCurrentItem(item, true);
        }

        private int Limit
        {
            get { return OffscreenPageLimit == OffscreenPageLimitDefault ? 0 : OffscreenPageLimit; }
        }

        // Adds the missing pages within the limit, in page order.
        private bool Build()
        {
            var s = S;
            // Only a FragmentStateAdapter gets pages here, so any other adapter shows nothing,
            // while ViewPager2 on Android shows the items of any RecyclerView adapter.
            var adapter = s.Adapter as FragmentStateAdapter;
            if (adapter == null)
            {
                return false;
            }
            bool any = false;
            int count = adapter.ItemCount;
            foreach (var gone in s.Pages.Keys.Where(k => k >= count).ToList())
            {
                var f = s.Pages[gone];
                s.Pages.Remove(gone);
                f.manager.Remove(f);
                any = true;
            }
            // Pages already built outside this range are kept here, while ViewPager2 on Android
            // removes the fragments of pages it recycles.
            int from = System.Math.Max(0, s.Current - Limit);
            int to = System.Math.Min(count - 1, s.Current + Limit);
            for (int i = from; i <= to; i++)
            {
                if (s.Pages.ContainsKey(i))
                {
                    continue;
                }
                string key = "f" + Id + "#" + adapter.GetItemId(i);
                var f = adapter.FragmentManager.Restored(key) ?? adapter.CreateFragment(i);
                f.pagerKey = key;
                f.maxResumed = i == s.Current;
                var frame = new Fragment.App.FrameLayoutHolder(Context);
                int at = s.Pages.Keys.Count(k => k < i);
                AddView(frame, at);
                s.Pages[i] = f;
                adapter.FragmentManager.Add(f, "f" + adapter.GetItemId(i), frame);
                any = true;
            }
            return any;
        }

        bool Phone.ILayoutPass.Layout()
        {
            var s = S;
            if (s.Adapter == null)
            {
                return false;
            }
            if (!s.LaidOut)
            {
                s.LaidOut = true;
                s.Dirty = false;
                Build();
                foreach (var c in s.Callbacks.ToList())
                {
                    c.OnPageSelected(s.Current);
                }
                return true;
            }
            if (s.Dirty)
            {
                s.Dirty = false;
                return Build();
            }
            return false;
        }

        // The current page is part of the view's saved state, as on Android.
        internal override void SaveState(Android.OS.Bundle b)
        {
            b.PutInt("currentItem", S.Current);
        }

        internal override void RestoreState(Android.OS.Bundle b)
        {
            var s = S;
            int item = b.GetInt("currentItem");
            if (!s.LaidOut)
            {
                s.Current = item;
            }
            else
            {
                SetCurrentItem(item, false);
            }
        }

        private ViewNode CurrentFrame()
        {
            var s = S;
            int at = s.Pages.Keys.ToList().IndexOf(s.Current);
            return at >= 0 && at < Peer.Children.Count ? Peer.Children[at] : null;
        }

        IEnumerable<ViewNode> Phone.IShownChildren.ShownChildren()
        {
            var f = CurrentFrame();
            return f == null ? new ViewNode[0] : new[] { f };
        }

        internal override IEnumerable<string> State()
        {
            var s = new List<string>(base.State());
            if (S.Adapter != null)
            {
                s.Insert(0, "[page " + (S.Current + 1) + "/" + S.Adapter.ItemCount + "]");
            }
            return s;
        }

        internal override void PrintChildren(StringBuilder sb, int depth)
        {
            var f = CurrentFrame();
            if (f != null)
            {
                Wrap(f).Print(sb, depth);
            }
        }
    }
}
