// Stand-in for the namespace Android.Gms.Ads.Initialization, which the app imports but uses nothing from: one empty placeholder.
namespace Android.Gms.Ads.Initialization
{
    internal static class Placeholder
    {
    }
}
