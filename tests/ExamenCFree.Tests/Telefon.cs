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
        /// <summary>
        /// Installs the app on a new phone with an empty data folder and, unless told otherwise,
        /// launches it to the main menu.
        /// </summary>
        public static Device Novyi(bool zapustit = true)
        {
            string papka = Path.Combine(Path.GetTempPath(), "examenc-" + Guid.NewGuid().ToString("N"));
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
    }
}
