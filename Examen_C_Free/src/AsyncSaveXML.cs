/*
 * Runs in the background to write an XML file named KategoryFile in the personal folder, holding
 * only a UTF-8 declaration and an empty root element, and then returns 1.
 */
using System.Text;
using Android.OS;
using DLLSerealiz;
using System.Xml;

namespace Examen_C_Free
{
    class AsyncSaveXML : AsyncTask<DLLSerealiz.КатегорияКласс, int, int>
    {
        protected override int RunInBackground(params DLLSerealiz.КатегорияКласс[] @params) //C#
        {
            // The file goes into the app's files folder, as the other saved files do.
            string fileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "/KategoryFile";
            // Creates the file, replacing any earlier one at the same path.
            XmlTextWriter textWritter = new XmlTextWriter(fileName, Encoding.UTF8);
            textWritter.WriteStartDocument();
            textWritter.WriteStartElement("root");

            textWritter.WriteEndElement();
            // Close flushes the writer and releases the file.
            textWritter.Close();


            foreach (Билет t in @params[0].СписокБилетов)
            {

            }
            return 1;
        }

        /// <summary>
        /// Logs the same text as the loading task and does nothing with the result.
        /// </summary>
        protected override void OnPostExecute(int result)  //C#
        {
            Android.Util.Log.Info("ExamenC", "Билеты загруженны!");

            base.OnPostExecute(result);
        }

        protected override void OnProgressUpdate(params int[] values)
        {
            base.OnProgressUpdate(values);
        }

        protected override void OnPreExecute() //C#
        {
            base.OnPreExecute();
        }

        protected override void OnCancelled() //C#
        {
            base.OnCancelled();
        }



    }

}
