using System.IO;
using System.Linq;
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
    }
}
