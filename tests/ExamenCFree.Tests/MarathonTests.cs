/*
 * Tests the marathon screen Marafon, which pages through 112 questions, and its mistakes mode
 * opened with ButtonIzbranoe. Each test starts from a phone with storage granted and the main menu
 * on top. Helpers take right and wrong answer numbers from StaticKat.CurrentKategory. They rebuild
 * the page list by asking the ViewPager2 adapter for each fragment, read the two counter buttons,
 * and read answers saved in OtvetMarafon.dat under category index 1. Assertions then compare pager
 * position, title, counters, screen colours and the saved file after each tap.
 */
using System.Linq;
using AndroidX.ViewPager2.Widget;
using Android.Widget;
using Examen_C_Free;
using Phone;
using Xunit;

namespace ExamenCFree.Tests
{
    public class MarathonTests
    {
        /// <summary>
        /// A fresh phone with storage granted, back on the main menu.
        /// </summary>
        private static Device Telefon_s_Diskom()
        {
            Device device = Telefon.Novyi();
            Telefon.RazreshitDisk(device);
            // Back is pressed until MainActivity is on top, so callers start from the menu
            // whatever screen or dialog RazreshitDisk left showing.
            while (!(device.TopActivity is MainActivity))
            {
                device.Back();
            }
            return device;
        }

        /// <summary>
        /// Opens the marathon through its dialog (new or continue) or the mistakes button.
        /// </summary>
        private static Marafon Otkryt(Device device, string knopka)
        {
            // ButtonIzbranoe opens the marathon directly; any other name is taken as a button of
            // the dialog that ButtonMarafon shows.
            if (knopka == "ButtonIzbranoe")
            {
                device.Click(knopka);
            }
            else
            {
                device.Click("ButtonMarafon");
                device.Click(knopka);
            }
            // Assert.IsType both checks that Marafon is on top and returns it cast.
            return Assert.IsType<Marafon>(device.TopActivity);
        }

        private static int Pravilnyi(int bilet, int vopros)
        {
            // Ticket and question numbers are 1-based and are turned into list indices here.
            return StaticKat.CurrentKategory.СписокБилетов[bilet - 1].СписокВопросов[vopros - 1].ПравильныйОтвет;
        }

        private static int Nepravilnyi(int bilet, int vopros)
        {
            // Any answer but the right one is wrong: 2 when the right answer is 1, otherwise 1
            // (for example, right 3 gives 1).
            return Pravilnyi(bilet, vopros) == 1 ? 2 : 1;
        }

        private static void Otvetit(Device device, int otvet)
        {
            device.Click("btnOtvet" + otvet);
        }

        private static ViewPager2 Pager(Marafon marafon)
        {
            return marafon.FindViewById<ViewPager2>(Resource.Id.viewPagerVopros);
        }

        // The (ticket, question) pairs of the pages, in page order.
        private static (int, int)[] Spisok(Marafon marafon)
        {
            // The adapter's CreateFragment is called for every index, so the whole list is read
            // without paging; NumberBileta is a string and is parsed, while NumberVopros is
            // already an int.
            var adapter = (MarafonFragmentPagerAdapterX)Pager(marafon).Adapter;
            return Enumerable.Range(0, adapter.ItemCount)
                .Select(i => (Marafon_Voprosi_FragmentX)adapter.CreateFragment(i))
                .Select(f => (int.Parse(f.NumberBileta), f.NumberVopros))
                .ToArray();
        }

        private static (string, string) Schetchiki(Marafon marafon)
        {
            // The right-answer counter comes first and the wrong-answer counter second, both as
            // the buttons' text.
            return (marafon.FindViewById<Button>(Resource.Id.btnColVernih).Text,
                marafon.FindViewById<Button>(Resource.Id.btnColNeVernih).Text);
        }

        private static int Sohranennyi(int bilet, int vopros)
        {
            MassivBiletMarafon massiv = SaveLoadMarafon.LoadBinaryFormate("OtvetMarafon.dat");
            // A missing file gives 0, the same as an unanswered cell, so an assert of 0 covers
            // both; the indices are category 1, then ticket and question made 0-based.
            return massiv == null ? 0 : massiv.MassBiletMarafon[1, bilet - 1, vopros - 1];
        }

