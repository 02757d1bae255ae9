// Stands in for AndroidX.Fragment.App.DialogFragment and AndroidX.AppCompat.App.AppCompatDialogFragment: a fragment shown in a dialog until Dismiss.
using Android.OS;

namespace AndroidX.Fragment.App
{
    public class DialogFragment : Fragment
    {
        internal bool showing;
        private Android.App.Dialog dialog;

        public Android.App.Dialog Dialog
        {
            get { return dialog; }
        }

        /// <summary>
        /// Set after the dialog exists, this leaves the dialog as it was, unlike AndroidX, which
        /// also passes the new value to the dialog.
        /// </summary>
        public bool Cancelable { get; set; } = true;

        public int Theme { get; private set; }

        public void SetStyle(int style, int theme)
        {
            Theme = theme;
            Put(style);
        }

        private void Put(int style)
        {
            if (dialog != null && style == (int)Android.App.DialogFragmentStyle.NoTitle)
            {
                dialog.Window.RequestFeature(Android.Views.WindowFeatures.NoTitle);
            }
            noTitle = style == (int)Android.App.DialogFragmentStyle.NoTitle;
        }

        private bool noTitle;

        public virtual Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // The fragment's Theme is not passed on here, unlike AndroidX, which builds the dialog
            // with that theme.
            return new AndroidX.AppCompat.App.AppCompatDialog(Activity);
        }

        // The transaction is committed after the current callback, as on Android.
        public void Show(FragmentManager manager, string tag)
        {
            showing = true;
            Phone.Device.Current.Post(() => manager.Add(this, tag, null));
        }

        internal void ShowRestored()
        {
            showing = true;
            manager.MoveUp(this, null);
        }

        internal override void PerformCreateView(Android.Views.ViewGroup container)
        {
            dialog = OnCreateDialog(savedState);
            if (noTitle)
            {
                dialog.Window.RequestFeature(Android.Views.WindowFeatures.NoTitle);
            }
            dialog.SetCancelable(Cancelable);
            base.PerformCreateView(null);
            if (View != null)
            {
                dialog.SetContentView(View);
            }
            dialog.Dismissed += OnDialogGone;
            if (showing)
            {
                dialog.Show();
            }
        }

        private void OnDialogGone()
        {
            if (showing)
            {
                showing = false;
                var fm = manager;
                Phone.Device.Current.Post(() => fm.Remove(this));
            }
        }

        public void Dismiss()
        {
            if (dialog != null && dialog.IsShowing)
            {
                dialog.Dismiss();
            }
            else if (showing && manager != null)
            {
                showing = false;
                var fm = manager;
                Phone.Device.Current.Post(() => fm.Remove(this));
            }
        }

        internal override void PerformDestroy()
        {
            if (dialog != null)
            {
                dialog.Dismissed -= OnDialogGone;
                if (dialog.IsShowing)
                {
                    dialog.Dismiss();
                }
            }
            base.PerformDestroy();
            dialog = null;
        }
    }
}

namespace AndroidX.AppCompat.App
{
    public class AppCompatDialogFragment : AndroidX.Fragment.App.DialogFragment
    {
    }
}
