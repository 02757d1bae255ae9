/*
 * Covers training, where a row of lvBileti opens Main_Ekzamen, and the exam, where ButtonEkzanen
 * opens Main_Ekzamen in mode 2. Most checks read the text dump from device.Screen(): one line per
 * view, plus markers such as page position, tints and backgrounds. Questions are answered by
 * jumping with a number button and tapping the right answer or a wrong one. Full-screen ads that
 * appear on a new ticket are closed first. Training results go to Otvet.dat (1 passed, 2 failed, 0
 * untouched), and exam answers go to OtvetMarafon.dat, both under category index 1.
 */
using System.Linq;
using Examen_C_Free;
using Phone;
using Xunit;

namespace ExamenCFree.Tests
{
    /// <summary>
    /// Training (the ticket list and Main_Ekzamen "Обучение") and the exam (Main_Ekzamen "Экзамен"),
    /// with turning the phone and going offline on these screens.
    /// </summary>
    public class TrainingExamTests
    {
        // Category C is slot 1 of Otvet.dat and OtvetMarafon.dat.
        private const int KatC = 1;

        [Fact]
        public void TrainingTicketResultIsSavedOnTheEighthAnswerAndShownInTheList()
        {
            var device = Glavnoe();
            device.Click("ButtonObuchenie");
            // List rows are 0-based, so row 2 is ticket 3.
            Assert.EndsWith("\"Билет № 3\"", Stroka(device, "row 2:"));

            device.ClickItem("lvBileti", 2);
            ZakrytReklamu(device);
            Assert.Contains("== Main_Ekzamen | Билет № 3", device.Screen());
            for (int vopros = 1; vopros <= 7; vopros++)
            {
                Otvetit(device, vopros, true);
            }
            // Nothing is written until the eighth answer; the file does not exist yet, so the load
            // gives null.
            Assert.Null(SaveLoadOtvet.LoadBinaryFormate("Otvet.dat"));
            Otvetit(device, 8, true);
            // Eight right answers store 1 (passed) for ticket 3 at index 2.
            Assert.Equal(1, SaveLoadOtvet.LoadBinaryFormate("Otvet.dat").MassBilet[KatC, 2]);

            device.Back();
            Assert.IsType<Obuchenie_Bileti_Kat>(device.TopActivity);
            Assert.EndsWith("\"Билет № 3 — сдан\"", Stroka(device, "row 2:"));
        }

        [Fact]
        public void TrainingListShowsSevenRightAsPassedAndSixAsFailedInEachTicketsRow()
        {
            var device = Glavnoe();
            OtkrytBilet(device, 0);
            for (int vopros = 1; vopros <= 8; vopros++)
            {
                Otvetit(device, vopros, vopros <= 7);
            }
            device.Back();
            // Back from the question screen lands on the ticket list, so the next row is clicked
            // directly.
            device.ClickItem("lvBileti", 1);
            ZakrytReklamu(device);
            for (int vopros = 1; vopros <= 8; vopros++)
            {
                Otvetit(device, vopros, vopros <= 6);
            }
            device.Back();

            MassivBilet otvet = SaveLoadOtvet.LoadBinaryFormate("Otvet.dat");
            Assert.Equal(new[] { 1, 2, 0 }, new[] { otvet.MassBilet[KatC, 0], otvet.MassBilet[KatC, 1], otvet.MassBilet[KatC, 2] });
            Assert.EndsWith("\"Билет № 1 — сдан\"", Stroka(device, "row 0:"));
            Assert.EndsWith("\"Билет № 2 — не сдан\"", Stroka(device, "row 1:"));
            Assert.EndsWith("\"Билет № 3\"", Stroka(device, "row 2:"));
        }

