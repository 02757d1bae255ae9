/*
 * Holds the app's static Firebase state and sends licence-check analytics. RunFirebaseInitializ
 * obtains the default FirebaseApp, falling back to building one from explicit options.
 * RunFirebaseInstanceId then gets the analytics instance and sets the user id from PhoneId.
 * SendAnalyticLicense logs the CheckedLicense results together with a token, and sends nothing
 * unless RunFirebaseInstanceId has run first.
 */
using System;
using System.Diagnostics;
using Android.App;
using Android.OS;
using Android.Preferences;
using Android.Provider;
using Android.Util;
using Android.Widget;
using Firebase;
using Firebase.Analytics;

namespace Examen_C_Free
{
    static class FireBase
    {
        public static FirebaseAnalytics mFirebaseAnalytics = null;
        public static FirebaseApp mFirebaseMyApp = null;

        /// <summary>
        /// Used by SendAnalyticLicense as the token when none is stored in the default shared
        /// preferences.
        /// </summary>
        public static string tempToken = null;

        /// <summary>
        /// Filled by RunFirebaseInstanceId and used as the last token fallback; until then it holds
        /// its initial value.
        /// </summary>
        public static string UserIDAndroid = "";

        /// <summary>
        /// Does nothing once mFirebaseMyApp is set. It tries the default instance, then the
        /// instance named [DEFAULT], and only when both fail builds one from explicit options. A
        /// failure there shows a toast, logs the error and leaves mFirebaseMyApp null, so a later
        /// call tries again.
        /// </summary>
        public static void RunFirebaseInitializ()
        {
            
                if (mFirebaseMyApp==null)
                {
                    // Инициализация. Обращение напрямую к Firebase
                    try
                    {
                        mFirebaseMyApp = FirebaseApp.Instance;

                    }
                    catch (Exception)
                    {
                        try
                        {
                            mFirebaseMyApp = FirebaseApp.GetInstance("[DEFAULT]");
                        }
                        catch (Exception)
                        {
                            mFirebaseMyApp = null;
                        }

                    }

                    if (mFirebaseMyApp == null)
                    {
                        // Искусственная инициализация
                        try
                        {
                            var options = new FirebaseOptions.Builder()
                                      .SetApplicationId("YOUR_FIREBASE_APPLICATION_ID")
                                      .SetApiKey("YOUR_FIREBASE_API_KEY")
                                      .SetGcmSenderId("YOUR_GCM_SENDER_ID")
                                      .Build();

                            mFirebaseMyApp = FirebaseApp.InitializeApp(Android.App.Application.Context, options);

                        }
                        catch (Exception ex)
                        {
                            Toast mmToast = Toast.MakeText(Android.App.Application.Context, "Ошибка FirebaseApp.InitializeApp" + ex, ToastLength.Long);
                            Log.Error(Android.App.Application.Context.ApplicationContext.Resources.GetString(Resource.String.LogErrorTAG),
                                "Ошибка FirebaseApp.InitializeApp:  {0}", ex);
                            mmToast.Show();
                            mFirebaseMyApp = null;
                        }

                    }
                }           
        }

        /// <summary>
        /// Must run before SendAnalyticLicense, which checks mFirebaseAnalytics for null before
        /// sending.
        /// </summary>
        public static void RunFirebaseInstanceId()
        {
            mFirebaseAnalytics = FirebaseAnalytics.GetInstance(Android.App.Application.Context);
             UserIDAndroid = PhoneId;

            mFirebaseAnalytics.SetUserId(UserIDAndroid);

        }

        /// <summary>
        /// Joins the build serial and the secure Android ID behind a fixed prefix; a part whose
        /// read throws is left empty, so the result always contains at least the prefix.
        /// </summary>
        public static string PhoneId
        {
            get
            {
                // Serial
                string retSN = "";
                try
                {
                    retSN = Android.OS.Build.Serial; //!!!!может ошибаться
                }
                catch (Exception)
                {
                }
                // ID
                string retID = "";
                try
                {
                    retID = Android.Provider.Settings.Secure.GetString(Android.App.Application.Context.ContentResolver, Android.Provider.Settings.Secure.AndroidId);
                }
                catch (Exception)
                {
                }
                return "SN_ID_" + retSN + retID;
            }
        }

        /// <summary>
        /// Token choice: the value saved under "Token" in the default preferences; if that is
        /// missing or equal to "NoToken", tempToken; else UserIDAndroid.
        /// </summary>
        public static void SendAnalyticLicense(Activity mActivity)
        {
            string newToken = PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context).GetString("Token", "NoToken");
            if (newToken == "NoToken")
            {
                if (FireBase.tempToken != null)
                {
                    newToken = FireBase.tempToken;
                }
                else
                {
                    newToken = FireBase.UserIDAndroid;
                }

            }
            // Logs two events: a custom one carrying the token and the four licence values, and a
            // standard select-content event tagged with the method name. The token also replaces
            // the PhoneId-based analytics user id.
            if (mFirebaseAnalytics!=null)
            {
                Bundle bundlen = new Bundle();
                bundlen.PutString("Token", newToken);
                bundlen.PutString("policyResponse", CheckedLicense.policyResponse.ToString());
                bundlen.PutString("LicenseCheckerErrorCode", CheckedLicense.licenseCheckerErrorCode.ToString());
                bundlen.PutString("AppCheckedLicense", CheckedLicense.AppCheckedLicense.ToString());
                bundlen.PutString("DemoCheckedLicense", CheckedLicense.DemoCheckedLicense.ToString());

                mFirebaseAnalytics.SetCurrentScreen(mActivity, "Главный экран", "MainActivity");

                mFirebaseAnalytics.SetUserId(newToken);
                mFirebaseAnalytics.SetUserProperty("PropertyToken", newToken);
                mFirebaseAnalytics.SetUserProperty("PropertyPolicyResponse", CheckedLicense.policyResponse.ToString());
                mFirebaseAnalytics.SetUserProperty("LicenseCheckerErrorCode", CheckedLicense.licenseCheckerErrorCode.ToString());

                mFirebaseAnalytics.LogEvent("КупилИлиПират", bundlen);

                Bundle bundle = new Bundle();
                bundle.PutString(FirebaseAnalytics.Param.ItemId, "SendAnalyticLicense");
                bundle.PutString(FirebaseAnalytics.Param.ItemName, "SendAnalyticLicense");
                bundle.PutString(FirebaseAnalytics.Param.ContentType, "SendAnalyticLicense");

                mFirebaseAnalytics.LogEvent(FirebaseAnalytics.Event.SelectContent, bundle);
                Log.Info("ExamenC", "Отправка SendAnalyticLicense");
            }
            else
            {
                Log.Info("ExamenC", "Ошибка отправки SendAnalyticLicense");
            }
        }                

    }

}
