// Stand-in for Crashlytics.Crashlytics (a Fabric kit): plain service stand-in; its log and the reported exceptions go to the phone's log, nothing is sent.
using System;
using Android.Content;

namespace Crashlytics
{
    public class Crashlytics : Fabric.Kit
    {
        private const string Tag = "Crashlytics";

        private static bool handlesManagedExceptions;

        internal override void Start(Context context)
        {
            Android.Util.Log.Info(Tag, "Crashlytics запущен для " + context.PackageName);
        }

        /// <summary>
        /// Reports the managed exceptions that nothing catches, as the crash report would.
        /// </summary>
        public static void HandleManagedExceptions(bool callJavaDefaultUncaughtExceptionHandler = true)
        {
            if (handlesManagedExceptions)
            {
                return;
            }
            handlesManagedExceptions = true;
            AppDomain.CurrentDomain.UnhandledException += (sender, e) =>
            {
                Android.Util.Log.Error(Tag, "Отчёт о сбое: " + e.ExceptionObject);
            };
        }

        public static void Log(string msg)
        {
            if (Fabric.Fabric.FindKit<Crashlytics>() == null)
            {
                Android.Util.Log.Error(Tag, "Crashlytics не запущен (нужен Fabric.With), запись потеряна: " + msg);
                return;
            }
            Android.Util.Log.Info(Tag, msg);
        }
    }
}
