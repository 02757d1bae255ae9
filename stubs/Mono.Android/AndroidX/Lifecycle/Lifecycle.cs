// Stands in for AndroidX.Lifecycle.Lifecycle: the lifecycle of an activity, handed to pager adapters.
namespace AndroidX.Lifecycle
{
    public class Lifecycle : Java.Lang.Object
    {
        internal Lifecycle(AndroidX.Fragment.App.FragmentActivity owner)
        {
            Owner = owner;
        }

        internal AndroidX.Fragment.App.FragmentActivity Owner { get; private set; }
    }
}