        [Fact]
        public void TrainingNumberButtonsMenuAvAndAbMoveThroughQuestionsAndTickets()
        {
            var device = Glavnoe();
            OtkrytBilet(device, 0);
            // AV is on by default: an answer moves on to the next question.
            device.Click("btnOtvet1");
            Assert.Contains("[page 2/8]", device.Screen());
            // A number button jumps straight to its question.
            device.Click("toggleButton5");
            Assert.Contains("[page 5/8]", device.Screen());
            // The next-ticket menu item loads ticket 2 on the first page; an ad may show first.
            device.Menu("action_sled_bilet");
            ZakrytReklamu(device);
            Assert.Contains("Main_Ekzamen | Билет № 2", device.Screen());
            Assert.Contains("[page 1/8]", device.Screen());
            // The reused page shows all five answers of ticket 2's first question, where ticket 1's
            // had two, and clears ticket 1's picture, as this question has none.
            Assert.Equal("imageView_Picture ImageView", Stroka(device, "imageView_Picture"));
            // Ticket 2's first question has right answer 5, and that button exists on the reused
            // page.
            Assert.Equal(5, Otvetit(device, 1, true));
            device.Click("toggleButton1");
            // Back on question 1, the answer already given shows green in training.
            Assert.Contains("[tint LightGreen]", Stroka(device, "btnOtvet5"));
            device.Menu("action_pred_bilet");
            ZakrytReklamu(device);
            device.Menu("action_pred_bilet");
            ZakrytReklamu(device);
            Assert.Contains("Main_Ekzamen | Билет № 1", device.Screen());

            // AV off, AB on: the main menu reads them as soon as Setting is left.
            device.Back();
            device.Back();
            device.Drawer();
            device.ClickItem("mLeftDrawer", 0);
            device.Click("cbNo1");
            device.Click("cbNo2");
            device.Back();
            OtkrytBilet(device, 0);
            device.Click("btnOtvet1");
            // With AV off, the answer leaves the page on question 1.
            Assert.Contains("[page 1/8]", device.Screen());
            for (int vopros = 2; vopros <= 8; vopros++)
            {
                Otvetit(device, vopros, true);
            }
            // With AB on, the last answer moves on to ticket 2, which may show an ad; ticket 1's
            // result is still saved as passed.
            ZakrytReklamu(device);
            Assert.Contains("Main_Ekzamen | Билет № 2", device.Screen());
            Assert.Equal(1, SaveLoadOtvet.LoadBinaryFormate("Otvet.dat").MassBilet[KatC, 0]);
        }

        [Fact]
        public void TrainingColoursEachAnswerAtOnceTheExamOnlyAfterTheLast()
        {
            var device = Glavnoe();
            OtkrytBilet(device, 0);
            int nevernyi = Otvetit(device, 1, false);
            int pravilnyi = Pravilnyi(device, 1);
            Otvetit(device, 2, true);
            device.Click("toggleButton1");
            // In training a wrong answer is pink and the right one green at once, and the number
            // buttons turn red or green.
            Assert.Contains("[tint LightPink]", Stroka(device, "btnOtvet" + nevernyi));
            Assert.Contains("[tint LightGreen]", Stroka(device, "btnOtvet" + pravilnyi));
            Assert.Contains("[background toggle_selector_red]", Stroka(device, "toggleButton1"));
            Assert.Contains("[background toggle_selector_green]", Stroka(device, "toggleButton2"));

            device.Back();
            device.Back();
            device.Click("ButtonEkzanen");
            ZakrytReklamu(device);
            nevernyi = Otvetit(device, 1, false);
            pravilnyi = Pravilnyi(device, 1);
            device.Click("toggleButton1");
            // In the exam only the chosen answer is marked, in sky blue, and the right one stays
            // untinted.
            Assert.Contains("[tint LightSkyBlue]", Stroka(device, "btnOtvet" + nevernyi));
            Assert.DoesNotContain("[tint", Stroka(device, "btnOtvet" + pravilnyi));
            Assert.Contains("[background LightSkyBlue]", Stroka(device, "toggleButton1"));
            for (int vopros = 2; vopros <= 8; vopros++)
            {
                Otvetit(device, vopros, true);
            }
            // Accepting the result dialog reveals the same pink and green colours as training.
            device.Dialog(true);
            device.Click("toggleButton1");
            Assert.Contains("[tint LightPink]", Stroka(device, "btnOtvet" + nevernyi));
            Assert.Contains("[tint LightGreen]", Stroka(device, "btnOtvet" + pravilnyi));
            Assert.Contains("[background toggle_selector_red]", Stroka(device, "toggleButton1"));
            Assert.Contains("[background toggle_selector_green]", Stroka(device, "toggleButton2"));
        }

