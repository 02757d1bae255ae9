// Stands in for Android.Views.ViewPropertyAnimator: the animation ends at once; its end action runs after the current tap.
namespace Android.Views
{
    public class ViewPropertyAnimator : Java.Lang.Object
    {
        private readonly View view;
        private float? alpha;
        private Java.Lang.IRunnable endAction;
        private bool started;

        internal ViewPropertyAnimator(View view)
        {
            this.view = view;
            Phone.Device.Current.Post(Run);
        }

        public long Duration { get; private set; }

        public ViewPropertyAnimator SetDuration(long duration)
        {
            Duration = duration;
            return this;
        }

        public ViewPropertyAnimator Alpha(float value)
        {
            alpha = value;
            return this;
        }

        public ViewPropertyAnimator WithEndAction(Java.Lang.IRunnable runnable)
        {
            endAction = runnable;
            return this;
        }

        /// <summary>
        /// Start does nothing here, so the change still waits for the posted Run; on Android, Start
        /// begins the pending animation at once.
        /// </summary>
        public void Start()
        {
        }

        private void Run()
        {
            if (started)
            {
                return;
            }
            started = true;
            if (alpha.HasValue)
            {
                view.Peer.Alpha = alpha.Value;
            }
            if (endAction != null)
            {
                endAction.Run();
            }
        }
    }
}
