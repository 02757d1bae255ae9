// Stands in for Android.Provider.Settings: the wireless settings action and the device's Android id.
namespace Android.Provider
{
    public static class Settings
    {
        public const string ActionWirelessSettings = "android.settings.WIRELESS_SETTINGS";

        public static class Secure
        {
            public const string AndroidId = "android_id";

            public static string GetString(Android.Content.ContentResolver resolver, string name)
            {
                return name == AndroidId ? Phone.Device.Current.Serial : null;
            }
        }
    }
}
