// Stands in for Android.Net.ConnectivityManager and NetworkInfo: connected while the phone is online, no active network while offline.
namespace Android.Net
{
    public class ConnectivityManager : Java.Lang.Object
    {
        internal ConnectivityManager()
        {
        }

        public NetworkInfo ActiveNetworkInfo
        {
            get { return Phone.Device.Current.Online ? new NetworkInfo() : null; }
        }
    }

    public class NetworkInfo : Java.Lang.Object
    {
        internal NetworkInfo()
        {
        }

        public bool IsConnected
        {
            get { return Phone.Device.Current.Online; }
        }

        public bool IsConnectedOrConnecting
        {
            get { return Phone.Device.Current.Online; }
        }
    }
}
