// Stand-in for the namespace Android.Gms.Common.Util, which the app imports but uses nothing from: one empty placeholder.
namespace Android.Gms.Common.Util
{
    internal static class Placeholder
    {
    }
}
