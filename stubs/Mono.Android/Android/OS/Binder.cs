// Stands in for Android.OS.IBinder and Android.OS.Binder: the handle a bound service hands out.
namespace Android.OS
{
    public interface IBinder : Android.Runtime.IJavaObject
    {
    }

    public class Binder : Java.Lang.Object, IBinder
    {
    }
}
