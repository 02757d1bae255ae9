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
    /// Same save and load scheme as SaveLoadOtvet, used for the settings file.
    /// </summary>
    public static class SaveLoadSetting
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
                // Create truncates the file, so no trailing bytes of the old one stay.
                stream = new System.IO.FileStream(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)
                    + "/" + FileName, System.IO.FileMode.Create
                    , System.IO.FileAccess.Write, System.IO.FileShare.None);

                //Сериализуем дерево бинарно в созданный файл
                bFormatter.Serialize(stream, objGraph);

                stream.Flush();
                stream.Close();
            }
            catch (System.IO.FileNotFoundException ex)
            {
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
        /// Returns a valid MassivSetting when the file exists. Anything unreadable, of the wrong
        /// type or without exactly five settings is replaced by a new default. It returns null only
        /// when the file is absent or the outer catch fires.
        /// </summary>
        public static MassivSetting LoadBinaryFormate(string FileName)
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
                    System.IO.Stream stream = null;

                    //Указываем файл для десериализации
                    stream = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None);

                    MassivSetting objgraph = null;

                    try
                    {
                        //Десериализуем дерево из файла
                        objgraph = bFormatter.Deserialize(stream) as MassivSetting;

                        // Exactly five entries are accepted; any other length falls back to
                        // defaults.
                        if ((objgraph != null) && (objgraph.MassSetting.Length == 5))
                        {

                        }
                        else if ((objgraph != null) && (objgraph.MassSetting.Length != 5))
                        {
                            objgraph = new MassivSetting();
                        }
                        else
                        {
                            objgraph = new MassivSetting();
                        }
                    }
                    catch
                    {
                        // Any deserialisation failure becomes defaults, so the outer
                        // SerializationException catch is seldom reached.
                        objgraph = new MassivSetting();
                    }
                    finally
                    {
                        // The finally closes the stream even when deserialisation fails.
                        stream.Flush();
                        stream.Close();
                    }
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
