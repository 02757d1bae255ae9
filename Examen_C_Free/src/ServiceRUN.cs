/*
 * Bound service. On creation it posts one fixed notification that opens StartScreenActivity with
 * the extra "StartServise" set to "1". Binding clients receive a TimestampBinder that holds the
 * service instance.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;

namespace Examen_C_Free
{
    [Service(Exported = true, Name = "ru.eltatra.dev.app.Examen_C_Free.Service", Enabled = true)]
    public class ServiceRUN : Service
    {
        private static readonly string TAG = "ExamenC";

        public ServiceRUN()
        {
            Log.Info(TAG, "Examen_PackageAddedReceiver конструктор вызван.");
        }

        public override void OnCreate()
        {

            base.OnCreate();
            Intent activityIntent = new Intent(this, typeof(StartScreenActivity));
            activityIntent.PutExtra("StartServise", "1");

            // создание PendingIntent
            PendingIntent pendingActivityIntent = PendingIntent.GetActivity(this, 0, activityIntent, PendingIntentFlags.UpdateCurrent);


            // создание уведомления
            Notification notification = new Notification.Builder(this, "1")
            .SetContentIntent(pendingActivityIntent)
            .SetContentTitle("Уведомление")
            .SetContentText("Моё первое уведомление !!!")
            .SetSmallIcon(Resource.Drawable.iconT)
            .Build();

            // с помощью NotificationManager подаем наше уведомление
            NotificationManager notificationManager = GetSystemService(Context.NotificationService) as NotificationManager;
            // MyFirebaseMessagingService also uses id 0, so within this app either notification
            // replaces the other.
            notificationManager.Notify(0, notification);


        }


        public override IBinder OnBind(Intent intent)
        {
            // A new binder is made for each bind call. A client in the same process can read its
            // Service property to call the running service directly.
            return new TimestampBinder(this);
        }

        public override bool OnUnbind(Intent intent)
        {
            return base.OnUnbind(intent);
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }
    }

    public class TimestampBinder : Binder
    {
        public TimestampBinder(ServiceRUN service)
        {
            this.Service = service;
        }

        /// <summary>
        /// The setter is private, so the service reference is fixed once the constructor has run.
        /// </summary>
        public ServiceRUN Service { get; private set; }
    }
}
