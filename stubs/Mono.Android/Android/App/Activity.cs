// Stands in for Android.App.Activity: a screen with its content view, intent, menu, result and lifecycle (run by Phone.Device).
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public enum Result
    {
        Canceled = 0,
        Ok = -1,
    }

    public class Activity : ContextWrapper
    {
        internal enum Stage { New, Created, Started, Resumed, Paused, Stopped, Destroyed }

        internal Stage stage = Stage.New;
        internal ViewGroup decor;
        internal Intent intent;
        internal Activity resultTo;
        internal int requestCode = -1;
        internal Result resultCode = Result.Canceled;
        internal Intent resultData;
        internal IMenu menu;
        internal bool finishing;
        private Window window;

        public Activity()
        {
        }

        public Intent Intent
        {
            get { return intent; }
            set { intent = value; }
        }

        public Window Window
        {
            get
            {
                if (window == null)
                {
                    window = new Window(this);
                }
                return window;
            }
        }

        public IWindowManager WindowManager
        {
            get { return Phone.Device.Current.WindowManagerOf(this); }
        }

        public bool IsFinishing
        {
            get { return finishing; }
        }

        public bool IsDestroyed
        {
            get { return stage == Stage.Destroyed; }
        }

        public Application Application
        {
            get { return (Application)Android.App.Application.Context; }
        }

        public virtual LayoutInflater LayoutInflater
        {
            // This stub gives a new inflater on each read, unlike Android, which returns the
            // window's own inflater.
            get { return new LayoutInflater(this); }
        }

        public virtual MenuInflater MenuInflater
        {
            get { return new MenuInflater(this); }
        }

        public string Title { get; set; }

        internal ViewGroup Decor
        {
            get
            {
                if (decor == null)
                {
                    decor = new Android.Widget.FrameLayout(this);
                }
                return decor;
            }
        }

        public virtual void SetContentView(int layoutResID)
        {
            Decor.RemoveAllViews();
            LayoutInflater.Inflate(layoutResID, Decor, true);
        }

        public virtual void SetContentView(View view)
        {
            Decor.RemoveAllViews();
            Decor.AddView(view);
        }

        public virtual View FindViewById(int id)
        {
            return decor == null ? null : decor.FindViewById(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        public override void StartActivity(Intent intent)
        {
            Phone.Device.Current.StartActivity(this, intent, -1);
        }

        public virtual void StartActivityForResult(Intent intent, int requestCode)
        {
            Phone.Device.Current.StartActivity(this, intent, requestCode);
        }

        public virtual void Finish()
        {
            if (!finishing)
            {
                finishing = true;
                Phone.Device.Current.FinishActivity(this);
            }
        }

        /// <summary>
        /// In this stub only the two resource names are looked up and no animation runs, unlike
        /// Android, which applies them to the transition just started or finished.
        /// </summary>
        public void OverridePendingTransition(int enterAnim, int exitAnim)
        {
            Resources.GetResourceName(enterAnim);
            Resources.GetResourceName(exitAnim);
        }

        public void RequestPermissions(string[] permissions, int requestCode)
        {
            Phone.Device.Current.RequestPermissions(this, permissions, requestCode);
        }

        public bool ShouldShowRequestPermissionRationale(string permission)
        {
            return Phone.Device.Current.WasDenied(permission);
        }

        /// <summary>
        /// Empty in this stub, so the configuration is ignored, unlike Android, which applies it to
        /// the activity's resources.
        /// </summary>
        public virtual void ApplyOverrideConfiguration(Android.Content.Res.Configuration overrideConfiguration)
        {
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            if (decor != null)
            {
                Bundle views = savedInstanceState.GetBundle("android:viewHierarchyState");
                if (views != null)
                {
                    decor.RestoreHierarchy(views);
                }
            }
        }

        protected virtual void OnPostCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPostResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnSaveInstanceState(Bundle outState)
        {
            if (decor != null)
            {
                Bundle views = new Bundle();
                decor.SaveHierarchy(views);
                outState.PutBundle("android:viewHierarchyState", views);
            }
        }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        public virtual void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
        }

        public virtual bool OnCreateOptionsMenu(IMenu menu)
        {
            return true;
        }

        public virtual bool OnOptionsItemSelected(IMenuItem item)
        {
            return false;
        }

        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            // This stub calls OnBackPressed on key down. Android only starts tracking the Back key
            // on down and calls OnBackPressed when the key goes up.
            if (keyCode == Keycode.Back)
            {
                OnBackPressed();
                return true;
            }
            return false;
        }

        public virtual bool OnTouchEvent(MotionEvent e)
        {
            return false;
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
        }

        // The lifecycle steps that Phone.Device runs, in Android's order.
        internal virtual void PerformCreate(Bundle state)
        {
            stage = Stage.Created;
            OnCreate(state);
        }

        internal virtual void PerformStart()
        {
            stage = Stage.Started;
            OnStart();
        }

        internal void PerformRestoreInstanceState(Bundle state)
        {
            OnRestoreInstanceState(state);
        }

        internal void PerformPostCreate(Bundle state)
        {
            OnPostCreate(state);
        }

        internal virtual void PerformResume()
        {
            stage = Stage.Resumed;
            OnResume();
            OnPostResume();
        }

        internal virtual void PerformPause()
        {
            stage = Stage.Paused;
            OnPause();
        }

        internal virtual void PerformStop()
        {
            stage = Stage.Stopped;
            OnStop();
        }

        internal virtual void PerformDestroy()
        {
            stage = Stage.Destroyed;
            OnDestroy();
        }

        internal virtual void PerformSaveInstanceState(Bundle outState)
        {
            OnSaveInstanceState(outState);
        }

        internal void PerformActivityResult(int requestCode, Result resultCode, Intent data)
        {
            OnActivityResult(requestCode, resultCode, data);
        }

        internal void PerformCreateOptionsMenu(IMenu menu)
        {
            OnCreateOptionsMenu(menu);
        }

        internal bool PerformOptionsItemSelected(IMenuItem item)
        {
            return OnOptionsItemSelected(item);
        }

        internal virtual bool PerformBack()
        {
            return OnKeyDown(Keycode.Back, new KeyEvent(KeyEventActions.Down, Keycode.Back));
        }

        internal virtual string ActionBarText
        {
            get { return "bar hidden"; }
        }
    }
}