        [Fact]
        public void MarathonCountsAnswerSavesItAndMovesOn()
        {
            Device device = Telefon_s_Diskom();
            Marafon marafon = Otkryt(device, "btn_dial_marafon_Start");
            // The 112 in the title is the page count: 14 tickets of 8 questions.
            Assert.Equal("МАРАФОН 1/112", marafon.SupportActionBar.Title);

            Otvetit(device, Pravilnyi(1, 1));

            // AV is on by default: the page found under viewPagerVopros moves on.
            Assert.Equal(1, Pager(marafon).CurrentItem);
            Assert.Equal("МАРАФОН 2/112", marafon.SupportActionBar.Title);
            // One right answer: the right counter shows 1 and the wrong counter 0.
            Assert.Equal(("1", "0"), Schetchiki(marafon));
            // The saved cell holds the number of the answer tapped.
            Assert.Equal(Pravilnyi(1, 1), Sohranennyi(1, 1));
        }

        [Fact]
        public void MistakesListOnlyWrongAnswersAndRefreshFromMenu()
        {
            Device device = Telefon_s_Diskom();
            Otkryt(device, "btn_dial_marafon_Start");
            // A wrong answer on question 1 and a right one on question 2; Back then returns to the
            // menu.
            Otvetit(device, Nepravilnyi(1, 1));
            Otvetit(device, Pravilnyi(1, 2));
            device.Back();

            Marafon oshibki = Otkryt(device, "ButtonIzbranoe");
            // Only the one wrong answer is listed, so the title shows 1 of 1.
            Assert.Equal("Ваши ошибки 1/1", oshibki.SupportActionBar.Title);
            Assert.Equal(new[] { (1, 1) }, Spisok(oshibki));

            // Mended here, the refreshed list no longer holds it.
            Otvetit(device, Pravilnyi(1, 1));
            // This options item builds a new Marafon instance, which NotSame below confirms, and
            // its list is recomputed from the saved answers.
            device.Menu("cleanrezAllPrawil");
            Marafon obnovlennyi = Assert.IsType<Marafon>(device.TopActivity);
            Assert.NotSame(oshibki, obnovlennyi);
            Assert.Empty(Spisok(obnovlennyi));
        }

        [Fact]
        public void RotationKeepsPageAnswersCountersAndSettings()
        {
            Device device = Telefon_s_Diskom();
            Marafon marafon = Otkryt(device, "btn_dial_marafon_Start");
            // With AV on, the wrong answer moves the pager to index 1 before the rotation.
            Otvetit(device, Nepravilnyi(1, 1));

            device.Rotate();

            Marafon novyi = Assert.IsType<Marafon>(device.TopActivity);
            // Rotation recreates the activity, so the checks below read the restored state of a
            // new instance.
            Assert.NotSame(marafon, novyi);
            Assert.Equal(1, Pager(novyi).CurrentItem);
            Assert.Equal(("0", "1"), Schetchiki(novyi));
            Assert.True(novyi.bSettingAV);
            // The restored answer still blocks a second one; AV still moves on.
            device.Page(1);
            Otvetit(device, Pravilnyi(1, 1));
            // The counters are unchanged, so the second tap was not counted.
            Assert.Equal(("0", "1"), Schetchiki(novyi));
            Assert.Equal(1, Pager(novyi).CurrentItem);
        }

        [Fact]
        public void OfflineShowsNoticeAndRecordsNothing()
        {
            Device device = Telefon_s_Diskom();
            // Going offline before opening means the marathon starts without a connection and
            // shows both the toast and the notice.
            device.Online = false;
            Marafon marafon = Otkryt(device, "btn_dial_marafon_Start");
            Assert.Contains("toast: Нет соединения с интернетом!", device.Events);
            Assert.Contains("Отсутствует связь с интернетом", device.Screen());

            Otvetit(device, Nepravilnyi(1, 1));
            device.Page(1);
            string screen = device.Screen();
            // No tint on any line means the tap was not coloured.
            Assert.DoesNotContain("[tint", screen);
            Assert.Equal(("0", "0"), Schetchiki(marafon));
            // Zero means nothing was written for the question.
            Assert.Equal(0, Sohranennyi(1, 1));

            // Tapping the notice opens the wireless settings.
            device.Click("textView_NoOnline");
            Assert.Contains("Settings: wireless", device.Screen());
        }

