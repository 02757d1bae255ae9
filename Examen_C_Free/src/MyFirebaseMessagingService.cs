/*
 * Receives Firebase Cloud Messaging callbacks. A refreshed registration token is written to the
 * app's default shared preferences under the key "Token". An incoming message that carries a
 * notification part becomes a local notification that opens StartScreenActivity. Errors while
 * reaching or writing the preferences are caught: they go to Crashlytics when
 * FireBase.mFirebaseMyApp is set, and to the Android log otherwise.
 */
using System;
using Android.App;
using Android.Preferences;
using Android.Content;
using Firebase.Messaging;
using Android.Media;
using Android.Util;
using AndroidX.Core.App;
using Crashlytics;

namespace Examen_C_Free
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class MyFirebaseMessagingService : FirebaseMessagingService
    {
        const string TAG = "ExamenC";

        public override void OnNewToken(string newtoken)
        {
            base.OnNewToken(newtoken);
            SendRegistrationToServer(newtoken);

            Log.Info("NEW_TOKEN", newtoken);

        }

        // If the preferences object cannot be obtained, the write is skipped. If the edit itself
        // fails, the token is not stored. Either error is logged and swallowed.
        void SendRegistrationToServer(string token)
        {
            ISharedPreferences sharedPreferences = null;

            try
            {
                sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(global::Android.App.Application.Context);
            }
            catch (Exception ) 
            {
                if (FireBase.mFirebaseMyApp != null) { sharedPreferences = null; Crashlytics.Crashlytics.Log("Ошибка отправки Crash. Ошибка sharedPreferences (SendRegistrationToServer)"); }
                else { Log.Info(TAG, "Ошибка отправки Crash. Ошибка sharedPreferences (SendRegistrationToServer)"); }
            }

            if (sharedPreferences != null)
            {
                try
                {
                    using (ISharedPreferencesEditor editor = sharedPreferences.Edit())
                    {
                        editor.PutString("Token", token);
                        // Apply queues the disk write asynchronously and returns at once, so the
                        // new token is visible in memory before it is persisted.
                        editor.Apply();
                    }
                }

                catch (Exception)
                {
                    if (FireBase.mFirebaseMyApp != null) { sharedPreferences = null; Crashlytics.Crashlytics.Log("Ошибка отправки Crash.Ошибка sharedPreferences(SendRegistrationToServer)"); }
                    else { Log.Info(TAG, "Ошибка отправки Crash. Ошибка sharedPreferences (SendRegistrationToServer)"); }

                }
            }
        }

        public MyFirebaseMessagingService()
        {
            Log.Info(TAG, "MyFirebaseMessagingService конструктор вызван.");
        }
        public override void OnMessageReceived(RemoteMessage message)
        {

            Log.Debug(TAG, "Для: " + message.From);
            // A message with a data payload only has no notification to show.
            if (message.GetNotification() == null) { return; }

            Log.Debug(TAG, "Уведомление. Тело сообщения: " + message.GetNotification().Body);

            SendNotification(message.GetNotification().Body);
        }

        void SendNotification(string messageBody)
        {
   
            // ClearTop brings an existing StartScreenActivity to the front and closes any
            // activities above it, instead of stacking a new copy.
            var intent = new Intent(this, typeof(StartScreenActivity));
            intent.AddFlags(ActivityFlags.ClearTop);
            // Request code 0 with UpdateCurrent reuses one PendingIntent for every notification
            // and refreshes the intent it carries.
            var pendingIntent = PendingIntent.GetActivity(this, 0, intent, PendingIntentFlags.UpdateCurrent);
            var defaultSoundUri = RingtoneManager.GetDefaultUri(RingtoneType.Notification);
            var notificationBuilder = new NotificationCompat.Builder(this, "1")
            .SetContentTitle("FCM Message")
            .SetContentText(messageBody)
            .SetAutoCancel(true)
            .SetSound(defaultSoundUri)
            .SetContentIntent(pendingIntent)
            .SetSmallIcon(Resource.Drawable.Icon);

            var notificationManager = NotificationManager.FromContext(this);
            // The fixed id 0 makes each new message replace the previous notification. On Android
            // 8 and later it appears only if a channel with id "1" exists.
            notificationManager.Notify(0, notificationBuilder.Build());
        }
    }
}
