/*
 * Checks app start from StartScreenActivity. A normal start loads the tickets from the C.dat asset
 * into StaticKat, writes Setting.dat and leaves only the main menu. When the asset is missing,
 * loading is retried once and then the app closes. A saved settings file is kept or reset
 * depending on its length.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Examen_C_Free;
using Xunit;

namespace ExamenCFree.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartLoadsTicketsCreatesSettingsAndOpensMainMenu()
        {
            var device = Telefon.Novyi();

            Assert.IsType<MainActivity>(device.TopActivity);
            // A single activity means the start screen has left the stack.
            Assert.Single(device.Activities);
            Assert.Equal(14, StaticKat.CurrentKategory.СписокБилетов.Count);
            // The defaults 0,1,0,1,0, and the main menu's first resume counted one location prompt.
            Assert.Equal(new[] { 0, 1, 0, 1, 1 }, SaveLoadSetting.LoadBinaryFormate("Setting.dat").MassSetting);
            string screen = device.Screen();
            foreach (string knopka in new[] { "ButtonObuchenie", "ButtonEkzanen", "ButtonMarafon", "ButtonIzbranoe" })
            {
                Assert.Contains(knopka, screen);
            }
        }

        [Fact]
        public void StartWithoutTicketsRestartsOnceThenGivesUp()
        {
            // The asset sits beside the app assembly; moving it away makes both loads fail, and
            // the finally moves it back even when an assert fails.
            string bilety = Path.Combine(Path.GetDirectoryName(typeof(StartScreenActivity).Assembly.Location), "Assets", "C.dat");
            File.Move(bilety, bilety + ".net", true);
            try
            {
                Phone.Device device = null;
                // Novyi runs inside Zhurnal, so the log holds both load attempts; device is set
                // inside the lambda.
                string log = Telefon.Zhurnal(() => device = Telefon.Novyi());

                // The first failure opens the start screen again (ВторойЗаход = 1), the second
                // closes the app.
                Assert.Equal(2, Regex.Matches(log, "Запускаем асинхронную загрузке билетов").Count);
                Assert.Single(Regex.Matches(log, "Повторный запуск программы, Ошибка"));
                // The error toast appears exactly once, after the second failure.
                Assert.Single(device.Events, "toast: Ошибка загрузки Программы!");
                Assert.Null(device.TopActivity);
            }
            finally
            {
                File.Move(bilety + ".net", bilety, true);
            }
        }

        /// <summary>
        /// A five-slot file with counter 2 keeps its values and the counter becomes 3; four or six
        /// slots read as zeros, and the counter then becomes 1.
        /// </summary>
        [Theory]
        [InlineData(new[] { 1, 0, 1, 0, 2 }, new[] { 1, 0, 1, 0, 3 })]
        [InlineData(new[] { 1, 1, 1, 1 }, new[] { 0, 0, 0, 0, 1 })]
        [InlineData(new[] { 1, 1, 1, 1, 1, 1 }, new[] { 0, 0, 0, 0, 1 })]
        public void SettingsFileKeepsFiveSlotsAndFallsBackToZerosOnOtherLengths(int[] zapisano, int[] posleZapuska)
        {
            // The app is installed but not launched, so the settings file can be written before
            // its first start.
            var device = Telefon.Novyi(false);
            SaveLoadSetting.SaveBinaryFormate(new MassivSetting { MassSetting = zapisano }, "Setting.dat");

            device.Launch();

            // Five slots are kept; any other length reads as a fresh all-zero MassivSetting.
            // Either way the main menu counts one location prompt in slot 4.
            Assert.IsType<MainActivity>(device.TopActivity);
            Assert.Equal(posleZapuska, SaveLoadSetting.LoadBinaryFormate("Setting.dat").MassSetting);
        }
    }
}
