using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using DLLSerealiz;
using static Android.Renderscripts.ScriptGroup;

namespace Examen_C_Free
{
    /// <summary>
    /// Saves and loads answer files as BinaryFormatter data in the app's personal folder.
    /// </summary>
    public static class SaveLoadOtvet
    {
        public static void SaveBinaryFormate(Object objGraph, string FileName)
        {
            //Используем форматер по умолчанию
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            
            //Создаем поток для сериализации
            System.IO.Stream stream = null;

            //Указываем, что сериализуем
            //Указываем файл для сериализации
            try
            {
                // Create truncates the file, so no old bytes stay at the end. The finally closes
                // the stream also when Serialize throws.
                stream = new System.IO.FileStream(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "/"
                    + FileName, System.IO.FileMode.Create
                    , System.IO.FileAccess.Write, System.IO.FileShare.None);

                //Сериализуем дерево бинарно в созданный файл
                bFormatter.Serialize(stream, objGraph);

                stream.Flush();
                stream.Close();
            }
            catch (System.IO.FileNotFoundException ex)
            {
                // Only IO errors are caught and logged. A SerializationException from Serialize
                // reaches the caller; Zapisati_User_Otvet swallows it.
                Log.Debug("ExamenC", ex.ToString());
            }
            catch (System.IO.IOException ex)
            {
                Log.Debug("ExamenC", ex.ToString());
            }
            finally
            {
                stream?.Close();
            }
        }

        /// <summary>
        /// Returns null when the file is missing or cannot be deserialised. Other errors, such as a
        /// cast failure or an IO exception, reach the caller.
        /// </summary>
        public static MassivBilet LoadBinaryFormate(string FileName)
        {
            try
            {
                //Используем форматер по умолчанию
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

                string filePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                filePath = filePath + "/" + FileName;

                //Проверяем наличие файла
                if (System.IO.File.Exists(filePath))
                {
                    //Создаем поток для десериализации
                    //Указываем файл для десериализации
                    using System.IO.Stream stream = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None);

                    //Десериализуем дерево из файла
                    MassivBilet objgraph = (MassivBilet)bFormatter.Deserialize(stream);

                    stream.Flush();
                    stream.Close();

                    return objgraph;
                }
            }
            catch (System.Runtime.Serialization.SerializationException e)
            {
                Log.Debug("ExamenC", e.ToString());
                return null;
            }
            return null;
        }
    }
}
