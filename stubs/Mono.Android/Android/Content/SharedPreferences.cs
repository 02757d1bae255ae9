// Stands in for Android.Content.ISharedPreferences: key-value settings kept in an XML file of the app's data folder.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace Android.Content
{
    /// <summary>
    /// This interface has no GetLong, GetFloat, GetStringSet or GetAll, which Android's
    /// SharedPreferences offers. Long and float entries read from the file can then only be checked
    /// with Contains and are kept when the file is saved.
    /// </summary>
    public interface ISharedPreferences : Android.Runtime.IJavaObject
    {
        bool Contains(string key);
        string GetString(string key, string defValue);
        int GetInt(string key, int defValue);
        bool GetBoolean(string key, bool defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor : Android.Runtime.IJavaObject
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor Remove(string key);
        ISharedPreferencesEditor Clear();
        bool Commit();
        void Apply();
    }

    internal sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        private readonly string file;
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        internal SharedPreferences(string file)
        {
            this.file = file;
            if (File.Exists(file))
            {
                var doc = new XmlDocument();
                doc.Load(file);
                // Elements other than string, int, long, boolean and float are skipped, so a
                // string set that Android writes as a set element is lost on the next save.
                foreach (XmlElement e in doc.DocumentElement.ChildNodes)
                {
                    string name = e.GetAttribute("name");
                    string v = e.GetAttribute("value");
                    switch (e.Name)
                    {
                        case "string": values[name] = e.InnerText; break;
                        case "int": values[name] = int.Parse(v, CultureInfo.InvariantCulture); break;
                        case "long": values[name] = long.Parse(v, CultureInfo.InvariantCulture); break;
                        case "boolean": values[name] = v == "true"; break;
                        case "float": values[name] = float.Parse(v, CultureInfo.InvariantCulture); break;
                    }
                }
            }
        }

        private T Read<T>(string key, T defValue)
        {
            object v;
            if (!values.TryGetValue(key, out v))
            {
                return defValue;
            }
            if (!(v is T))
            {
                throw new Java.Lang.ClassCastException(v.GetType().Name + " cannot be cast to " + typeof(T).Name);
            }
            return (T)v;
        }

        public bool Contains(string key) { return values.ContainsKey(key); }
        public string GetString(string key, string defValue) { return Read(key, defValue); }
        public int GetInt(string key, int defValue) { return Read(key, defValue); }
        public bool GetBoolean(string key, bool defValue) { return Read(key, defValue); }

        public ISharedPreferencesEditor Edit()
        {
            return new Editor(this);
        }

        private void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            var doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", "yes"));
            var map = doc.CreateElement("map");
            doc.AppendChild(map);
            foreach (var p in values)
            {
                XmlElement e;
                if (p.Value is string)
                {
                    e = doc.CreateElement("string");
                    e.InnerText = (string)p.Value;
                }
                else
                {
                    string kind = p.Value is int ? "int" : p.Value is long ? "long" : p.Value is bool ? "boolean" : "float";
                    e = doc.CreateElement(kind);
                    e.SetAttribute("value", p.Value is bool ? ((bool)p.Value ? "true" : "false") : System.Convert.ToString(p.Value, CultureInfo.InvariantCulture));
                }
                e.SetAttribute("name", p.Key);
                map.AppendChild(e);
            }
            doc.Save(file);
        }

        private sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            private readonly SharedPreferences prefs;
            private readonly Dictionary<string, object> changes = new Dictionary<string, object>();
            private bool clear;

            public Editor(SharedPreferences prefs)
            {
                this.prefs = prefs;
            }

            public ISharedPreferencesEditor PutString(string key, string value) { changes[key] = value; return this; }
            public ISharedPreferencesEditor PutInt(string key, int value) { changes[key] = value; return this; }
            public ISharedPreferencesEditor PutBoolean(string key, bool value) { changes[key] = value; return this; }
            public ISharedPreferencesEditor Remove(string key) { changes[key] = null; return this; }
            public ISharedPreferencesEditor Clear() { clear = true; return this; }

            /// <summary>
            /// A failed write throws from Save instead of returning false as Android's commit does.
            /// Otherwise the result is true.
            /// </summary>
            public bool Commit()
            {
                if (clear)
                {
                    prefs.values.Clear();
                }
                foreach (var c in changes)
                {
                    if (c.Value == null)
                    {
                        prefs.values.Remove(c.Key);
                    }
                    else
                    {
                        prefs.values[c.Key] = c.Value;
                    }
                }
                changes.Clear();
                clear = false;
                prefs.Save();
                return true;
            }

            /// <summary>
            /// The file is written at once on the caller's thread, whereas Android's apply updates
            /// memory at once and writes to disk in the background.
            /// </summary>
            public void Apply()
            {
                Commit();
            }
        }
    }
}
