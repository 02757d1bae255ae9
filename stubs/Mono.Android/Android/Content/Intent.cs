// Stands in for Android.Content.Intent: the target (a component type or an action with a URI), flags and typed extras.
using System;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags
    {
        NewTask = 0x10000000,
        ClearTop = 0x04000000
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionMain = "android.intent.action.MAIN";

        private Android.OS.Bundle extras;

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        /// <summary>
        /// packageContext is not used and the target is kept as a Type, whereas Android builds a
        /// ComponentName from the context's package and the class.
        /// </summary>
        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        public Intent(Intent o)
        {
            Action = o.Action;
            Data = o.Data;
            Component = o.Component;
            Flags = o.Flags;
            if (o.extras != null)
            {
                extras = new Android.OS.Bundle(o.extras);
            }
        }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public ActivityFlags Flags { get; set; }
        /// <summary>
        /// Component is an internal Type here, whereas Android's Intent exposes its target as a
        /// public ComponentName.
        /// </summary>
        internal Type Component { get; set; }

        public string DataString
        {
            get { return Data == null ? null : Data.ToString(); }
        }

        public Android.OS.Bundle Extras
        {
            get { return extras == null ? null : new Android.OS.Bundle(extras); }
        }

        private Android.OS.Bundle Ext()
        {
            if (extras == null)
            {
                extras = new Android.OS.Bundle();
            }
            return extras;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent PutExtra(string name, string value) { Ext().PutString(name, value); return this; }
        public Intent PutExtra(string name, int value) { Ext().PutInt(name, value); return this; }
        public Intent PutExtra(string name, long value) { Ext().PutLong(name, value); return this; }
        public Intent PutExtra(string name, bool value) { Ext().PutBoolean(name, value); return this; }
        public Intent PutExtra(string name, double value) { Ext().PutDouble(name, value); return this; }
        public Intent PutExtra(string name, float value) { Ext().PutFloat(name, value); return this; }

        public string GetStringExtra(string name) { return extras == null ? null : extras.GetString(name); }
        public int GetIntExtra(string name, int defaultValue) { return extras == null ? defaultValue : extras.GetInt(name, defaultValue); }
        public bool GetBooleanExtra(string name, bool defaultValue) { return extras == null ? defaultValue : extras.GetBoolean(name, defaultValue); }
        public override string ToString()
        {
            return "Intent { " + (Action != null ? "act=" + Action + " " : "") + (Data != null ? "dat=" + Data + " " : "")
                + (Component != null ? "cmp=" + Component.Name + " " : "") + (extras != null ? "(has extras) " : "") + "}";
        }
    }
}
