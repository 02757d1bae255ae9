// Stands in for Android.Runtime.ResourceIdManager: the generated Resource class calls it; here every id is final at build time, so there is nothing to rewrite.
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        private static bool updated;

        public static void UpdateIdValues()
        {
            updated = true;
        }

        internal static bool Updated
        {
            get { return updated; }
        }
    }
}
