// Stands in for Android.Resource: the platform's own resource ids that the app names.
namespace Android
{
    public sealed class Resource
    {
        public sealed class Id
        {
            public const int Home = 16908332;
        }
    }
}
