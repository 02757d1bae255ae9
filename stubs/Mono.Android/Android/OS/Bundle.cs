// Stands in for Android.OS.Bundle: a map of keys to typed values.
using System.Collections.Generic;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        private readonly Dictionary<string, object> map = new Dictionary<string, object>();

        public Bundle()
        {
        }

        public Bundle(Bundle b)
        {
            if (b != null)
            {
                foreach (var p in b.map)
                {
                    map[p.Key] = p.Value;
                }
            }
        }

        public bool ContainsKey(string key)
        {
            return map.ContainsKey(key);
        }

        public bool IsEmpty
        {
            get { return map.Count == 0; }
        }

        public int Size()
        {
            return map.Count;
        }

        public Java.Lang.Object Get(string key)
        {
            object v;
            if (!map.TryGetValue(key, out v) || v == null)
            {
                return null;
            }
            // A stored value that isn't a Java.Lang.Object comes back as a Java.Lang.String of its
            // text, so an int gives a string here, where Android gives a Java.Lang.Integer.
            return v as Java.Lang.Object ?? new Java.Lang.String(v.ToString());
        }

        internal object GetRaw(string key)
        {
            object v;
            return map.TryGetValue(key, out v) ? v : null;
        }

        internal void PutRaw(string key, object value)
        {
            map[key] = value;
        }

        public void Remove(string key)
        {
            map.Remove(key);
        }

        public void Clear()
        {
            map.Clear();
        }

        private T Read<T>(string key, T defaultValue)
        {
            object v;
            if (map.TryGetValue(key, out v) && v is T)
            {
                return (T)v;
            }
            return defaultValue;
        }

        public void PutString(string key, string value) { map[key] = value; }
        public string GetString(string key) { return Read<string>(key, null); }
        public string GetString(string key, string defaultValue) { return Read(key, defaultValue); }
        public void PutInt(string key, int value) { map[key] = value; }
        public int GetInt(string key) { return Read(key, 0); }
        public int GetInt(string key, int defaultValue) { return Read(key, defaultValue); }
        public void PutLong(string key, long value) { map[key] = value; }
        public void PutDouble(string key, double value) { map[key] = value; }
        public void PutFloat(string key, float value) { map[key] = value; }
        public void PutBoolean(string key, bool value) { map[key] = value; }
        public bool GetBoolean(string key) { return Read(key, false); }
        public bool GetBoolean(string key, bool defaultValue) { return Read(key, defaultValue); }
        public void PutStringArray(string key, string[] value) { map[key] = value == null ? null : (string[])value.Clone(); }
        public string[] GetStringArray(string key) { var a = Read<string[]>(key, null); return a == null ? null : (string[])a.Clone(); }
        public void PutBundle(string key, Bundle value) { map[key] = value; }
        public Bundle GetBundle(string key) { return Read<Bundle>(key, null); }

        public override string ToString()
        {
            var parts = new List<string>();
            foreach (var p in map)
            {
                parts.Add(p.Key + "=" + Show(p.Value));
            }
            return "Bundle[{" + string.Join(", ", parts) + "}]";
        }

        private static string Show(object v)
        {
            if (v == null) return "null";
            // Arrays list their items here; Android's Bundle.toString shows an array only as its
            // type and hash.
            if (v is System.Array)
            {
                var items = new List<string>();
                foreach (var o in (System.Array)v) items.Add(Show(o));
                return "[" + string.Join(", ", items) + "]";
            }
            return v.ToString();
        }
    }
}
