// Stand-in for Google.Android.Vending.Licensing (LicenseChecker, StrictPolicy, the callback and the answers): plain service stand-in of the licence server, which refuses every check.
using Android.Content;

namespace Google.Android.Vending.Licensing
{
    public enum PolicyResponse
    {
        Licensed = 256,
        NotLicensed = 561,
        Retry = 291
    }

    public enum LicenseCheckerErrorCode
    {
        NotMarketManaged = 3,
        CheckInProgress = 4,
        MissingPermission = 6
    }

    public interface ILicenseCheckerCallback
    {
        void Allow(PolicyResponse reason);
        void DontAllow(PolicyResponse reason);
        void ApplicationError(LicenseCheckerErrorCode errorCode);
    }

    public interface IPolicy
    {
    }

    public class StrictPolicy : Java.Lang.Object, IPolicy
    {
    }

    public class LicenseChecker : Java.Lang.Object
    {
        private readonly Context context;
        private bool destroyed;

        public LicenseChecker(Context context, IPolicy policy, string encodedPublicKey)
        {
            this.context = context;
        }

        /// <summary>
        /// The licence server refuses every app, whatever the key, policy or date: the answer
        /// NotLicensed comes after the current callback, unless the checker is destroyed first.
        /// </summary>
        public void CheckAccess(ILicenseCheckerCallback callback)
        {
            global::Android.Util.Log.Info("LicenseChecker", "Проверка лицензии " + context.PackageName);
            Phone.Device.Current.Post(() =>
            {
                if (!destroyed)
                {
                    callback.DontAllow(PolicyResponse.NotLicensed);
                }
            });
        }

        public void OnDestroy()
        {
            destroyed = true;
        }
    }
}
