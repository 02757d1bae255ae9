// Stand-in for the ad server that the Ads classes ask: every request is filled while the phone is online.
namespace Android.Gms.Ads
{
    internal static class AdServer
    {
        /// <summary>
        /// The reward that the rewarded ad unit pays for one view.
        /// </summary>
        internal const int RewardAmount = 3;

        /// <summary>
        /// Sends a request: online, the filled answer arrives after the current tap; offline the
        /// request gets no answer at all. Returns whether the request went out.
        /// </summary>
        internal static bool Request(string adUnitId, System.Action answer)
        {
            Phone.Device device = Phone.Device.Current;
            if (!device.Online)
            {
                Android.Util.Log.Info("Ads", "Нет сети: запрос " + adUnitId + " без ответа");
                return false;
            }
            device.Post(answer);
            return true;
        }
    }
}
