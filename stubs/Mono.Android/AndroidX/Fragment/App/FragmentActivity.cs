// Stands in for AndroidX.Fragment.App.FragmentActivity: an activity whose fragments follow its lifecycle.
using Android.OS;

namespace AndroidX.Fragment.App
{
    public class FragmentActivity : Android.App.Activity
    {
        private FragmentManager fragmentManager;
        private AndroidX.Lifecycle.Lifecycle lifecycle;

        public FragmentManager SupportFragmentManager
        {
            get { return fragmentManager ?? (fragmentManager = new FragmentManager(this)); }
        }

        public AndroidX.Lifecycle.Lifecycle Lifecycle
        {
            get { return lifecycle ?? (lifecycle = new AndroidX.Lifecycle.Lifecycle(this)); }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            var saved = savedInstanceState == null ? null : savedInstanceState.GetBundle("android:support:fragments");
            if (saved != null)
            {
                SupportFragmentManager.Restore(saved);
            }
        }

        protected override void OnStart()
        {
            base.OnStart();
            SupportFragmentManager.DispatchStart();
        }

        protected override void OnPostResume()
        {
            base.OnPostResume();
            SupportFragmentManager.DispatchResume();
        }

        protected override void OnPause()
        {
            base.OnPause();
            SupportFragmentManager.DispatchPause();
        }

        protected override void OnStop()
        {
            base.OnStop();
            SupportFragmentManager.DispatchStop();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            SupportFragmentManager.DispatchDestroy();
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            outState.PutBundle("android:support:fragments", SupportFragmentManager.Save());
        }
    }
}
