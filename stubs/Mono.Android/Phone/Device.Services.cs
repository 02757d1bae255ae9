// The phone's push service: a new token or a message reaches the app's FirebaseMessagingService (the Firebase.Messaging stand-in).
using System;
using System.Linq;
using Firebase.Messaging;

namespace Phone
{
    public partial class Device
    {
        public void NewToken(string token)
        {
            Act(() => MessagingService().OnNewToken(token));
        }

        // A null text sends a message with a data payload only.
        public void Push(string text)
        {
            Act(() => MessagingService().OnMessageReceived(new RemoteMessage(SenderId(), text)));
        }

        // The app's own subclass of FirebaseMessagingService, as the manifest names it.
        private FirebaseMessagingService MessagingService()
        {
            Type type = App.GetTypes().FirstOrDefault(t => !t.IsAbstract && typeof(FirebaseMessagingService).IsAssignableFrom(t));
            if (type == null)
            {
                throw new InvalidOperationException("В приложении нет FirebaseMessagingService");
            }
            return CreateService<FirebaseMessagingService>(type);
        }

        // The sender of a message is the sender id of the app's default FirebaseApp, if it has one.
        private static string SenderId()
        {
            try
            {
                return Firebase.FirebaseApp.Instance.Options.GcmSenderId;
            }
            catch (Java.Lang.IllegalStateException)
            {
                return null;
            }
        }
    }
}