        [Fact]
        public void ExamShowsTheResultAfterEightAnswersRecordsThemAndRestartsFromTheMenu()
        {
            var device = Glavnoe();
            device.Click("ButtonEkzanen");
            ZakrytReklamu(device);
            var ekzamen = Assert.IsType<Main_Ekzamen>(device.TopActivity);
            // Mode 2 is the exam; the ticket number is read from CurrentBilet rather than assumed.
            Assert.Equal(2, ekzamen.ТекущийРежимТестирования);
            int bilet = int.Parse(ekzamen.CurrentBilet.НомерБилета);
            // The trailing line break keeps ticket 1 from matching ticket 14's title.
            Assert.Contains("Main_Ekzamen | Билет № " + bilet + "\n", device.Screen());

            var vybrano = new int[8];
            for (int vopros = 1; vopros <= 8; vopros++)
            {
                Assert.DoesNotContain("Результат экзамена", device.Screen());
                // Only question 3 is answered wrong; the result dialog must not appear before the
                // eighth answer.
                vybrano[vopros - 1] = Otvetit(device, vopros, vopros != 3);
            }
            Assert.Contains("[dialog] Результат экзамена", device.Screen());
            var marafon = SaveLoadMarafon.LoadBinaryFormate("OtvetMarafon.dat");
            // The saved row for the ticket holds the eight tapped numbers in question order.
            Assert.Equal(vybrano, Enumerable.Range(0, 8).Select(v => marafon.MassBiletMarafon[KatC, bilet - 1, v]));
            device.Dialog(true);

            // Repeating the ticket clears every answer and the number buttons' colours.
            device.Menu("action_povtor_bilet");
            ZakrytReklamu(device);
            Assert.Contains("Main_Ekzamen | Билет № " + bilet + "\n", device.Screen());
            Assert.All(ekzamen.CurrentBilet.СписокВопросов, v => Assert.Equal(0, v.ОтвеченныйОтвет));
            Assert.Contains("[background toggle_selector]", Stroka(device, "toggleButton3"));

            device.Menu("action_new_bilet");
            ZakrytReklamu(device);
            Assert.All(ekzamen.CurrentBilet.СписокВопросов, v => Assert.Equal(0, v.ОтвеченныйОтвет));
            int otvet = Otvetit(device, 1, false);
            device.Click("toggleButton1");
            // The new ticket is still in exam mode, since the tapped answer is only marked sky
            // blue.
            Assert.Contains("[tint LightSkyBlue]", Stroka(device, "btnOtvet" + otvet));
        }

        [Theory]
        [InlineData(7, "Поздравляю вы сдали экзамен!")]
        [InlineData(6, "Вы не сдали экзамен!")]
        public void ExamPassesWithSevenRightAnswers(int vernyh, string soobshchenie)
        {
            var device = Glavnoe();
            device.Click("ButtonEkzanen");
            ZakrytReklamu(device);
            for (int vopros = 1; vopros <= 8; vopros++)
            {
                // Question numbers above 8 minus vernyh are answered right: for 7, questions 2 to
                // 8; for 6, questions 3 to 8; seven right answers pass.
                Otvetit(device, vopros, vopros > 8 - vernyh);
            }
            Assert.Contains("[dialog] Результат экзамена\n  " + soobshchenie + "\n", device.Screen());
        }

        [Fact]
        public void RotationKeepsTheExamsTicketAnswersAndSettings()
        {
            var device = Glavnoe();
            device.Click("ButtonEkzanen");
            ZakrytReklamu(device);
            var ekzamen = (Main_Ekzamen)device.TopActivity;
            string bilet = ekzamen.CurrentBilet.НомерБилета;
            int pervyi = Otvetit(device, 1, true);
            int vtoroi = Otvetit(device, 2, false);

            device.Rotate();
            var novyi = Assert.IsType<Main_Ekzamen>(device.TopActivity);
            Assert.NotSame(ekzamen, novyi);
            Assert.Equal(bilet, novyi.CurrentBilet.НомерБилета);
            Assert.Equal(new[] { pervyi, vtoroi, 0 }, novyi.CurrentBilet.СписокВопросов.Take(3).Select(v => v.ОтвеченныйОтвет));
            Assert.True(novyi.bSettingAV);
            Assert.Equal(2, novyi.ТекущийРежимТестирования);
            // With AV on, two answers leave the pager on question 3.
            Assert.Contains("[page 3/8]", device.Screen());
            // Question 2 keeps the exam's sky-blue mark after the rotation.
            Assert.Contains("[background LightSkyBlue]", Stroka(device, "toggleButton2"));

            for (int vopros = 3; vopros <= 8; vopros++)
            {
                Otvetit(device, vopros, true);
            }
            // Question 1 right, question 2 wrong and questions 3 to 8 right make seven, enough to
            // pass.
            Assert.Contains("Поздравляю вы сдали экзамен!", device.Screen());
        }