        [Theory]
        [InlineData("btn_dial_marafon_Start", 112)]
        [InlineData("btn_dial_marafon_Prodolzit", 111)]
        [InlineData("ButtonIzbranoe", 2)]
        public void ListsFollowSavedAnswers(string knopka, int stranic)
        {
            Device device = Telefon_s_Diskom();
            // Saved before: ticket 1 question 1 wrong, question 2 right, ticket 14 question 8 wrong.
            var massiv = new MassivBiletMarafon();
            // Cells are indexed as category 1, then ticket and question made 0-based: ticket 14
            // question 8 is [1, 13, 7].
            massiv.MassBiletMarafon[1, 0, 0] = Nepravilnyi(1, 1);
            massiv.MassBiletMarafon[1, 0, 1] = Pravilnyi(1, 2);
            massiv.MassBiletMarafon[1, 13, 7] = Nepravilnyi(14, 8);
            SaveLoadOtvet.SaveBinaryFormate(massiv, "OtvetMarafon.dat");

            var spisok = Spisok(Otkryt(device, knopka));

            Assert.Equal(stranic, spisok.Length);
            Assert.Equal((1, 1), spisok[0]);
            Assert.Equal((14, 8), spisok[spisok.Length - 1]);
            Assert.Equal(knopka == "btn_dial_marafon_Start", spisok.Contains((1, 2)));
        }

        [Fact]
        public void FirstAnswerOnlyCountsAndCountersAddUp()
        {
            Device device = Telefon_s_Diskom();
            Marafon marafon = Otkryt(device, "btn_dial_marafon_Start");
            Otvetit(device, Nepravilnyi(1, 1));
            Otvetit(device, Pravilnyi(1, 2));
            // One wrong and one right answer give one of each.
            Assert.Equal(("1", "1"), Schetchiki(marafon));

            // A second tap on question 1 changes neither the counters nor the file nor the colours.
            device.Page(1);
            Otvetit(device, Pravilnyi(1, 1));
            device.Page(1);
            Assert.Equal(("1", "1"), Schetchiki(marafon));
            // The total of answers counted stays at 2 after the repeated tap.
            Assert.Equal(2, marafon.КоличествоВсегоОтветов);
            Assert.Equal(Nepravilnyi(1, 1), Sohranennyi(1, 1));
            string screen = device.Screen();
            // The first wrong answer keeps its pink tint: if the right answer is 1, the line reads
            // btnOtvet2 Button "Ответ 2" [tint LightPink].
            Assert.Contains("btnOtvet" + Nepravilnyi(1, 1) + " Button \"Ответ " + Nepravilnyi(1, 1) + "\" [tint LightPink]", screen);
        }

        [Fact]
        public void MenuNewRestartsCountersAndClearEmptiesResults()
        {
            Device device = Telefon_s_Diskom();
            Marafon marafon = Otkryt(device, "btn_dial_marafon_Start");
            Otvetit(device, Nepravilnyi(1, 1));

            // itemNew opens a fresh Marafon with zeroed counters and all 112 pages, but the saved
            // answer remains in the file.
            device.Menu("itemNew");
            Marafon novyi = Assert.IsType<Marafon>(device.TopActivity);
            Assert.NotSame(marafon, novyi);
            Assert.Equal(("0", "0"), Schetchiki(novyi));
            Assert.Equal(112, Spisok(novyi).Length);
            Assert.Equal(Nepravilnyi(1, 1), Sohranennyi(1, 1));

            // cleanrezMarafon clears the saved answers, so the mistakes list opened next is empty.
            device.Menu("cleanrezMarafon");
            Assert.Equal(0, Sohranennyi(1, 1));
            device.Back();
            Assert.Empty(Spisok(Otkryt(device, "ButtonIzbranoe")));
        }
    }
}
