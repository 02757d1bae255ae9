/*
 * Drives the main menu through a simulated phone: the drawer and its keys, the site link, the
 * storage-permission prompt, the location question and its counter, the settings screen, the exit
 * row and rotation. Three helpers support the tests. Two read the top activity's title and a
 * checkbox state. The third writes Setting.dat directly, so a following Telefon.Perezapusk starts
 * the app from chosen values. In that file the first four slots follow the settings checkboxes and
 * slot 4 counts location prompts. Every test builds its own phone with Telefon.Novyi, so no saved
 * file carries over from another test.
 */
using System.Linq;
using Android.Widget;
using Examen_C_Free;
using Google.Android.Vending.Licensing;
using Phone;
using Xunit;

namespace ExamenCFree.Tests
{
    public class MainMenuTests
    {
        /// <summary>
        /// The cast throws InvalidCastException when another screen is on top, so callers use it
        /// only while the main menu shows.
        /// </summary>
        private static string Zagolovok(Device device)
        {
            return ((MainActivity)device.TopActivity).SupportActionBar.Title;
        }

        /// <summary>
        /// A missing id makes FindViewById return null, and reading Checked then throws.
        /// </summary>
        private static bool Galochka(Device device, int id)
        {
            return device.TopActivity.FindViewById<CheckBox>(id).Checked;
        }

        /// <summary>
        /// Callers follow this with Telefon.Perezapusk so the app reads these slots at start; for
        /// example, Nastroiki(0, 1, 0, 1, 5) presets the location counter to 5.
        /// </summary>
        private static void Nastroiki(params int[] sloti)
        {
            SaveLoadSetting.SaveBinaryFormate(new MassivSetting { MassSetting = sloti }, "Setting.dat");
        }

        [Fact]
        public void MainMenuDrawerBackLinkPermissionLicenceAndAnalytics()
        {
            // Retry is planted first so the assert below proves the launch itself replaced it.
            CheckedLicense.policyResponse = PolicyResponse.Retry;
            var device = Telefon.Novyi();
            Assert.Equal(PolicyResponse.NotLicensed, CheckedLicense.policyResponse);

            // Home opens the drawer and the title changes to the drawer's; the menu key toggles
            // the drawer, so the second press reopens it and Back is shown to close it without
            // leaving MainActivity.
            device.Home();
            Assert.Equal("Меню", Zagolovok(device));
            device.Key("menu");
            Assert.Equal("Экзаменатор: C (free)", Zagolovok(device));
            device.Key("menu");
            device.Back();
            Assert.Equal("Экзаменатор: C (free)", Zagolovok(device));
            Assert.IsType<MainActivity>(device.TopActivity);

            // The link opens the site; coming back resumes the menu, which checks the licence again.
            CheckedLicense.policyResponse = PolicyResponse.Retry;
            // Zhurnal captures Console.Error during the click, which is where the analytics line
            // appears.
            string log = Telefon.Zhurnal(() => device.Click("MyTextView"));
            Assert.Contains("URI opened: http://www.developer-site.example/", device.Events.Last());
            Assert.Contains("Нажата гиперссылка, Переход на сайт www.developer-site.example", log);
            device.Back();
            Assert.Equal(PolicyResponse.NotLicensed, CheckedLicense.policyResponse);

            // Without storage permission the study button asks first; declining leaves the menu on
            // top with a toast.
            device.Click("ButtonObuchenie");
            device.Dialog(false);
            Assert.Equal("toast: Без разрешения работа невозможна!", device.Events.Last());
            Assert.IsType<MainActivity>(device.TopActivity);
            Telefon.RazreshitDisk(device);
            // With the permission granted, the same button now opens the ticket list.
            device.Click("ButtonObuchenie");
            Assert.IsType<Obuchenie_Bileti_Kat>(device.TopActivity);
        }

