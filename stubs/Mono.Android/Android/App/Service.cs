// Stands in for Android.App.Service: a component without a screen, created and bound by Phone.Device.
using Android.Content;
using Android.OS;

namespace Android.App
{
    public enum StartCommandResult
    {
        NotSticky = 2,
        Sticky = 1,
        RedeliverIntent = 3
    }

    [System.Flags]
    public enum StartCommandFlags
    {
        Redelivery = 1,
        Retry = 2
    }

    public abstract class Service : ContextWrapper
    {
        public virtual void OnCreate()
        {
        }

        public abstract IBinder OnBind(Intent intent);

        public virtual bool OnUnbind(Intent intent)
        {
            return false;
        }

        public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            return StartCommandResult.Sticky;
        }

        public virtual void OnDestroy()
        {
        }

        public void StopSelf()
        {
            Phone.Device.Current.StopService(this);
        }
    }
}
