/*
 * Checks the tickets the app loads at start: 14 tickets numbered "1" to "14" as strings, each with
 * 8 questions. Every question carries its ticket's number, a non-empty text and a right answer
 * from 1 to 5. It then shows that StaticKat.Clone copies a given answer into the clone, and that
 * later changes to the clone leave the original alone.
 */
using System.Linq;
using DLLSerealiz;
using Examen_C_Free;
using Phone;
using Xunit;

namespace ExamenCFree.Tests
{
    public class TicketDataTests
    {
        [Fact]
        public void TicketsReadBackAndCloneCarriesAnswersIndependently()
        {
            Device device = Telefon.Novyi();
            КатегорияКласс kategoriya = StaticKat.CurrentKategory;
            // НомерБилета is a string, so the expected numbers are turned into strings.
            Assert.Equal(Enumerable.Range(1, 14).Select(n => n.ToString()), kategoriya.СписокБилетов.Select(b => b.НомерБилета));
            foreach (Билет bilet in kategoriya.СписокБилетов)
            {
                Assert.Equal(8, bilet.СписокВопросов.Count);
                Assert.All(bilet.СписокВопросов, v =>
                {
                    Assert.Equal(bilet.НомерБилета, v.НомерБилета);
                    Assert.False(string.IsNullOrEmpty(v.Вопрос));
                    Assert.InRange(v.ПравильныйОтвет, 1, 5);
                });
            }

            // A given answer travels with its question into the copy; the copy is its own.
            Вопросы vopros = kategoriya.СписокБилетов[2].СписокВопросов[4];
            vopros.ОтвеченныйОтвет = 3;
            var kopiya = (КатегорияКласс)StaticKat.Clone();
            Вопросы vKopii = kopiya.СписокБилетов[2].СписокВопросов[4];
            Assert.Equal(3, vKopii.ОтвеченныйОтвет);
            Assert.Equal(vopros.Вопрос, vKopii.Вопрос);
            vKopii.ОтвеченныйОтвет = 1;
            kopiya.СписокБилетов.RemoveAt(0);
            Assert.Equal(3, vopros.ОтвеченныйОтвет);
            Assert.Equal(14, kategoriya.СписокБилетов.Count);
        }
    }
}
