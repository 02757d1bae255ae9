// Stands in for Android.App.Dialog: a window over the activity, shown on the phone as an overlay.
using System;
using System.Text;
using Android.Content;
using Android.Views;

namespace Android.App
{
    public enum DialogFragmentStyle
    {
        Normal = 0,
        NoTitle = 1,
    }

    public class Dialog : Java.Lang.Object
    {
        private readonly Context context;
        private readonly DialogOverlay overlay;
        private Window window;
        internal View content;
        internal string title;
        internal event Action Dismissed;

        public Dialog(Context context)
        {
            this.context = context;
            overlay = new DialogOverlay(this);
            Cancelable = true;
        }

        public Context Context
        {
            get { return context; }
        }

        public Window Window
        {
            get { return window ?? (window = new Window(this)); }
        }

        public bool IsShowing { get; private set; }

        public bool Cancelable { get; private set; }

        public void SetCancelable(bool flag)
        {
            Cancelable = flag;
        }

        public void SetTitle(string title)
        {
            this.title = title;
        }

        public void SetContentView(View view)
        {
            content = view;
        }

        public virtual void Show()
        {
            if (IsShowing)
            {
                return;
            }
            IsShowing = true;
            Phone.Device.Current.ShowOverlay(overlay);
        }

        public void Dismiss()
        {
            if (!IsShowing)
            {
                return;
            }
            IsShowing = false;
            Phone.Device.Current.CloseOverlay(overlay);
            if (Dismissed != null)
            {
                Dismissed();
            }
        }

        /// <summary>
        /// Cancel here only dismisses, whereas Android's Dialog.cancel first sends the cancel
        /// message to any OnCancelListener and then dismisses.
        /// </summary>
        public void Cancel()
        {
            Dismiss();
        }

        internal virtual void Body(StringBuilder sb)
        {
            if (content != null)
            {
                content.Print(sb, 1);
            }
        }

        internal virtual bool Button(string which)
        {
            return false;
        }

        internal Activity Owner
        {
            get { return context as Activity; }
        }

        private sealed class DialogOverlay : Phone.Overlay, Phone.IOwnedOverlay, Phone.IViewOverlay
        {
            private readonly Dialog dialog;

            public DialogOverlay(Dialog dialog)
            {
                this.dialog = dialog;
            }

            public Activity Owner
            {
                get { return dialog.Owner; }
            }

            public View Root
            {
                get { return dialog.content; }
            }

            public override string Text
            {
                get
                {
                    var sb = new StringBuilder();
                    sb.Append("[dialog]");
                    if (dialog.title != null && !dialog.Window.NoTitle)
                    {
                        sb.Append(" ").Append(dialog.title);
                    }
                    sb.Append('\n');
                    dialog.Body(sb);
                    return sb.ToString();
                }
            }

            public override bool Back()
            {
                if (dialog.Cancelable)
                {
                    dialog.Cancel();
                }
                return true;
            }

            public override bool Click(string id)
            {
                return dialog.Button(id);
            }
        }
    }
}

namespace Android.Content
{
    public class DialogClickEventArgs : System.EventArgs
    {
        /// <summary>
        /// The which argument is dropped, whereas Xamarin's DialogClickEventArgs keeps it in its
        /// Which property for the click handler.
        /// </summary>
        public DialogClickEventArgs(int which)
        {
        }
    }
}
