/*
 * Application subclass with only an empty constructor; it adds no behaviour beyond the platform
 * Application it extends.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Crashlytics;
using Java.Lang;

namespace Examen_C_Free
{
    public class AnalyticsApplication : Android.App.Application
    {
        public AnalyticsApplication() { }
    }
}
