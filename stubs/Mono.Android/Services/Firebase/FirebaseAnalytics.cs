// Stand-in for Firebase.Analytics.FirebaseAnalytics: plain service stand-in, each call is written to the log, nothing is sent.
using Android.App;
using Android.Content;
using Android.OS;

namespace Firebase.Analytics
{
    /// <summary>
    /// One instance is kept per current phone device and is remade when that device changes. The
    /// user id set on it appears in later event and property log lines, and an unset id is logged
    /// as not set.
    /// </summary>
    public sealed class FirebaseAnalytics : Java.Lang.Object
    {
        private const string Tag = "FirebaseAnalytics";

        private static FirebaseAnalytics instance;

        private readonly Phone.Device device;
        private string userId;

        private FirebaseAnalytics(Phone.Device device)
        {
            this.device = device;
        }

        public static class Event
        {
            public const string SelectContent = "select_content";
        }

        public static class Param
        {
            public const string ContentType = "content_type";
            public const string ItemId = "item_id";
            public const string ItemName = "item_name";
        }

        /// <summary>
        /// One instance for the phone's process, as on Android.
        /// </summary>
        public static FirebaseAnalytics GetInstance(Context context)
        {
            if (instance == null || instance.device != Phone.Device.Current)
            {
                instance = new FirebaseAnalytics(Phone.Device.Current);
            }
            return instance;
        }

        public void LogEvent(string name, Bundle parameters)
        {
            Android.Util.Log.Info(Tag, "Событие " + name + ": " + (parameters == null ? "Bundle[{}]" : parameters.ToString())
                + ", пользователь " + (userId ?? "не задан"));
        }

        public void SetUserId(string id)
        {
            userId = id;
            Android.Util.Log.Info(Tag, "Пользователь: " + id);
        }

        public void SetUserProperty(string name, string value)
        {
            Android.Util.Log.Info(Tag, "Свойство пользователя " + (userId ?? "не задан") + ": " + name + " = " + value);
        }

        public void SetCurrentScreen(Activity activity, string screenName, string screenClassOverride)
        {
            Android.Util.Log.Info(Tag, "Экран: " + screenName + " (" + (screenClassOverride ?? activity.GetType().Name) + ")");
        }
    }
}
