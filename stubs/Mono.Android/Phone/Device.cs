// The phone (no Android type): installs the app into a data folder, runs its activities' lifecycle and performs a person's actions.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Phone
{
    public partial class Device
    {
        private static Device current;

        private readonly Queue<Action> posted = new Queue<Action>();
        private readonly List<string> events = new List<string>();
        private readonly List<Overlay> overlays = new List<Overlay>();
        private readonly List<Activity> stack = new List<Activity>();
        private readonly Dictionary<Type, Service> services = new Dictionary<Type, Service>();
        private readonly Dictionary<string, Android.Content.ISharedPreferences> prefs = new Dictionary<string, Android.Content.ISharedPreferences>();
        private readonly Dictionary<int, string> idNames = new Dictionary<int, string>();
        private readonly Dictionary<string, int> namedIds = new Dictionary<string, int>();
        private readonly List<Notice> notifications = new List<Notice>();
        private Application appContext;

        public Device(Assembly app, string dataFolder)
        {
            App = app;
            AppFolder = Path.GetDirectoryName(app.Location);
            DataFolder = Path.GetFullPath(dataFolder);
            Online = true;
            Directory.CreateDirectory(DataFolder);
            Environment.SetEnvironmentVariable("HOME", DataFolder);
            Directory.CreateDirectory(Path.Combine(DataFolder, "Documents"));
            PackageName = ReadPackageName();
            ReadResourceIds();
            current = this;
            AppResources = new Android.Content.Res.Resources(this);
            AppAssets = new Android.Content.Res.AssetManager(Path.Combine(AppFolder, "Assets"));
            Resolver = new ContentResolver();
            appContext = new Application();
            LoadGrants();
        }

        public static Device Current
        {
            get
            {
                if (current == null)
                {
                    throw new InvalidOperationException("No device runs the app.");
                }
                return current;
            }
        }

        public Assembly App { get; private set; }
        public string AppFolder { get; private set; }
        public string DataFolder { get; private set; }
        public string PackageName { get; private set; }
        public bool Online { get; set; }

        internal Android.Content.Res.Resources AppResources { get; private set; }
        internal Android.Content.Res.AssetManager AppAssets { get; private set; }
        internal ContentResolver Resolver { get; private set; }

        internal Context AppContext
        {
            get { return appContext; }
        }

        // The activities from the bottom of the back stack to the top.
        public IReadOnlyList<Activity> Activities
        {
            get { return stack.ToArray(); }
        }

        public Activity TopActivity
        {
            get { return stack.Count == 0 ? null : stack[stack.Count - 1]; }
        }

        public IReadOnlyList<Overlay> Overlays
        {
            get { return overlays.ToArray(); }
        }

        // The lines of what happened, kept for tests (Screen shows each once).
        public List<string> Events { get; } = new List<string>();

        // ---- the queue of what runs after the current callback ----

        public void Post(Action action)
        {
            posted.Enqueue(action);
        }

        /// <summary>
        /// Posted work runs only here, after each action of a person, while on a phone the main
        /// thread's looper runs it whenever the thread is free.
        /// </summary>
        public void RunPosted()
        {
            int guard = 0;
            while (true)
            {
                while (posted.Count > 0)
                {
                    if (++guard > 100000)
                    {
                        throw new InvalidOperationException("The app keeps posting work: endless loop.");
                    }
                    posted.Dequeue()();
                }
                if (!LayoutPass())
                {
                    break;
                }
            }
        }

        // A layout pass over the resumed screen: views that build content at layout (a pager's pages) do it now.
        private bool LayoutPass()
        {
            var top = TopActivity;
            if (top == null || top.stage != Activity.Stage.Resumed || top.decor == null)
            {
                return false;
            }
            bool any = false;
            foreach (var n in top.decor.Walk().ToList())
            {
                var l = View.Wrap(n) as ILayoutPass;
                if (l != null && l.Layout())
                {
                    any = true;
                }
            }
            return any || posted.Count > 0;
        }

        public void Event(string line)
        {
            events.Add(line);
            Events.Add(line);
        }

        public void ShowOverlay(Overlay overlay)
        {
            overlays.Remove(overlay);
            overlays.Add(overlay);
        }

        public void CloseOverlay(Overlay overlay)
        {
            overlays.Remove(overlay);
        }

        internal Overlay TopOverlay
        {
            get { return overlays.Count == 0 ? null : overlays[overlays.Count - 1]; }
        }

        // ---- resources ----

        private string ReadPackageName()
        {
            string manifest = Path.Combine(AppFolder, "Properties", "AndroidManifest.xml");
            if (File.Exists(manifest))
            {
                var doc = new System.Xml.XmlDocument();
                doc.Load(manifest);
                string p = doc.DocumentElement.GetAttribute("package");
                if (!string.IsNullOrEmpty(p))
                {
                    return p;
                }
            }
            return App.GetName().Name.ToLowerInvariant();
        }

        private void ReadResourceIds()
        {
            var resource = App.GetTypes().FirstOrDefault(t => t.Name == "Resource" && !t.IsNested);
            if (resource == null)
            {
                return;
            }
            foreach (var kind in resource.GetNestedTypes())
            {
                string k = KindName(kind.Name);
                foreach (var f in kind.GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    if (f.FieldType != typeof(int))
                    {
                        continue;
                    }
                    int v = (int)f.GetValue(null);
                    namedIds[k + "/" + f.Name] = v;
                    if (k != "styleable" && !idNames.ContainsKey(v))
                    {
                        idNames[v] = k + "/" + f.Name;
                    }
                }
            }
        }

        private static string KindName(string nested)
        {
            switch (nested)
            {
                case "Animation": return "anim";
                default: return nested.ToLowerInvariant();
            }
        }

        // "kind/name" of a resource id, or null.
        internal string ResourceName(int id)
        {
            string n;
            return idNames.TryGetValue(id, out n) ? n : null;
        }

        internal int ResourceId(string kind, string name)
        {
            int v;
            return namedIds.TryGetValue(kind + "/" + name, out v) ? v : 0;
        }

        // The id name of a view id (as the screen shows it).
        public string IdName(int id)
        {
            if (id == Android.Resource.Id.Home)
            {
                return "home";
            }
            string n = ResourceName(id);
            if (n == null)
            {
                return "#" + id;
            }
            return n.Substring(n.IndexOf('/') + 1);
        }

        private int ViewId(string idName)
        {
            int v = ResourceId("id", idName);
            if (v == 0)
            {
                throw new ArgumentException("no id named " + idName);
            }
            return v;
        }

        // ---- system services ----

        private Android.Net.ConnectivityManager connectivity;
        private Android.App.NotificationManager notificationManager;
        private Android.Locations.LocationManager locationManager;

        internal Java.Lang.Object SystemService(string name, Context context)
        {
            switch (name)
            {
                case Context.ConnectivityService:
                    return connectivity ?? (connectivity = new Android.Net.ConnectivityManager());
                case Context.NotificationService:
                    return notificationManager ?? (notificationManager = new Android.App.NotificationManager());
                case Context.LocationService:
                    return locationManager ?? (locationManager = new Android.Locations.LocationManager());
                default:
                    // Only the connectivity, notification and location services exist here, each
                    // made once; any other name gives null, while Android's GetSystemService also
                    // serves names such as the alarm, audio or clipboard service.
                    return null;
            }
        }

        internal IWindowManager WindowManagerOf(Activity activity)
        {
            return new WindowManagerImpl();
        }

        // ---- the screen's size and the phone's serial ----

        internal Android.Content.Res.Configuration Configuration { get; } = new Android.Content.Res.Configuration { Orientation = Android.Content.Res.Orientation.Portrait };

        internal void FillMetrics(Android.Util.DisplayMetrics m)
        {
            // Only the pixel size is set here: a fixed 1080 by 1920, swapped in landscape, while
            // Android fills these from the real display along with its density.
            bool portrait = Configuration.Orientation != Android.Content.Res.Orientation.Landscape;
            m.WidthPixels = portrait ? 1080 : 1920;
            m.HeightPixels = portrait ? 1920 : 1080;
        }

        // A serial made from the data folder, so each installed phone has its own.
        internal string Serial
        {
            get
            {
                uint h = 2166136261;
                foreach (char c in DataFolder)
                {
                    h = (h ^ c) * 16777619;
                }
                return h.ToString("x8");
            }
        }

        // ---- preferences ----

        internal Android.Content.ISharedPreferences Preferences(string name)
        {
            Android.Content.ISharedPreferences p;
            if (!prefs.TryGetValue(name, out p))
            {
                p = new Android.Content.SharedPreferences(Path.Combine(DataFolder, "shared_prefs", name + ".xml"));
                prefs[name] = p;
            }
            return p;
        }

        // ---- permissions ----

        private static readonly string[] dangerous =
        {
            "android.permission.READ_EXTERNAL_STORAGE",
            "android.permission.WRITE_EXTERNAL_STORAGE",
            "android.permission.ACCESS_FINE_LOCATION",
            "android.permission.ACCESS_COARSE_LOCATION"
        };

        private readonly HashSet<string> granted = new HashSet<string>();
        private readonly HashSet<string> denied = new HashSet<string>();

        private string GrantsFile
        {
            get { return Path.Combine(DataFolder, "permissions.txt"); }
        }

        private void LoadGrants()
        {
            if (File.Exists(GrantsFile))
            {
                foreach (var line in File.ReadAllLines(GrantsFile))
                {
                    if (line.StartsWith("+")) granted.Add(line.Substring(1));
                    if (line.StartsWith("-")) denied.Add(line.Substring(1));
                }
            }
        }

        private void SaveGrants()
        {
            File.WriteAllLines(GrantsFile, granted.Select(g => "+" + g).Concat(denied.Select(d => "-" + d)));
        }

        internal bool IsGranted(string permission)
        {
            // Only these four permissions need a grant here, and any other counts as granted even
            // if the manifest does not declare it, while Android asks for every dangerous
            // permission, such as the camera, and denies any that the manifest leaves out.
            return !dangerous.Contains(permission) || granted.Contains(permission);
        }

        internal bool WasDenied(string permission)
        {
            return denied.Contains(permission) && !granted.Contains(permission);
        }

        internal void RequestPermissions(Activity activity, string[] permissions, int requestCode)
        {
            var ask = permissions.Where(p => !IsGranted(p)).ToArray();
            if (ask.Length == 0)
            {
                Post(() => DeliverPermissions(activity, permissions, requestCode));
                return;
            }
            // The system's dialog is an activity of its own: the app's screen pauses under it.
            Post(() =>
            {
                if (activity.stage == Activity.Stage.Resumed)
                {
                    activity.PerformPause();
                }
                ShowOverlay(new PermissionDialog(this, activity, permissions, ask, requestCode));
            });
        }

        internal void DeliverPermissions(Activity activity, string[] permissions, int requestCode)
        {
            var results = permissions.Select(p => IsGranted(p) ? Android.Content.PM.Permission.Granted : Android.Content.PM.Permission.Denied).ToArray();
            activity.OnRequestPermissionsResult(requestCode, permissions, results);
        }

        private sealed class PermissionDialog : Overlay
        {
            private readonly Device device;
            private readonly Activity activity;
            private readonly string[] permissions;
            private readonly string[] ask;
            private readonly int requestCode;

            public PermissionDialog(Device device, Activity activity, string[] permissions, string[] ask, int requestCode)
            {
                this.device = device;
                this.activity = activity;
                this.permissions = permissions;
                this.ask = ask;
                this.requestCode = requestCode;
            }

            public override string Text
            {
                get
                {
                    return "[system dialog] Allow the app to: " + string.Join(", ", ask.Select(a => a.Substring(a.LastIndexOf('.') + 1))) + "?\n  [yes] Allow   [no] Deny";
                }
            }

            public override bool Back()
            {
                Answer(false);
                return true;
            }

            public override bool Click(string id)
            {
                if (id == "yes" || id == "no")
                {
                    Answer(id == "yes");
                    return true;
                }
                return false;
            }

            private void Answer(bool allow)
            {
                device.CloseOverlay(this);
                foreach (var p in ask)
                {
                    if (allow)
                    {
                        device.granted.Add(p);
                        device.denied.Remove(p);
                    }
                    else
                    {
                        device.denied.Add(p);
                    }
                }
                device.SaveGrants();
                device.DeliverPermissions(activity, permissions, requestCode);
                if (activity.stage == Activity.Stage.Paused && activity == device.TopActivity)
                {
                    activity.PerformResume();
                }
            }
        }

        // ---- activities ----

        private static ActivityAttribute AttributeOf(Type t)
        {
            return t.GetCustomAttribute<ActivityAttribute>(false);
        }

        internal string LabelOf(Activity a)
        {
            var attr = AttributeOf(a.GetType());
            return attr != null && attr.Label != null ? attr.Label : a.GetType().Name;
        }

        public void Launch()
        {
            // Each call opens a new instance of the first MainLauncher activity found, and the
            // intent carries no LAUNCHER category; Android's launcher adds that category and
            // brings an app's running task to the front instead.
            var main = App.GetTypes().FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && AttributeOf(t) != null && AttributeOf(t).MainLauncher);
            if (main == null)
            {
                throw new InvalidOperationException("The app has no MainLauncher activity.");
            }
            var intent = new Intent(appContext, main);
            intent.Action = Intent.ActionMain;
            intent.AddFlags(ActivityFlags.NewTask);
            Act(() => StartActivity(null, intent, -1));
        }

        // Runs a person's action, then what the app posted.
        private void Act(Action action)
        {
            action();
            RunPosted();
        }

        internal void StartActivity(Activity from, Intent intent, int requestCode)
        {
            if (intent.Component == null)
            {
                StartImplicit(intent);
                return;
            }
            if (!typeof(Activity).IsAssignableFrom(intent.Component))
            {
                throw new ActivityNotFoundException("Unable to find explicit activity class " + intent.Component.FullName);
            }
            var copy = new Intent(intent);
            Post(() => Open(from, copy, requestCode));
        }

        private void StartImplicit(Intent intent)
        {
            string uri = intent.DataString;
            string scheme = intent.Data == null ? null : intent.Data.Scheme;
            string app = null;
            // Only http, https and market views and the wireless settings action reach an app
            // here; any other implicit intent throws ActivityNotFoundException, while Android
            // resolves it against the intent filters of every installed app.
            if (intent.Action == Intent.ActionView && (scheme == "http" || scheme == "https"))
            {
                app = "Browser";
            }
            else if (intent.Action == Intent.ActionView && scheme == "market")
            {
                app = "Store";
            }
            else if (intent.Action == Android.Provider.Settings.ActionWirelessSettings)
            {
                app = "Settings";
                uri = "wireless";
            }
            if (app == null)
            {
                throw new ActivityNotFoundException("No Activity found to handle " + intent);
            }
            if (uri != null && app != "Settings")
            {
                Event("URI opened: " + uri);
            }
            var copy = new Intent(intent);
            string shown = uri;
            Post(() =>
            {
                var other = new OtherApp(app, shown);
                other.Intent = copy;
                Push(other, null);
            });
        }

        private void Open(Activity from, Intent intent, int requestCode)
        {
            // Only the ClearTop flag is honoured; other flags and the activity's LaunchMode are
            // ignored, so each start otherwise adds a new instance, unlike Android's SingleTop or
            // SingleTask handling.
            if ((intent.Flags & ActivityFlags.ClearTop) != 0)
            {
                var existing = stack.LastOrDefault(a => a.GetType() == intent.Component);
                if (existing != null)
                {
                    foreach (var above in stack.Skip(stack.IndexOf(existing) + 1).Reverse().ToList())
                    {
                        Remove(above);
                    }
                    Remove(existing);
                }
            }
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            if (requestCode >= 0 && from != null)
            {
                activity.resultTo = from;
                activity.requestCode = requestCode;
            }
            Push(activity, null);
        }

        private void Push(Activity activity, Bundle state)
        {
            var below = TopActivity;
            if (below != null && below.stage == Activity.Stage.Resumed)
            {
                below.PerformPause();
            }
            stack.Add(activity);
            Create(activity, state);
            if (below != null && below.stage == Activity.Stage.Paused && below != TopActivity)
            {
                below.PerformStop();
            }
            else if (below != null && below.stage == Activity.Stage.Paused)
            {
                below.PerformResume();
            }
        }

        private void Create(Activity activity, Bundle state)
        {
            activity.PerformCreate(state);
            if (activity.finishing)
            {
                return;
            }
            activity.PerformStart();
            if (state != null)
            {
                activity.PerformRestoreInstanceState(state);
            }
            activity.PerformPostCreate(state);
            if (activity.finishing || TopActivity != activity)
            {
                return;
            }
            activity.PerformResume();
        }

        internal void FinishActivity(Activity activity)
        {
            Post(() => Remove(activity));
        }

        private void Remove(Activity activity)
        {
            if (!stack.Contains(activity))
            {
                return;
            }
            activity.finishing = true;
            bool wasTop = activity == TopActivity;
            if (activity.stage == Activity.Stage.Resumed)
            {
                activity.PerformPause();
            }
            stack.Remove(activity);
            overlays.RemoveAll(o => o is IOwnedOverlay && ((IOwnedOverlay)o).Owner == activity);
            if (activity.resultTo != null && stack.Contains(activity.resultTo))
            {
                activity.resultTo.PerformActivityResult(activity.requestCode, activity.resultCode, activity.resultData);
            }
            if (wasTop && TopActivity != null)
            {
                Bring(TopActivity);
            }
            if (activity.stage == Activity.Stage.Created || activity.stage == Activity.Stage.Started || activity.stage == Activity.Stage.Paused)
            {
                activity.PerformStop();
            }
            if (activity.stage != Activity.Stage.Destroyed)
            {
                activity.PerformDestroy();
            }
        }

        private void Bring(Activity top)
        {
            if (top.stage == Activity.Stage.Stopped)
            {
                top.PerformStart();
            }
            if (top.stage == Activity.Stage.Created)
            {
                top.PerformStart();
                top.PerformPostCreate(null);
            }
            if (top.stage != Activity.Stage.Resumed)
            {
                top.PerformResume();
            }
        }

        // ---- the person's actions ----

        private Activity Top()
        {
            var top = TopActivity;
            if (top == null)
            {
                throw new ArgumentException("no app screen is open");
            }
            return top;
        }

        private IEnumerable<View> Roots()
        {
            var top = Top();
            var over = TopOverlay;
            if (over is IViewOverlay)
            {
                var root = ((IViewOverlay)over).Root;
                if (root == null)
                {
                    throw new ArgumentException("a dialog covers the screen (yes, no or back)");
                }
                return new[] { root };
            }
            Uncovered();
            return top.decor == null ? new View[0] : new View[] { top.decor };
        }

        // Actions on the screen itself need nothing on top of it (but the options menu, which they close).
        private void Uncovered()
        {
            foreach (var o in overlays.OfType<MenuOverlay>().ToList())
            {
                CloseOverlay(o);
            }
            if (TopOverlay != null)
            {
                throw new ArgumentException("something covers the screen (back closes it)");
            }
        }

        // The view with this id that a person can see and touch now.
        private View Shown(string idName)
        {
            int id = ViewId(idName);
            foreach (var root in Roots())
            {
                var v = FindShown(root.Peer, id);
                if (v != null)
                {
                    return View.Wrap(v);
                }
            }
            throw new ArgumentException("no view " + idName + " on the screen");
        }

        private static ViewNode FindShown(ViewNode n, int id)
        {
            if (n.Visibility != ViewStates.Visible)
            {
                return null;
            }
            if (n.Id == id)
            {
                return n;
            }
            var holder = View.Wrap(n) as IShownChildren;
            foreach (var c in holder != null ? holder.ShownChildren() : n.Children)
            {
                var f = FindShown(c, id);
                if (f != null)
                {
                    return f;
                }
            }
            return null;
        }

        public void Click(string idName)
        {
            var over = TopOverlay;
            if (over != null && over.Click(idName))
            {
                RunPosted();
                return;
            }
            var v = Shown(idName);
            Act(() => v.PerformClick());
        }

        public void ClickItem(string listIdName, int row)
        {
            var list = Shown(listIdName) as Android.Widget.AdapterView;
            if (list == null)
            {
                throw new ArgumentException(listIdName + " is not a list");
            }
            if (row < 0 || list.RawAdapter == null || row >= list.ChildCount)
            {
                throw new ArgumentException("no row " + row + " in " + listIdName);
            }
            Act(() => list.PerformItemClick(row));
        }

        public void Page(int n)
        {
            Uncovered();
            var pager = Top().decor == null ? null : Top().decor.Walk().Select(View.Wrap).OfType<AndroidX.ViewPager2.Widget.ViewPager2>().FirstOrDefault(p => IsShown(p.Peer));
            if (pager == null || pager.Adapter == null)
            {
                throw new ArgumentException("no pager on the screen");
            }
            if (n < 1 || n > pager.Adapter.ItemCount)
            {
                throw new ArgumentException("no page " + n + " (1.." + pager.Adapter.ItemCount + ")");
            }
            Act(() => pager.Swipe(n - 1));
        }

        private static bool IsShown(ViewNode n)
        {
            for (var p = n; p != null; p = p.Parent)
            {
                if (p.Visibility != ViewStates.Visible)
                {
                    return false;
                }
            }
            return true;
        }

        private IMenu MenuOf(Activity a)
        {
            if (a.menu == null)
            {
                var m = new Android.Views.MenuImpl(a);
                a.PerformCreateOptionsMenu(m);
                a.menu = m;
            }
            return a.menu;
        }

        public void Menu()
        {
            var a = Top();
            Uncovered();
            var m = (MenuImpl)MenuOf(a);
            if (m.Size() == 0)
            {
                throw new ArgumentException("this screen has no options menu");
            }
            ShowOverlay(new MenuOverlay(this, a, m));
            RunPosted();
        }

        public void Menu(string itemIdName)
        {
            var a = Top();
            Uncovered();
            if (itemIdName == "home")
            {
                Home();
                return;
            }
            var m = (MenuImpl)MenuOf(a);
            var item = m.Find(ViewId(itemIdName));
            if (item == null || !item.IsVisible)
            {
                throw new ArgumentException("no menu item " + itemIdName);
            }
            Act(() => a.PerformOptionsItemSelected(item));
        }

        public void Home()
        {
            Uncovered();
            var a = Top();
            var bar = a as AndroidX.AppCompat.App.AppCompatActivity;
            if (bar == null || bar.SupportActionBar == null || !bar.SupportActionBar.IsShowing || !bar.SupportActionBar.HomeShown)
            {
                throw new ArgumentException("the action bar shows no home/up button");
            }
            var m = (MenuImpl)MenuOf(a);
            Act(() => a.PerformOptionsItemSelected(new MenuItemImpl(m, Android.Resource.Id.Home, 0, "home")));
        }

        public void Drawer()
        {
            Uncovered();
            var d = Top().decor == null ? null : Top().decor.Walk().Select(View.Wrap).OfType<AndroidX.DrawerLayout.Widget.DrawerLayout>().FirstOrDefault(x => IsShown(x.Peer));
            if (d == null)
            {
                throw new ArgumentException("no drawer on this screen");
            }
            Act(() => d.Swipe());
        }

        public void Key(string key)
        {
            var a = Top();
            Uncovered();
            if (key != "menu")
            {
                throw new ArgumentException("no key " + key);
            }
            Act(() =>
            {
                if (!a.OnKeyDown(Keycode.Menu, new KeyEvent(KeyEventActions.Down, Keycode.Menu)))
                {
                    var m = (MenuImpl)MenuOf(a);
                    if (m.Size() > 0)
                    {
                        ShowOverlay(new MenuOverlay(this, a, m));
                    }
                }
            });
        }

        public void Back()
        {
            var over = TopOverlay;
            if (over != null)
            {
                if (over.Back())
                {
                    RunPosted();
                    return;
                }
            }
            var a = Top();
            Act(() => a.PerformBack());
        }

        public void Dialog(bool yes)
        {
            var over = TopOverlay;
            if (over == null || !over.Click(yes ? "yes" : "no"))
            {
                throw new ArgumentException("no dialog on the screen");
            }
            RunPosted();
        }

        public void Rotate()
        {
            var a = Top();
            // The top activity is always destroyed and recreated here, even one whose
            // ActivityAttribute handles orientation through ConfigurationChanges, which Android
            // keeps and notifies through OnConfigurationChanged; activities lower in the stack
            // keep their instances, which Android recreates when they come back.
            Act(() =>
            {
                var state = new Bundle();
                var type = a.GetType();
                Configuration.Orientation = Configuration.Orientation == Android.Content.Res.Orientation.Landscape
                    ? Android.Content.Res.Orientation.Portrait : Android.Content.Res.Orientation.Landscape;
                var intent = a.Intent;
                if (a.stage == Activity.Stage.Resumed)
                {
                    a.PerformPause();
                }
                a.PerformSaveInstanceState(state);
                a.PerformStop();
                a.PerformDestroy();
                int at = stack.IndexOf(a);
                var b = (Activity)Activator.CreateInstance(type);
                b.Intent = intent;
                b.resultTo = a.resultTo;
                b.requestCode = a.requestCode;
                foreach (var other in stack)
                {
                    if (other.resultTo == a)
                    {
                        other.resultTo = b;
                    }
                }
                overlays.RemoveAll(o => o is IOwnedOverlay && ((IOwnedOverlay)o).Owner == a);
                stack[at] = b;
                Create(b, state);
            });
        }

        public void Start(string activityClassName, IDictionary<string, object> extras = null)
        {
            var type = App.GetTypes().FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && (t.Name == activityClassName || t.FullName == activityClassName));
            if (type == null)
            {
                throw new ArgumentException("no activity " + activityClassName);
            }
            var intent = new Intent(appContext, type);
            intent.AddFlags(ActivityFlags.NewTask);
            if (extras != null)
            {
                foreach (var e in extras)
                {
                    PutExtra(intent, e.Key, e.Value);
                }
            }
            Act(() => StartActivity(null, intent, -1));
        }

        private static void PutExtra(Intent intent, string key, object value)
        {
            if (value is string) intent.PutExtra(key, (string)value);
            else if (value is int) intent.PutExtra(key, (int)value);
            else if (value is bool) intent.PutExtra(key, (bool)value);
            else if (value is long) intent.PutExtra(key, (long)value);
            else if (value is double) intent.PutExtra(key, (double)value);
            else if (value is float) intent.PutExtra(key, (float)value);
            else throw new ArgumentException("extra " + key + " has a type an intent cannot carry");
        }

        // ---- services ----

        private Type ServiceType(string name)
        {
            var type = App.GetTypes().FirstOrDefault(t => typeof(Service).IsAssignableFrom(t) && !t.IsAbstract
                && (t.Name == name || t.FullName == name || (t.GetCustomAttribute<ServiceAttribute>() != null && t.GetCustomAttribute<ServiceAttribute>().Name == name)));
            if (type == null)
            {
                throw new ArgumentException("no service " + name);
            }
            return type;
        }

        /// <summary>
        /// A service is created once per type and kept; starting it again does nothing more, and no
        /// start reaches OnStartCommand, which Android calls on every start.
        /// </summary>
        public T CreateService<T>(Type type) where T : Service
        {
            Service s;
            if (!services.TryGetValue(type, out s))
            {
                s = (Service)Activator.CreateInstance(type);
                services[type] = s;
                s.OnCreate();
            }
            return (T)s;
        }

        public Service StartService(string name)
        {
            var type = ServiceType(name);
            Service s = null;
            Act(() =>
            {
                s = CreateService<Service>(type);
            });
            return s;
        }

        internal void StartServiceByIntent(Intent intent)
        {
            var type = intent.Component;
            Post(() => CreateService<Service>(type));
        }

        public IBinder Bind(string name)
        {
            var type = ServiceType(name);
            IBinder b = null;
            Act(() =>
            {
                var s = CreateService<Service>(type);
                // OnBind runs on every Bind here, while Android calls OnBind once for a given
                // intent and hands later binds the same binder.
                b = s.OnBind(new Intent(appContext, type));
            });
            return b;
        }

        // ---- notifications ----

        public sealed class Notice
        {
            public int Id;
            public string Title;
            public string Text;
            public PendingIntent Intent;
            public bool AutoCancel;
        }

        public IReadOnlyList<Notice> Notifications
        {
            get { return notifications.ToArray(); }
        }

        internal void Notify(int id, Notification n)
        {
            notifications.RemoveAll(x => x.Id == id);
            notifications.Add(new Notice { Id = id, Title = n.Title, Text = n.Text, Intent = n.ContentIntent, AutoCancel = n.AutoCancel });
            Event("notification " + id + ": " + n.Title + " — " + n.Text);
        }

        internal void CancelNotification(int id)
        {
            notifications.RemoveAll(x => x.Id == id);
        }

        public void TapNotification()
        {
            if (notifications.Count == 0)
            {
                throw new ArgumentException("no notification");
            }
            var n = notifications[notifications.Count - 1];
            if (n.AutoCancel)
            {
                notifications.Remove(n);
            }
            if (n.Intent != null)
            {
                Act(() => n.Intent.Send());
            }
        }

        // ---- the screen ----

        public string Screen()
        {
            var sb = new StringBuilder();
            var top = TopActivity;
            if (top == null)
            {
                sb.Append("== home screen (the app is closed)\n");
            }
            else
            {
                if (top is OtherApp)
                {
                    sb.Append("== ").Append(top.ActionBarText).Append(" (another app)\n");
                }
                else
                {
                    sb.Append("== ").Append(top.GetType().Name).Append(" | ").Append(top.ActionBarText).Append('\n');
                }
                if (top.decor != null)
                {
                    top.decor.PrintChildren(sb, 0);
                }
            }
            foreach (var o in overlays)
            {
                sb.Append("-- on top --\n").Append(o.Text.TrimEnd('\n')).Append('\n');
            }
            foreach (var e in events)
            {
                sb.Append("* ").Append(e).Append('\n');
            }
            events.Clear();
            return sb.ToString();
        }

        private sealed class MenuOverlay : Overlay, IOwnedOverlay
        {
            private readonly Device device;
            private readonly Activity activity;
            private readonly MenuImpl menu;

            public MenuOverlay(Device device, Activity activity, MenuImpl menu)
            {
                this.device = device;
                this.activity = activity;
                this.menu = menu;
            }

            public Activity Owner
            {
                get { return activity; }
            }

            public override string Text
            {
                get
                {
                    return "[options menu]\n" + string.Join("\n", menu.Items.Where(i => i.IsVisible).Select(i => "  " + device.IdName(i.ItemId) + " \"" + i.TitleFormatted + "\""));
                }
            }

            public override bool Back()
            {
                device.CloseOverlay(this);
                return true;
            }

            public override bool Click(string id)
            {
                var item = menu.Items.FirstOrDefault(i => i.IsVisible && device.IdName(i.ItemId) == id);
                if (item == null)
                {
                    return false;
                }
                device.CloseOverlay(this);
                activity.PerformOptionsItemSelected(item);
                return true;
            }
        }

        // The browser, the store or the settings app: shows only what it was given.
        private sealed class OtherApp : Activity
        {
            private readonly string app;
            private readonly string uri;

            public OtherApp(string app, string uri)
            {
                this.app = app;
                this.uri = uri;
            }

            internal override string ActionBarText
            {
                get { return app + ": " + uri; }
            }
        }
    }

    // An overlay that belongs to one activity and goes with it.
    internal interface IOwnedOverlay
    {
        Activity Owner { get; }
    }

    // An overlay made of views (a dialog fragment): taps find their ids in it.
    internal interface IViewOverlay
    {
        View Root { get; }
    }

    // A view that builds content at a layout pass; true when it did something.
    internal interface ILayoutPass
    {
        bool Layout();
    }

    // A view that shows only some of its children (a closed drawer, a pager's other pages).
    internal interface IShownChildren
    {
        IEnumerable<ViewNode> ShownChildren();
    }
}
