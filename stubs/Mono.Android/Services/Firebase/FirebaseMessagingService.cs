// Stand-in for Firebase.Messaging.FirebaseMessagingService and RemoteMessage: plain service stand-in; the phone's NewToken and Push call it.
using Android.Content;
using Android.OS;

namespace Firebase.Messaging
{
    public class FirebaseMessagingService : Android.App.Service
    {
        public virtual void OnNewToken(string token)
        {
        }

        public virtual void OnMessageReceived(RemoteMessage message)
        {
        }

        // Messages arrive through the phone's push, never through binding.
        public override IBinder OnBind(Intent intent)
        {
            return null;
        }
    }

    public sealed class RemoteMessage : Java.Lang.Object
    {
        private readonly Notification notification;

        // No body: a message with a data payload only, which carries no notification.
        internal RemoteMessage(string from, string body)
        {
            From = from;
            notification = body == null ? null : new Notification(body);
        }

        public string From { get; private set; }

        public Notification GetNotification()
        {
            return notification;
        }

        public sealed class Notification : Java.Lang.Object
        {
            internal Notification(string body)
            {
                Body = body;
            }

            public string Body { get; private set; }
        }
    }
}