        /// <summary>
        /// A counter of 5 is still below the limit, so the question shows and the counter becomes
        /// 6; at 6 nothing shows and the counter stays 6.
        /// </summary>
        [Theory]
        [InlineData(5, true, 6)]
        [InlineData(6, false, 6)]
        public void LocationQuestionAskedAtMostSetNumberOfTimes(int uzheSprosili, bool sprosit, int stalo)
        {
            var device = Telefon.Novyi();
            Telefon.RazreshitDisk(device);
            // Slot 4 gets the preset counter; slots 0 to 3 keep the default values.
            Nastroiki(0, 1, 0, 1, uzheSprosili);

            // The restart reads the preset file, so this resume is the one that asks or skips.
            device = Telefon.Perezapusk(device);

            Assert.Equal(sprosit, device.Overlays.Any(o => o.Text.Contains("[dialog] GPS")));
            Assert.Equal(stalo, SaveLoadSetting.LoadBinaryFormate("Setting.dat").MassSetting[4]);
            // Once a session: returning from another screen neither asks nor counts again.
            if (sprosit)
            {
                // The question is dismissed so that an empty Overlays afterwards proves no second
                // prompt.
                device.Dialog(false);
            }
            device.Drawer();
            device.ClickItem("mLeftDrawer", 0);
            device.Back();
            Assert.Empty(device.Overlays);
            Assert.Equal(stalo, SaveLoadSetting.LoadBinaryFormate("Setting.dat").MassSetting[4]);
        }

        [Fact]
        public void SettingsSavedOnLeavingShownAfterRestartAndUsedByMainMenu()
        {
            var device = Telefon.Novyi();
            Telefon.RazreshitDisk(device);
            device.Drawer();
            device.ClickItem("mLeftDrawer", 0);
            Assert.IsType<Setting>(device.TopActivity);
            // The checkbox states match the default slots 0 and 1 (0 and 1).
            Assert.False(Galochka(device, Resource.Id.cbNo0));
            Assert.True(Galochka(device, Resource.Id.cbNo1));
            device.Click("cbNo0");
            device.Click("cbNo1");
            // Leaving Setting saves the checkboxes: cbNo0 flips slot 0 to 1 and cbNo1 flips slot 1
            // to 0, giving 1, 0, 0, 1.
            device.Back();
            Assert.Equal(new[] { 1, 0, 0, 1 }, SaveLoadSetting.LoadBinaryFormate("Setting.dat").MassSetting.Take(4));

            // "Без звука" is on at once: the very next study screen opens without the sound.
            device.Events.Clear();
            device.Click("ButtonObuchenie");
            Assert.IsType<Obuchenie_Bileti_Kat>(device.TopActivity);
            Assert.DoesNotContain(device.Events, e => e.StartsWith("sound:"));
            device.Back();

            device = Telefon.Perezapusk(device);
            // The counter is still below the limit after one launch, so the location question
            // shows again and is declined.
            device.Dialog(false);
            device.Drawer();
            device.ClickItem("mLeftDrawer", 0);
            // The restart shows the saved states, not the defaults.
            Assert.True(Galochka(device, Resource.Id.cbNo0));
            Assert.False(Galochka(device, Resource.Id.cbNo1));
            device.Click("ButtonOtziv");
            // The review button opens the store page of the app's own package.
            Assert.Equal("URI opened: market://details?id=" + device.PackageName, device.Events.Last());
        }

        [Fact]
        public void ExitRowClosesApp()
        {
            var device = Telefon.Novyi();
            device.Drawer();
            // Row 3 of the drawer finishes the app, leaving no activity; no storage permission is
            // needed for it.
            device.ClickItem("mLeftDrawer", 3);
            Assert.Null(device.TopActivity);
        }

        [Fact]
        public void RotationKeepsDrawerTitleSettingsAndAskedLocation()
        {
            var device = Telefon.Novyi();
            Telefon.RazreshitDisk(device);
            // Slot 0 set to 1 means no sound; the counter of 2 lets this restart ask once more and
            // raise it to 3.
            Nastroiki(1, 1, 0, 1, 2);
            device = Telefon.Perezapusk(device);
            device.Dialog(false);

            device.Drawer();
            // Rotating with the drawer open keeps the drawer open, since the drawer title remains.
            device.Rotate();
            Assert.Equal("Меню", Zagolovok(device));
            // The location question was asked this session: not again, not counted again.
            Assert.Empty(device.Overlays);
            Assert.Equal(3, SaveLoadSetting.LoadBinaryFormate("Setting.dat").MassSetting[4]);
            device.Back();
            // Back now closes the drawer rather than the activity.
            Assert.Equal("Экзаменатор: C (free)", Zagolovok(device));

            device.Rotate();
            device.Click("ButtonObuchenie");
            Assert.IsType<Obuchenie_Bileti_Kat>(device.TopActivity);
            // The no-sound setting from the preset file survives the rotation.
            Assert.DoesNotContain(device.Events, e => e.StartsWith("sound:"));
        }
    }
}
