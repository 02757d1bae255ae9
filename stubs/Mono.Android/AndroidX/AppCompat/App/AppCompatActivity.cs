// Stands in for AndroidX.AppCompat.App.AppCompatActivity and ActionBar: an activity with the support action bar (title from its label).
namespace AndroidX.AppCompat.App
{
    public class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
    {
        private ActionBar actionBar;

        public ActionBar SupportActionBar
        {
            // Never null here, unlike AndroidX, where an activity whose theme has no action bar
            // gets null.
            get { return actionBar ?? (actionBar = new ActionBar(this, Phone.Device.Current.LabelOf(this))); }
        }

        internal override string ActionBarText
        {
            get
            {
                var bar = SupportActionBar;
                if (!bar.IsShowing)
                {
                    return "bar hidden";
                }
                return (bar.HomeShown ? "[up] " : "") + (bar.TitleShown ? bar.Title : "");
            }
        }
    }

    public class ActionBar : Java.Lang.Object
    {
        private readonly Android.Content.Context context;

        internal ActionBar(Android.Content.Context context, string title)
        {
            this.context = context;
            Title = title;
            IsShowing = true;
            TitleShown = true;
        }

        public string Title { get; set; }
        public bool IsShowing { get; private set; }
        internal bool HomeShown { get; private set; }
        internal bool TitleShown { get; private set; }
        internal string Icon { get; private set; }

        public void SetTitle(int resId)
        {
            Title = context.Resources.GetString(resId);
        }

        public void SetTitle(string title)
        {
            Title = title;
        }

        public void Hide()
        {
            IsShowing = false;
        }

        public void Show()
        {
            IsShowing = true;
        }

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp)
        {
            HomeShown = showHomeAsUp;
        }

        /// <summary>
        /// The argument is ignored here; in AndroidX it decides whether the home area of the bar
        /// can be tapped.
        /// </summary>
        public void SetHomeButtonEnabled(bool enabled)
        {
        }

        /// <summary>
        /// Ignored here; in AndroidX it shows or hides the home icon or logo area.
        /// </summary>
        public void SetDisplayShowHomeEnabled(bool showHome)
        {
        }

        public void SetDisplayShowTitleEnabled(bool showTitle)
        {
            TitleShown = showTitle;
        }

        /// <summary>
        /// Ignored here; in AndroidX it shows the logo in place of the icon.
        /// </summary>
        public void SetDisplayUseLogoEnabled(bool useLogo)
        {
        }

        public void SetIcon(int resId)
        {
            context.Resources.File(resId);
            Icon = context.Resources.GetResourceEntryName(resId);
        }

        public void SetIcon(Android.Graphics.Drawables.Drawable icon)
        {
            Icon = icon == null ? null : icon.Name;
        }
    }
}
