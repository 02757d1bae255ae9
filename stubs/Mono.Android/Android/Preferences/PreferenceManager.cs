// Stands in for Android.Preferences.PreferenceManager: the app's default shared preferences.
namespace Android.Preferences
{
    public static class PreferenceManager
    {
        public static Android.Content.ISharedPreferences GetDefaultSharedPreferences(Android.Content.Context context)
        {
            return context.GetSharedPreferences(context.PackageName + "_preferences", Android.Content.FileCreationMode.Private);
        }
    }
}
