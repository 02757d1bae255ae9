// Stands in for Android.OS.Build: the phone's system version (API 29) and serial.
namespace Android.OS
{
    public enum BuildVersionCodes
    {
        Lollipop = 21,
        M = 23,
        N = 24,
        Q = 29
    }

    public static class Build
    {
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt
            {
                get { return BuildVersionCodes.Q; }
            }
        }

        public static string Serial
        {
            get { return Phone.Device.Current.Serial; }
        }
    }
}
