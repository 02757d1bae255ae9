// Stands in for Android.Content.Res.Resources: the app's resources under Resources/, found by id through the app's Resource class.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        private readonly Phone.Device device;
        private Dictionary<string, string> strings;
        private Dictionary<string, string[]> arrays;

        internal Resources(Phone.Device device)
        {
            this.device = device;
        }

        public class NotFoundException : Java.Lang.RuntimeException
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }

        public class Theme : Java.Lang.Object
        {
        }

        internal string Folder
        {
            get { return Path.Combine(device.AppFolder, "Resources"); }
        }

        // "kind/name" of an id, or NotFoundException.
        private string Name(int id)
        {
            string n = device.ResourceName(id);
            if (n == null)
            {
                throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
            }
            return n;
        }

        public string GetResourceName(int resid)
        {
            return device.PackageName + ":" + Name(resid);
        }

        public string GetResourceEntryName(int resid)
        {
            string n = Name(resid);
            return n.Substring(n.IndexOf('/') + 1);
        }

        public string GetResourceTypeName(int resid)
        {
            string n = Name(resid);
            return n.Substring(0, n.IndexOf('/'));
        }

        /// <summary>
        /// Only the plain values folder is read, with files in name order, so a later file
        /// overrides a duplicate name. Android also picks qualified folders such as values-land by
        /// the current configuration.
        /// </summary>
        private void ReadValues()
        {
            if (strings != null)
            {
                return;
            }
            strings = new Dictionary<string, string>();
            arrays = new Dictionary<string, string[]>();
            string dir = Path.Combine(Folder, "values");
            if (!Directory.Exists(dir))
            {
                return;
            }
            foreach (var file in Directory.GetFiles(dir, "*.xml").OrderBy(f => f))
            {
                var doc = new XmlDocument();
                doc.Load(file);
                foreach (XmlNode n in doc.DocumentElement.ChildNodes)
                {
                    var e = n as XmlElement;
                    if (e == null)
                    {
                        continue;
                    }
                    string name = e.GetAttribute("name");
                    if (e.Name == "string")
                    {
                        strings[name] = Unescape(e.InnerText);
                    }
                    else if (e.Name == "string-array" || e.Name == "array")
                    {
                        arrays[name] = e.ChildNodes.OfType<XmlElement>().Where(i => i.Name == "item").Select(i => Unescape(i.InnerText)).ToArray();
                    }
                }
            }
        }

        private static string Unescape(string s)
        {
            s = s.Trim();
            if (s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"')
            {
                s = s.Substring(1, s.Length - 2);
            }
            return s.Replace("\\n", "\n").Replace("\\'", "'").Replace("\\\"", "\"");
        }

        // A value reference of a layout or menu attribute: "@string/x" is looked up, plain text stays.
        internal string Text(string value)
        {
            if (value != null && value.StartsWith("@string/"))
            {
                return String(value.Substring(8));
            }
            return value;
        }

        private string String(string name)
        {
            ReadValues();
            string s;
            if (!strings.TryGetValue(name, out s))
            {
                throw new NotFoundException("String resource " + name);
            }
            if (s.StartsWith("@string/"))
            {
                return String(s.Substring(8));
            }
            return s;
        }

        public string GetString(int id)
        {
            string n = Name(id);
            if (!n.StartsWith("string/"))
            {
                throw new NotFoundException("Resource ID #0x" + id.ToString("x") + " is not a string");
            }
            return String(n.Substring(7));
        }

        public string GetString(int id, params Java.Lang.Object[] formatArgs)
        {
            // Every %s and %d becomes {0}, so all placeholders take the first argument, and
            // positional forms such as %1$s stay as text. For example, "%d of %d" with 3 and 14
            // gives "3 of 3", whereas Android's Java-style formatting gives "3 of 14".
            return string.Format(GetString(id).Replace("%s", "{0}").Replace("%d", "{0}"), formatArgs);
        }

        public string[] GetStringArray(int id)
        {
            string n = Name(id);
            ReadValues();
            string[] a;
            if (!n.StartsWith("array/") || !arrays.TryGetValue(n.Substring(6), out a))
            {
                throw new NotFoundException("Array resource ID #0x" + id.ToString("x"));
            }
            return a.Select(x => Text(x)).ToArray();
        }

        // The file of a drawable, raw, layout, menu or anim resource, or NotFoundException.
        internal string File(int id)
        {
            string n = Name(id);
            string kind = n.Substring(0, n.IndexOf('/'));
            string name = n.Substring(n.IndexOf('/') + 1);
            // Only the unqualified folder named by the kind is searched, and the first file whose
            // name matches wins. Android would also choose among qualified folders such as
            // drawable-hdpi or layout-land.
            string dir = Path.Combine(Folder, kind);
            if (Directory.Exists(dir))
            {
                foreach (var f in Directory.GetFiles(dir))
                {
                    if (Path.GetFileNameWithoutExtension(f) == name)
                    {
                        return f;
                    }
                }
            }
            throw new NotFoundException("Resource ID #0x" + id.ToString("x") + " (" + n + ") has no file");
        }

        public Android.Graphics.Drawables.Drawable GetDrawable(int id)
        {
            File(id);
            return new Android.Graphics.Drawables.Drawable(GetResourceEntryName(id));
        }

        public Android.Graphics.Drawables.Drawable GetDrawable(int id, Theme theme)
        {
            return GetDrawable(id);
        }

        public Configuration Configuration
        {
            get { return device.Configuration; }
        }

        public Android.Util.DisplayMetrics DisplayMetrics
        {
            get
            {
                var m = new Android.Util.DisplayMetrics();
                device.FillMetrics(m);
                return m;
            }
        }
    }

    public class Configuration : Java.Lang.Object
    {
        public Orientation Orientation { get; set; }
    }

    public enum Orientation
    {
        Portrait = 1,
        Landscape = 2
    }
}
