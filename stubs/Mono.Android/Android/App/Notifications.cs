// Stands in for Android.App's notifications: Notification (and its Builder), NotificationManager and PendingIntent.
using Android.Content;

namespace Android.App
{
    public class Notification : Java.Lang.Object
    {
        internal string Title;
        internal string Text;
        internal PendingIntent ContentIntent;
        internal bool AutoCancel;
        internal int Icon;

        internal Notification()
        {
        }

        public class Builder : Java.Lang.Object
        {
            private readonly Context context;
            private readonly Notification n = new Notification();

            /// <summary>
            /// channelId is ignored here, whereas on Android 8 and later the built notification is
            /// posted into that channel.
            /// </summary>
            public Builder(Context context, string channelId)
            {
                this.context = context;
            }

            public Builder SetContentTitle(string title) { n.Title = title; return this; }
            public Builder SetContentText(string text) { n.Text = text; return this; }
            public Builder SetContentIntent(PendingIntent intent) { n.ContentIntent = intent; return this; }
            public Builder SetAutoCancel(bool autoCancel) { n.AutoCancel = autoCancel; return this; }

            /// <summary>
            /// The icon id is looked up at once, so one without a file under Resources throws
            /// NotFoundException here, whereas Android's builder only stores the id.
            /// </summary>
            public Builder SetSmallIcon(int icon)
            {
                context.Resources.File(icon);
                n.Icon = icon;
                return this;
            }

            public Notification Build()
            {
                return new Notification { Title = n.Title, Text = n.Text, ContentIntent = n.ContentIntent, AutoCancel = n.AutoCancel, Icon = n.Icon };
            }
        }
    }

    public class NotificationManager : Java.Lang.Object
    {
        internal NotificationManager()
        {
        }

        public static NotificationManager FromContext(Context context)
        {
            return (NotificationManager)context.GetSystemService(Context.NotificationService);
        }

        public void Notify(int id, Notification notification)
        {
            Phone.Device.Current.Notify(id, notification);
        }

        public void Cancel(int id)
        {
            Phone.Device.Current.CancelNotification(id);
        }
    }

    [System.Flags]
    public enum PendingIntentFlags
    {
        UpdateCurrent = 0x08000000,
    }

    public sealed class PendingIntent : Java.Lang.Object
    {
        private readonly Intent intent;

        private PendingIntent(Intent intent)
        {
            this.intent = new Intent(intent);
        }

        /// <summary>
        /// requestCode and flags are ignored and each call copies the intent into a new
        /// PendingIntent, whereas Android returns the existing PendingIntent for an equal intent
        /// and request code, and UpdateCurrent replaces its extras.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            return new PendingIntent(intent);
        }

        // Sends the intent as the system would: a new task of the app.
        public void Send()
        {
            var i = new Intent(intent);
            i.AddFlags(ActivityFlags.NewTask);
            Phone.Device.Current.StartActivity(null, i, -1);
        }
    }
}
