// Stands in for AndroidX.Core.App.ActivityCompat, NotificationCompat and AndroidX.Core.Content.ContextCompat.
using Android.App;
using Android.Content;

namespace AndroidX.Core.App
{
    public class ActivityCompat : AndroidX.Core.Content.ContextCompat
    {
        public interface IOnRequestPermissionsResultCallback : Android.Runtime.IJavaObject
        {
            void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults);
        }

        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode)
        {
            activity.RequestPermissions(permissions, requestCode);
        }

        public static bool ShouldShowRequestPermissionRationale(Activity activity, string permission)
        {
            return activity.ShouldShowRequestPermissionRationale(permission);
        }
    }

    public class NotificationCompat
    {
        public class Builder : Java.Lang.Object
        {
            private readonly Notification.Builder builder;

            public Builder(Context context, string channelId)
            {
                builder = new Notification.Builder(context, channelId);
            }

            public Builder SetContentTitle(string title) { builder.SetContentTitle(title); return this; }
            public Builder SetContentText(string text) { builder.SetContentText(text); return this; }
            public Builder SetAutoCancel(bool autoCancel) { builder.SetAutoCancel(autoCancel); return this; }
            public Builder SetContentIntent(PendingIntent intent) { builder.SetContentIntent(intent); return this; }
            public Builder SetSmallIcon(int icon) { builder.SetSmallIcon(icon); return this; }

            /// <summary>
            /// The sound is dropped here; AndroidX puts it on the notification.
            /// </summary>
            public Builder SetSound(Android.Net.Uri sound)
            {
                return this;
            }

            public Notification Build()
            {
                return builder.Build();
            }
        }
    }
}

namespace AndroidX.Core.Content
{
    public class ContextCompat : Java.Lang.Object
    {
        public static Android.Content.PM.Permission CheckSelfPermission(Context context, string permission)
        {
            return context.CheckSelfPermission(permission);
        }

        public static Android.Graphics.Drawables.Drawable GetDrawable(Context context, int id)
        {
            return context.Resources.GetDrawable(id);
        }
    }
}
