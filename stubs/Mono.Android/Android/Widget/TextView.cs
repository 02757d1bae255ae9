// Stands in for Android.Widget's text views: TextView, Button, CompoundButton, CheckBox, ToggleButton, EditText.
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        public TextView(Context context) : base(context)
        {
        }

        public enum BufferType
        {
            Normal = 0,
        }

        public virtual string Text
        {
            get { return Peer.Text ?? ""; }
            set { Peer.Text = value; }
        }

        public Java.Lang.ICharSequence TextFormatted
        {
            get { return new Java.Lang.String(Text); }
            set { Text = value == null ? null : value.ToString(); }
        }

        public void SetText(string text, BufferType type)
        {
            Text = text;
        }

        public void SetText(int resid)
        {
            Text = Context.Resources.GetString(resid);
        }

        public void SetTextColor(Android.Graphics.Color color)
        {
            Peer.TextColor = color.ToString();
        }

        public override string ScreenText
        {
            get { return Peer.Text; }
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }
    }

    public abstract class CompoundButton : Button
    {
        protected CompoundButton(Context context) : base(context)
        {
        }

        public virtual bool Checked
        {
            get { return Peer.Checked; }
            set { Peer.Checked = value; }
        }

        public void Toggle()
        {
            Checked = !Checked;
        }

        // A tap toggles the check, then tells the click listener, as on Android.
        public override bool PerformClick()
        {
            // A disabled button neither toggles nor calls its listener here; Android's
            // PerformClick does both whatever the value of Enabled.
            if (!Enabled)
            {
                return false;
            }
            Toggle();
            return base.PerformClick();
        }

        internal override System.Collections.Generic.IEnumerable<string> State()
        {
            var s = new System.Collections.Generic.List<string>();
            s.Add(Checked ? "[x]" : "[ ]");
            s.AddRange(base.State());
            return s;
        }

        internal override void SaveState(Android.OS.Bundle b)
        {
            b.PutBoolean("checked", Checked);
        }

        internal override void RestoreState(Android.OS.Bundle b)
        {
            Checked = b.GetBoolean("checked");
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context)
        {
        }
    }

    // Its text is TextOn or TextOff by its check, as on Android (the platform's own defaults are ON and OFF).
    public class ToggleButton : CompoundButton
    {
        public ToggleButton(Context context) : base(context)
        {
            TextOn = "ON";
            TextOff = "OFF";
        }

        internal override void ReadAttributes(System.Xml.XmlElement e)
        {
            string on = LayoutInflater.Attr(e, "textOn");
            string off = LayoutInflater.Attr(e, "textOff");
            TextOn = on != "" ? Context.Resources.Text(on) : "ON";
            TextOff = off != "" ? Context.Resources.Text(off) : "OFF";
        }

        public string TextOn
        {
            get { return Get<string>("textOn"); }
            // Setting TextOn or TextOff updates the shown text at once here; Android's
            // ToggleButton only stores the new text until the check next changes.
            set { Put("textOn", value); Sync(); }
        }

        public string TextOff
        {
            get { return Get<string>("textOff"); }
            set { Put("textOff", value); Sync(); }
        }

        public override bool Checked
        {
            get { return base.Checked; }
            set { base.Checked = value; Sync(); }
        }

        private void Sync()
        {
            string t = Peer.Checked ? TextOn : TextOff;
            if (t != null)
            {
                Peer.Text = t;
            }
        }
    }
}
