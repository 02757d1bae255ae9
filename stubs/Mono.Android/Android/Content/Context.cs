// Stands in for Android.Content.Context and ContextWrapper: the app's access to its resources, assets, services and other screens.
namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string ConnectivityService = "connectivity";
        public const string NotificationService = "notification";
        public const string LocationService = "location";

        public virtual Context ApplicationContext
        {
            get { return Android.App.Application.Context; }
        }

        public virtual string PackageName
        {
            get { return Phone.Device.Current.PackageName; }
        }

        public virtual Android.Content.Res.Resources Resources
        {
            get { return Phone.Device.Current.AppResources; }
        }

        public virtual Android.Content.Res.AssetManager Assets
        {
            get { return Phone.Device.Current.AppAssets; }
        }

        public virtual ContentResolver ContentResolver
        {
            get { return Phone.Device.Current.Resolver; }
        }

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            return Phone.Device.Current.SystemService(name, this);
        }

        public string GetString(int resId)
        {
            return Resources.GetString(resId);
        }

        public virtual void StartActivity(Intent intent)
        {
            Phone.Device.Current.StartActivity(null, intent, -1);
        }

        public virtual ComponentName StartService(Intent service)
        {
            Phone.Device.Current.StartServiceByIntent(service);
            return new ComponentName(PackageName, service.Component == null ? "" : service.Component.FullName);
        }

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            return Phone.Device.Current.Preferences(name);
        }

        public Android.Content.PM.Permission CheckSelfPermission(string permission)
        {
            return Phone.Device.Current.IsGranted(permission) ? Android.Content.PM.Permission.Granted : Android.Content.PM.Permission.Denied;
        }
    }

    public class ContextWrapper : Context
    {
    }

    public enum FileCreationMode
    {
        Private = 0,
        Append = 0x8000
    }

    public class ComponentName : Java.Lang.Object
    {
        /// <summary>
        /// The class name is dropped and only the package is kept, whereas Android's ComponentName
        /// holds both.
        /// </summary>
        public ComponentName(string pkg, string cls)
        {
            PackageName = pkg;
        }

        public string PackageName { get; private set; }
    }

    /// <summary>
    /// This stub has no members, whereas Android's ContentResolver queries and changes the data of
    /// content providers.
    /// </summary>
    public class ContentResolver : Java.Lang.Object
    {
    }

    public class ActivityNotFoundException : Java.Lang.RuntimeException
    {
        public ActivityNotFoundException(string message) : base(message)
        {
        }
    }
}
