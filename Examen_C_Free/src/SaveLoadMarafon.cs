using System;
using Android.Util;

namespace Examen_C_Free
{
    /// <summary>
    /// Загрузка ответов марафона по схеме SaveLoadOtvet; сохраняет SaveLoadOtvet.SaveBinaryFormate.
    /// </summary>
    public static class SaveLoadMarafon
    {
        /// <summary>
        /// Returns null when the file is missing or cannot be deserialised.
        /// </summary>
        public static MassivBiletMarafon LoadBinaryFormate(string FileName)
        {
            try
            {
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

                string filePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "/" + FileName;

                //Проверяем наличие файла
                if (System.IO.File.Exists(filePath))
                {
                    using (System.IO.Stream stream = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None))
                    {
                        //Десериализуем дерево из файла
                        return (MassivBiletMarafon)bFormatter.Deserialize(stream);
                    }
                }
            }
            catch (System.Runtime.Serialization.SerializationException e)
            {
                Log.Debug("ExamenC", e.ToString());
            }
            return null;
        }
    }
}
