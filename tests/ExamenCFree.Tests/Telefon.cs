// Shared by the tests: a fresh phone in a temporary folder with the app installed.
using System;
using System.IO;
using Phone;
using Xunit;

// The app keeps process-wide statics and the device sets HOME, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ExamenCFree.Tests
{
    public static class Telefon
    {
        // The data folders of this run's phones; the last run's are removed first.
        private static readonly string Papki = Path.Combine(Path.GetTempPath(), "examenc-tests");

        static Telefon()
        {
            if (Directory.Exists(Papki))
            {
                Directory.Delete(Papki, true);
            }
        }

        /// <summary>
        /// Installs the app on a new phone with an empty data folder and, unless told otherwise,
        /// launches it to the main menu.
        /// </summary>
        public static Device Novyi(bool zapustit = true)
        {
            string papka = Path.Combine(Papki, Guid.NewGuid().ToString("N"));
            Device device = new Device(typeof(Examen_C_Free.StartScreenActivity).Assembly, papka);
            if (zapustit)
            {
                device.Launch();
            }
            return device;
        }

        /// <summary>
        /// Restarts the app on the same data folder, as after the phone was switched off.
        /// </summary>
        public static Device Perezapusk(Device device)
        {
            Device novyi = new Device(device.App, device.DataFolder);
            novyi.Launch();
            return novyi;
        }

        /// <summary>
        /// Grants the storage permission the way a person does: a study button asks first, then
        /// the system's dialog.
        /// </summary>
        public static void RazreshitDisk(Device device)
        {
            device.Click("ButtonObuchenie");
            device.Dialog(true);
            device.Dialog(true);
        }

        /// <summary>
        /// The intent that the newest notification's tap will send, as the app built it (a
        /// PendingIntent shows it to no one, so it is read from the phone's record).
        /// </summary>
        public static Android.Content.Intent IntentUvedomleniya(Device device)
        {
            Android.App.PendingIntent pending = device.Notifications[device.Notifications.Count - 1].Intent;
            System.Reflection.FieldInfo pole = Array.Find(typeof(Android.App.PendingIntent)
                .GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance),
                f => f.FieldType == typeof(Android.Content.Intent));
            return (Android.Content.Intent)pole.GetValue(pending);
        }

        /// <summary>
        /// Runs the actions and gives the log lines they wrote (logcat, analytics, crash reports).
        /// </summary>
        public static string Zhurnal(Action deistviya)
        {
            var log = new StringWriter();
            TextWriter bylo = Console.Error;
            Console.SetError(log);
            try
            {
                deistviya();
            }
            finally
            {
                Console.SetError(bylo);
            }
            return log.ToString();
        }
    }
}
