// Stands in for Android.App.Service: a component without a screen, created and bound by Phone.Device.
using Android.Content;
using Android.OS;

namespace Android.App
{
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

        public virtual void OnDestroy()
        {
        }
    }
}
