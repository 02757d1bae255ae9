// Stands in for AndroidX.Fragment.App.Fragment: a part of a screen with its own view and lifecycle, driven by its FragmentManager.
using Android.Content;
using Android.OS;
using Android.Views;

namespace AndroidX.Fragment.App
{
    public class Fragment : Java.Lang.Object
    {
        internal enum Stage { New, Created, ViewCreated, Started, Resumed }

        internal Stage stage = Stage.New;
        internal FragmentActivity host;
        internal FragmentManager manager;
        internal Bundle savedState;
        internal string pagerKey;
        internal bool maxResumed = true;
        internal FrameLayoutHolder holder;
        private View view;

        public Fragment()
        {
        }

        public FragmentActivity Activity
        {
            get { return host; }
        }

        public Context Context
        {
            get { return host; }
        }

        public Android.Content.Res.Resources Resources
        {
            // Before the fragment is attached, host is null and this throws a
            // NullReferenceException, where AndroidX throws IllegalStateException.
            get { return host.Resources; }
        }

        public Bundle Arguments { get; set; }

        public string Tag { get; internal set; }

        public View View
        {
            get { return view; }
        }

        public bool IsAdded
        {
            get { return host != null; }
        }

        public bool IsResumed
        {
            get { return stage == Stage.Resumed; }
        }

        public FragmentManager ParentFragmentManager
        {
            get { return manager; }
        }

        public FragmentManager FragmentManager
        {
            get { return manager; }
        }

        public LayoutInflater LayoutInflater
        {
            get { return new LayoutInflater(host); }
        }

        public void StartActivity(Intent intent)
        {
            // Unattached, this throws a NullReferenceException, where AndroidX throws
            // IllegalStateException for a fragment not attached to an activity.
            host.StartActivity(intent);
        }

        public void StartActivityForResult(Intent intent, int requestCode)
        {
            host.StartActivityForResult(intent, requestCode);
        }

        public virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return null;
        }

        public virtual void OnViewStateRestored(Bundle savedInstanceState)
        {
            // The view hierarchy is restored inside this virtual method here, so an override that
            // does not call base leaves the views unrestored; in AndroidX the hierarchy is
            // restored whether or not the override calls base.
            if (savedInstanceState != null && view is ViewGroup)
            {
                var views = savedInstanceState.GetBundle("android:view_state");
                if (views != null)
                {
                    ((ViewGroup)view).RestoreHierarchy(views);
                }
            }
        }

        public virtual void OnStart()
        {
        }

        public virtual void OnResume()
        {
        }

        public virtual void OnPause()
        {
        }

        public virtual void OnStop()
        {
        }

        public virtual void OnDestroyView()
        {
        }

        public virtual void OnDestroy()
        {
        }

        public virtual void OnSaveInstanceState(Bundle outState)
        {
        }

        // ---- the steps FragmentManager runs ----

        internal void PerformCreate(FragmentActivity activity, FragmentManager fm)
        {
            host = activity;
            manager = fm;
            OnCreate(savedState);
            stage = Stage.Created;
        }

        internal virtual void PerformCreateView(ViewGroup container)
        {
            view = OnCreateView(new LayoutInflater(host), container, savedState);
            if (view != null)
            {
                if (container != null)
                {
                    container.AddView(view);
                }
            }
            OnViewStateRestored(savedState);
            stage = Stage.ViewCreated;
        }

        internal void PerformStart()
        {
            OnStart();
            stage = Stage.Started;
        }

        internal void PerformResume()
        {
            OnResume();
            stage = Stage.Resumed;
        }

        internal void PerformPause()
        {
            OnPause();
            stage = Stage.Started;
        }

        internal void PerformStop()
        {
            OnStop();
            stage = Stage.ViewCreated;
        }

        internal virtual void PerformDestroy()
        {
            if (view != null || stage >= Stage.ViewCreated)
            {
                OnDestroyView();
                if (view != null && view.Peer.Parent != null)
                {
                    ((ViewGroup)View.Wrap(view.Peer.Parent)).RemoveView(view);
                }
                view = null;
            }
            OnDestroy();
            stage = Stage.New;
            host = null;
        }

        internal Bundle PerformSave()
        {
            var b = new Bundle();
            OnSaveInstanceState(b);
            if (view is ViewGroup)
            {
                var views = new Bundle();
                ((ViewGroup)view).SaveHierarchy(views);
                b.PutBundle("android:view_state", views);
            }
            return b;
        }
    }

    // The frame a pager page lives in.
    internal sealed class FrameLayoutHolder : Android.Widget.FrameLayout
    {
        public FrameLayoutHolder(Context context) : base(context)
        {
        }

        internal override bool Shows
        {
            get { return false; }
        }
    }
}
