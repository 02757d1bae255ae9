// Stands in for Android.Manifest.Permission: the names of the permissions the app checks.
namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string WakeLock = "android.permission.WAKE_LOCK";
            public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
            public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
        }
    }
}
