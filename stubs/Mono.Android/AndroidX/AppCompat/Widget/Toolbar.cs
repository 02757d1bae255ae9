// Stands in for AndroidX.AppCompat.Widget: a placeholder for the namespace the app imports and doesn't use.
namespace AndroidX.AppCompat.Widget
{
    public sealed class Toolbar
    {
        private Toolbar()
        {
        }
    }
}
