// Stands in for Android.App.Application: the installed app's process-wide context.
namespace Android.App
{
    public class Application : Android.Content.ContextWrapper
    {
        public Application()
        {
        }

        public static Android.Content.Context Context
        {
            get { return Phone.Device.Current.AppContext; }
        }

        public virtual void OnCreate()
        {
        }
    }
}
