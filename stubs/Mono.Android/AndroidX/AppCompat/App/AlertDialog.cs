// Stands in for AndroidX.AppCompat.App.AlertDialog and its Builder: title, message and buttons, on top until a button is tapped.
using System;
using System.Text;
using Android.Content;

namespace AndroidX.AppCompat.App
{
    public class AlertDialog : AppCompatDialog
    {
        internal string message;
        internal string positive;
        internal string negative;
        internal EventHandler<DialogClickEventArgs> onPositive;
        internal EventHandler<DialogClickEventArgs> onNegative;

        internal AlertDialog(Context context) : base(context)
        {
        }

        public void SetMessage(string message)
        {
            this.message = message;
        }

        internal override void Body(StringBuilder sb)
        {
            if (message != null)
            {
                sb.Append("  ").Append(message).Append('\n');
            }
            base.Body(sb);
            var buttons = new StringBuilder();
            if (positive != null) buttons.Append("  [yes] ").Append(positive);
            if (negative != null) buttons.Append("  [no] ").Append(negative);
            if (buttons.Length > 0)
            {
                sb.Append(buttons.ToString()).Append('\n');
            }
        }

        // A button tap calls its listener, then the dialog goes.
        internal override bool Button(string which)
        {
            EventHandler<DialogClickEventArgs> h;
            int code;
            if (which == "yes" && positive != null)
            {
                h = onPositive;
                code = -1;
            }
            else if (which == "no" && negative != null)
            {
                h = onNegative;
                code = -2;
            }
            else
            {
                return false;
            }
            if (h != null)
            {
                h(this, new DialogClickEventArgs(code));
            }
            Dismiss();
            return true;
        }

        public class Builder : Java.Lang.Object
        {
            private readonly Context context;
            private string title;
            private string message;
            private string positive;
            private string negative;
            private EventHandler<DialogClickEventArgs> onPositive;
            private EventHandler<DialogClickEventArgs> onNegative;
            private bool cancelable = true;

            public Builder(Context context)
            {
                this.context = context;
            }

            public Builder SetTitle(string title)
            {
                this.title = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                this.message = message;
                return this;
            }

            public Builder SetCancelable(bool cancelable)
            {
                this.cancelable = cancelable;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                positive = text;
                onPositive = handler;
                return this;
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                negative = text;
                onNegative = handler;
                return this;
            }

            public AlertDialog Create()
            {
                var d = new AlertDialog(context);
                d.title = title;
                d.message = message;
                d.positive = positive;
                d.negative = negative;
                d.onPositive = onPositive;
                d.onNegative = onNegative;
                d.SetCancelable(cancelable);
                return d;
            }

            public AlertDialog Show()
            {
                var d = Create();
                d.Show();
                return d;
            }
        }
    }

    public class AppCompatDialog : Android.App.Dialog
    {
        public AppCompatDialog(Context context) : base(context)
        {
        }
    }
}