        [Fact]
        public void OfflineQuestionPagesShowTheNoticeAndAnswersAreNeitherColouredNorRecorded()
        {
            var device = Glavnoe();
            device.Online = false;
            OtkrytBilet(device, 0);
            Assert.Contains("Отсутствует связь с интернетом", Stroka(device, "textView_NoOnline"));

            // The notice opens the wireless settings; back from there, the next page still
            // shows its answers.
            device.Click("textView_NoOnline");
            // The notice starts an activity with the wireless-settings action.
            Assert.Equal("android.settings.WIRELESS_SETTINGS", device.TopActivity.Intent.Action);
            device.Back();
            var ekzamen = Assert.IsType<Main_Ekzamen>(device.TopActivity);
            device.Click("toggleButton2");
            // The page for question 2 still shows its first answer's text after coming back.
            Assert.EndsWith("\"" + ekzamen.CurrentBilet.СписокВопросов[1].ВариантОтвета1 + "\"", Stroka(device, "btnOtvet1"));

            for (int vopros = 1; vopros <= 8; vopros++)
            {
                // Every question but the first is answered right; offline, neither colours nor
                // files may follow.
                Otvetit(device, vopros, vopros != 1);
            }
            device.Click("toggleButton1");
            Assert.DoesNotContain("[tint", device.Screen());
            Assert.DoesNotContain("[background", device.Screen());
            Assert.Null(SaveLoadOtvet.LoadBinaryFormate("Otvet.dat"));
            Assert.Null(SaveLoadMarafon.LoadBinaryFormate("OtvetMarafon.dat"));

            device.Back();
            device.Back();
            device.Events.Clear();
            device.Click("ButtonEkzanen");
            // Offline, the exam button shows the no-connection toast.
            Assert.Contains("toast: Нет соединения с интернетом!", device.Events);
        }

        [Fact]
        public void AQuestionWhosePictureIsMissingShowsNoPicture()
        {
            var device = Glavnoe();
            // Ticket 2's first question names a picture that the assets lack (CC/99.png).
            var vopros = StaticKat.CurrentKategory.СписокБилетов[1].СписокВопросов[0];
            // The private field is set through reflection to a picture name that has no asset.
            typeof(DLLSerealiz.Вопросы).GetField("ИмяКартинкиv", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .SetValue(vopros, "99");
            OtkrytBilet(device, 1);
            // The view's line carries no markers, so no picture is shown.
            Assert.Equal("imageView_Picture ImageView", Stroka(device, "imageView_Picture"));
            // The page still works: its answer 5 can be tapped.
            Assert.Equal(5, Otvetit(device, 1, true));
        }

        /// <summary>
        /// A fresh phone on its main menu, with the storage permission granted.
        /// </summary>
        private static Device Glavnoe()
        {
            var device = Telefon.Novyi();
            Telefon.RazreshitDisk(device);
            return device;
        }

        /// <summary>
        /// The row is 0-based, and any ad the ticket shows is closed.
        /// </summary>
        private static void OtkrytBilet(Device device, int stroka)
        {
            device.Click("ButtonObuchenie");
            device.ClickItem("lvBileti", stroka);
            ZakrytReklamu(device);
        }

        /// <summary>
        /// Closes the full-screen ads that a new ticket may show.
        /// </summary>
        private static void ZakrytReklamu(Device device)
        {
            // Back is pressed while the top overlay is an ad (its type is in Android.Gms.Ads); the
            // loop stops at a dialog or any other overlay.
            while (device.Overlays.Count > 0 && device.Overlays.Last().GetType().Namespace.StartsWith("Android.Gms.Ads"))
            {
                device.Back();
            }
        }

        private static int Pravilnyi(Device device, int vopros)
        {
            // The question number is 1-based.
            return ((Main_Ekzamen)device.TopActivity).CurrentBilet.СписокВопросов[vopros - 1].ПравильныйОтвет;
        }

        /// <summary>
        /// Jumps to the question with its number button and taps the right answer or a wrong one;
        /// gives the number of the answer tapped.
        /// </summary>
        private static int Otvetit(Device device, int vopros, bool verno)
        {
            device.Click("toggleButton" + vopros);
            int pravilnyi = Pravilnyi(device, vopros);
            // A wrong tap uses 2 when the right answer is 1, otherwise 1.
            int knopka = verno ? pravilnyi : (pravilnyi == 1 ? 2 : 1);
            device.Click("btnOtvet" + knopka);
            return knopka;
        }

        /// <summary>
        /// The screen's line of a view (or of a list row, "row N:").
        /// </summary>
        private static string Stroka(Device device, string id)
        {
            // The trailing space stops one id from matching a longer one that begins with it;
            // First throws when no line matches.
            return device.Screen().Split('\n').Select(l => l.Trim()).First(l => l.StartsWith(id + " "));
        }
    }
}
