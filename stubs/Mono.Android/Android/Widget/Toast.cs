// Stands in for Android.Widget.Toast: a short message shown once on the screen.
using Android.Content;

namespace Android.Widget
{
    public enum ToastLength
    {
        Short = 0,
        Long = 1
    }

    public class Toast : Java.Lang.Object
    {
        private readonly string text;

        private Toast(string text)
        {
            this.text = text;
        }

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast(text);
        }

        public static Toast MakeText(Context context, int resId, ToastLength duration)
        {
            return new Toast(context.Resources.GetString(resId));
        }

        public void Show()
        {
            Phone.Device.Current.Event("toast: " + text);
        }
    }
}
