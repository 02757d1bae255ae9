/*
 * Loads the ticket categories in the background. RunInBackground opens the asset C.dat from the
 * AssetManager passed as the first argument, deserializes it with BinaryFormatter into one
 * КатегорияКласс and returns it, or returns null if opening or reading failed. A select-content
 * analytics event is logged before loading. Failures go to Crashlytics when
 * FireBase.mFirebaseMyApp is set, otherwise only to the Android log. OnPostExecute hands the
 * result to the StartScreenActivity in myStartScreenActivity, so that field must be set before
 * Execute is called, and OnCancelled sends licence-check state from CheckedLicense to analytics.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading.Tasks;
using Android.Content.Res;
using Android.OS;
using DLLSerealiz;
using Firebase.Analytics;

namespace Examen_C_Free
{
    class AsyncLoadKat : AsyncTask<AssetManager, int, КатегорияКласс>
    {
        /// <summary>
        /// Receives the loaded result in OnPostExecute and is cleared afterwards; OnCancelled also
        /// passes it to SetCurrentScreen, so it must be set before the task starts.
        /// </summary>
        public StartScreenActivity myStartScreenActivity;

        protected override КатегорияКласс RunInBackground(params AssetManager[] @params) //C#
        {
            // Reports progress 0 once; OnProgressUpdate only forwards to the base, so this class
            // shows no progress value.
            PublishProgress(0);
            BinaryFormatter myBinaryFormatter = new BinaryFormatter();
            Stream ds = null;
            Android.Util.Log.Info("ExamenC", "Считывание билетов из файла");
            //Send Analytic Event  
            if (FireBase.mFirebaseAnalytics != null)
            {
                Bundle vBundle = new Bundle();
                vBundle.PutString(FirebaseAnalytics.Param.ItemId, "SendAnalyticLicense");
                vBundle.PutString(FirebaseAnalytics.Param.ItemName, "SendAnalyticLicense");
                vBundle.PutString(FirebaseAnalytics.Param.ContentType, "SendAnalyticLicense");
                FireBase.mFirebaseAnalytics.LogEvent(FirebaseAnalytics.Event.SelectContent, vBundle);
            }
            else
            {
                Android.Util.Log.Info("ExamenC", "Ошибка отправки LogEvent. Не определен mFirebaseAnalytics");
            }
            try
            {
                // Only the first AssetManager argument is used. If the open fails, the exception
                // is logged and ds stays null.
                ds = @params[0].Open("C.dat");
            }
            catch (Exception ex)
            {
                if (FireBase.mFirebaseMyApp != null)
                {
                    Crashlytics.Crashlytics.Log("Ошибка Считывание билетов из файла из AssetManager");
                }
                else
                {
                    Android.Util.Log.Info("ExamenC", "Ошибка отправки репорта о ошибке. Не определен mFirebaseMyApp");
                }
                Android.Util.Log.Info("ExamenC", "Ошибка Считывание билетов из файла из AssetManager");
            }
            КатегорияКласс КатегорияS = null;
            try
            {
                Android.Util.Log.Info("ExamenC", "Десеарилизация билетов");
                // With ds still null after a failed open, Deserialize throws, so that case ends in
                // the general catch below and КатегорияS stays null.
                КатегорияS = (КатегорияКласс)myBinaryFormatter.Deserialize(ds);
            }
            catch (TaskCanceledException ex)
            {
                if (FireBase.mFirebaseMyApp != null)
                {
                    Crashlytics.Crashlytics.Log("Ошибка Десеарилизация билетов (TaskCanceledException)");
                }
                else
                {
                    Android.Util.Log.Info("ExamenC", "Ошибка отправки репорта о ошибке. Не определен mFirebaseMyApp");
                }
                // Both catch blocks call OnCancelled directly, which sends the licence-state
                // analytics, and then fall through to return null.
                OnCancelled();
            }
            catch (Exception ex)
            {
                if (FireBase.mFirebaseMyApp != null)
                {
                    Crashlytics.Crashlytics.Log("Ошибка Десеарилизация билетов (иное)");
                }
                else
                {
                    Android.Util.Log.Info("ExamenC", "Ошибка отправки репорта о ошибке. Не определен mFirebaseMyApp");
                }
                OnCancelled();
            }
            // Disposes the asset stream whether or not deserializing succeeded; the
            // null-conditional covers a failed open.
            ds?.Dispose();
            myBinaryFormatter = null;
            // Null here means the load failed; it is passed on unchanged through OnPostExecute.
            return КатегорияS;
        }

        protected override void OnPostExecute(DLLSerealiz.КатегорияКласс result)  //C#
        {
            Android.Util.Log.Info("ExamenC", "Билеты загруженны!");
            base.OnPostExecute(result);
            // The callback gets the result even when it is null, so a failed load reaches
            // CallBackProcLoadKat as null.
            myStartScreenActivity.CallBackProcLoadKat(result);
            // Drops the reference to the activity once the result is delivered.
            myStartScreenActivity = null;
        }

        protected override void OnProgressUpdate(params int[] values)
        {
            base.OnProgressUpdate(values);
        }

        protected override void OnPreExecute() //C#
        {
            base.OnPreExecute();
        }

        /// <summary>
        /// Sends the token and the licence-check fields of CheckedLicense both as event parameters
        /// and as user properties, with the token also set as the analytics user id.
        /// </summary>
        protected override void OnCancelled() //C#
        {
            base.OnCancelled();
            if (FireBase.mFirebaseAnalytics != null)
            {
                Bundle vBundle = new Bundle();
                vBundle.PutString("Token", FireBase.tempToken);
                vBundle.PutString("policyResponse", CheckedLicense.policyResponse.ToString());
                vBundle.PutString("LicenseCheckerErrorCode", CheckedLicense.licenseCheckerErrorCode.ToString());
                vBundle.PutString("AppCheckedLicense", CheckedLicense.AppCheckedLicense.ToString());
                vBundle.PutString("DemoCheckedLicense", CheckedLicense.DemoCheckedLicense.ToString());
                FireBase.mFirebaseAnalytics.SetCurrentScreen(myStartScreenActivity, "Главный экран", "AsyncLoadKat");
                FireBase.mFirebaseAnalytics.SetUserId(FireBase.tempToken);
                FireBase.mFirebaseAnalytics.SetUserProperty("PropertyToken", FireBase.tempToken);
                FireBase.mFirebaseAnalytics.SetUserProperty("PropertyPolicyResponse", CheckedLicense.policyResponse.ToString());
                FireBase.mFirebaseAnalytics.SetUserProperty("LicenseCheckerErrorCode", CheckedLicense.licenseCheckerErrorCode.ToString());
                FireBase.mFirebaseAnalytics.LogEvent("AsyncLoadKat_OnCancelled", vBundle);
            }
        }
    }
}
