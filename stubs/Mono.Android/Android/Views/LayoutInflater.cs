// Stands in for Android.Views.LayoutInflater: builds views from the app's Resources/layout/NAME.xml, one stand-in view per element.
using System;
using System.Globalization;
using System.Linq;
using System.Xml;
using Android.Content;

namespace Android.Views
{
    public class LayoutInflater : Java.Lang.Object
    {
        private const string Ns = "http://schemas.android.com/apk/res/android";
        private readonly Context context;

        internal LayoutInflater(Context context)
        {
            this.context = context;
        }

        public static LayoutInflater From(Context context)
        {
            return new LayoutInflater(context);
        }

        public Context Context
        {
            get { return context; }
        }

        public View Inflate(int resource, ViewGroup root)
        {
            return Inflate(resource, root, root != null);
        }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var res = context.Resources;
            if (res.GetResourceTypeName(resource) != "layout")
            {
                throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + resource.ToString("x") + " is not a layout");
            }
            var doc = new XmlDocument();
            doc.Load(res.File(resource));
            View view = Build(doc.DocumentElement);
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        private View Build(XmlElement e)
        {
            if (e.Name == "include")
            {
                string layout = e.GetAttribute("layout");
                int layoutId = Phone.Device.Current.ResourceId("layout", layout.Substring(layout.IndexOf('/') + 1));
                var doc = new XmlDocument();
                doc.Load(context.Resources.File(layoutId));
                var included = Build(doc.DocumentElement);
                // Only the include's id overrides the included root here; Android also applies the
                // include's visibility and layout_ attributes.
                string incId = e.GetAttribute("id", Ns);
                if (incId != "")
                {
                    included.Id = IdOf(incId);
                }
                return included;
            }
            // A merge root isn't handled and fails in TypeOf here, whereas Android inflates its
            // children straight into the root.
            Type type = TypeOf(e.Name);
            var view = (View)Activator.CreateInstance(type, context);
            var n = view.Peer;
            string id = e.GetAttribute("id", Ns);
            if (id != "")
            {
                n.Id = IdOf(id);
            }
            string text = e.GetAttribute("text", Ns);
            if (text != "")
            {
                n.Text = context.Resources.Text(text);
            }
            switch (e.GetAttribute("visibility", Ns))
            {
                case "invisible": n.Visibility = ViewStates.Invisible; break;
                case "gone": n.Visibility = ViewStates.Gone; break;
            }
            if (e.GetAttribute("checked", Ns) == "true")
            {
                n.Checked = true;
            }
            if (e.GetAttribute("enabled", Ns) == "false")
            {
                n.Enabled = false;
            }
            string src = e.GetAttribute("src", Ns);
            if (src != "")
            {
                n.Image = src.Substring(src.IndexOf('/') + 1);
            }
            string background = e.GetAttribute("background", Ns);
            if (background != "")
            {
                n.Background = background.StartsWith("@") ? background.Substring(background.IndexOf('/') + 1) : background;
            }
            // layout_width and layout_height are applied to the root element too, even when no
            // root is given; Android ignores a root element's layout_ attributes when root is
            // null.
            int width = Size(e.GetAttribute("layout_width", Ns));
            int height = Size(e.GetAttribute("layout_height", Ns));
            string weight = e.GetAttribute("layout_weight", Ns);
            if (weight != "")
            {
                n.Params = new Android.Widget.LinearLayout.LayoutParams(width, height, float.Parse(weight, CultureInfo.InvariantCulture));
            }
            else
            {
                n.Params = new ViewGroup.LayoutParams(width, height);
            }
            string gravity = e.GetAttribute("layout_gravity", Ns);
            if (gravity != "")
            {
                n.Bag["layout_gravity"] = gravity;
            }
            view.ReadAttributes(e);
            var group = view as ViewGroup;
            foreach (var child in e.ChildNodes.OfType<XmlElement>())
            {
                if (group == null)
                {
                    throw new InvalidOperationException("<" + e.Name + "> cannot hold child views");
                }
                group.AddView(Build(child));
            }
            return view;
        }

        internal static string Attr(XmlElement e, string name)
        {
            return e.GetAttribute(name, Ns);
        }

        private static int IdOf(string id)
        {
            string name = id.Substring(id.IndexOf('/') + 1);
            return Phone.Device.Current.ResourceId("id", name);
        }

        private static int Size(string s)
        {
            if (s == "match_parent" || s == "fill_parent") return ViewGroup.LayoutParams.MatchParent;
            if (s == "wrap_content" || s == "") return ViewGroup.LayoutParams.WrapContent;
            string digits = new string(s.TakeWhile(c => char.IsDigit(c) || c == '.').ToArray());
            // The unit is dropped, so "16dp" and "16sp" both give 16, where Android scales them by
            // the screen density.
            return digits == "" ? 0 : (int)float.Parse(digits, CultureInfo.InvariantCulture);
        }

        // The stand-in type of a layout tag: a plain tag is an Android.Widget or Android.Views type,
        // a dotted tag the type whose full name matches it.
        private static Type TypeOf(string tag)
        {
            var stub = typeof(View).Assembly;
            Type t;
            if (!tag.Contains("."))
            {
                t = stub.GetType("Android.Widget." + tag) ?? stub.GetType("Android.Views." + tag);
            }
            else
            {
                string name = tag;
                if (name.StartsWith("androidx.")) name = "AndroidX." + name.Substring(9);
                else if (name.StartsWith("com.google.android.gms.")) name = "Android.Gms." + name.Substring(23);
                else if (name.StartsWith("android.")) name = "Android." + name.Substring(8);
                t = stub.GetTypes().Concat(Phone.Device.Current.App.GetTypes())
                    .FirstOrDefault(x => string.Equals(x.FullName, name, StringComparison.OrdinalIgnoreCase) || string.Equals(x.FullName, tag, StringComparison.OrdinalIgnoreCase));
            }
            if (t == null || !typeof(View).IsAssignableFrom(t))
            {
                // Android reports this as an InflateException; this stub throws
                // InvalidOperationException.
                throw new InvalidOperationException("Binary XML: Error inflating class " + tag);
            }
            return t;
        }
    }
}
