/*
 * Decides whether the app may run, fully or in demo mode, from the last licensing result held in
 * policyResponse and licenseCheckerErrorCode. CheckedLicenseNow starts from the flag loaded by
 * AdReklama, lets the first matching case override it, then saves preferences. Demo mode is
 * granted only while DateFirstLoaded equals DateToDay, so both must be set before the call.
 */
using Android.App;
using Google.Android.Vending.Licensing;


namespace Examen_C_Free
{
    static class CheckedLicense
    {
        public static bool AppCheckedLicense = false;
        public static bool DemoCheckedLicense = false;

        /// <summary>
        /// These defaults mean a call made before any licensing reply takes the CheckInProgress
        /// branch.
        /// </summary>
        public static PolicyResponse policyResponse = PolicyResponse.Retry;
        public static LicenseCheckerErrorCode licenseCheckerErrorCode = LicenseCheckerErrorCode.CheckInProgress;

        static private int CountCheckedReply = 0;

        public static string DateFirstLoaded = "";

        public static string DateToDay = "";

        public static bool ShowDemoCheckedLicense = false;

        public static bool CheckedLicenseNow(Activity SendActivity)
        {
            AppCheckedLicense = AdReklama.LoadPreferencesLicense();
            DemoCheckedLicense = false;

            // Policy answers are checked before error codes, so Licensed or NotLicensed decides
            // the result whatever licenseCheckerErrorCode holds.
            if (policyResponse == PolicyResponse.Licensed)
            {
                AppCheckedLicense = true;
            }

            else if (policyResponse == PolicyResponse.NotLicensed)
            {
                AppCheckedLicense = false;
            }

            else if (licenseCheckerErrorCode == LicenseCheckerErrorCode.NotMarketManaged)
            {
                AppCheckedLicense = false;
                DemoCheckedLicense = false;
            }

            else if (licenseCheckerErrorCode == LicenseCheckerErrorCode.MissingPermission)
            {
                // On any later day this also clears a license flag loaded from preferences.
                if (DateFirstLoaded == DateToDay)
                    DemoCheckedLicense = true;
                else
                {
                    AppCheckedLicense = false;
                    DemoCheckedLicense = false;
                }

            }

            else if (licenseCheckerErrorCode == LicenseCheckerErrorCode.CheckInProgress)
            {
                // AppCheckedLicense keeps its stored value here, so a stored true still returns
                // true on a later day.
                if (DateFirstLoaded == DateToDay)
                    DemoCheckedLicense = true;
            }

            else if (policyResponse == PolicyResponse.Retry)
                if (DateFirstLoaded == DateToDay)
                {
                    DemoCheckedLicense = true;
                    // This branch is reached only when the error code matched none of the cases
                    // above.
                    CountCheckedReply += 1;
                }


            AdReklama.SavePreferences();

            return AppCheckedLicense || DemoCheckedLicense;
        }


    }
}
