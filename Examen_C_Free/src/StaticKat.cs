/*
 * Holds app-wide state: the licensing public key and the selected КатегорияКласс. Clone returns a
 * deep copy of that category by writing it with BinaryFormatter to memory and reading it back, so
 * callers can change the copy without touching CurrentKategory.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

using Android.App;
using Android.OS;
using Android.Widget;
using Android.Views;


using AndroidX.RecyclerView.Widget;
using AndroidX.Fragment.App;
using AndroidX.ViewPager2.Widget;
using AndroidX.ViewPager.Widget;



using DLLSerealiz;

namespace Examen_C_Free
{
    static class StaticKat
    {
        static public string AppPublicKeyBase64 = "YOUR_PLAY_LICENSING_PUBLIC_KEY";


        public static КатегорияКласс CurrentKategory = null;



        public static object Clone()
        {
            // With no category selected it shows a long toast and returns null, so callers must
            // handle null as well as cast the object result.
            if (CurrentKategory == null)
            {
                Toast.MakeText(Android.App.Application.Context, "Произошла ошибка при клонировании билетов!, Перезапустите программу.", ToastLength.Long).Show();
                return null;
            }

            using (var stream = new MemoryStream())
            {
                var formatter = new BinaryFormatter();
                formatter.Serialize(stream, CurrentKategory);
                // Rewinding is required because Deserialize reads from the current position.
                stream.Position = 0;
                return formatter.Deserialize(stream);
            }
        }

    }
}
