// Stands in for Android.Views.View: a C# wrapper over a view node; Dispose releases the wrapper, the node stays in its layout.
using System;
using System.Collections.Generic;
using System.Text;
using Android.Content;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    // The Java side of a view: its state lives here and is shared by every wrapper made over it.
    internal sealed class ViewNode
    {
        public Type Kind;
        public View Wrapper;
        public Context Context;
        public int Id = View.NoId;
        public string Text;
        public ViewStates Visibility = ViewStates.Visible;
        public bool Checked;
        public bool Enabled = true;
        public float Alpha = 1f;
        public string Background;
        public string Tint;
        public string TextColor;
        public string Image;
        public ViewGroup.LayoutParams Params;
        public ViewNode Parent;
        public readonly List<ViewNode> Children = new List<ViewNode>();
        public View.ClickListener OnClick;
        public readonly Dictionary<string, object> Bag = new Dictionary<string, object>();
    }

    public class View : Java.Lang.Object
    {
        public const int NoId = -1;

        internal ViewNode node;
        private ClickListener clickListener;

        public View(Context context)
        {
            node = new ViewNode { Kind = GetType(), Wrapper = this, Context = context };
        }

        // Gives the live wrapper of a node, or a fresh one when the app disposed the last.
        internal static View Wrap(ViewNode n)
        {
            if (n == null)
            {
                return null;
            }
            if (n.Wrapper != null && !n.Wrapper.IsDisposed)
            {
                return n.Wrapper;
            }
            var v = (View)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(n.Kind);
            v.Rebind();
            v.node = n;
            n.Wrapper = v;
            return v;
        }

        private ViewNode Node
        {
            get
            {
                if (node == null || IsDisposed)
                {
                    throw new ObjectDisposedException(GetType().FullName, "Cannot access a disposed object.");
                }
                return node;
            }
        }

        internal ViewNode Peer
        {
            get { return Node; }
        }

        // State that a kind of view keeps on its node, so a fresh wrapper sees it too.
        internal T Get<T>(string key)
        {
            object v;
            return Node.Bag.TryGetValue(key, out v) ? (T)v : default(T);
        }

        internal void Put(string key, object value)
        {
            Node.Bag[key] = value;
        }

        public Context Context
        {
            get { return Node.Context; }
        }

        public virtual int Id
        {
            get { return Node.Id; }
            set { Node.Id = value; }
        }

        public ViewStates Visibility
        {
            get { return Node.Visibility; }
            set { Node.Visibility = value; }
        }

        public float Alpha
        {
            get { return Node.Alpha; }
            set { Node.Alpha = value; }
        }

        public bool Enabled
        {
            get { return Node.Enabled; }
            set { Node.Enabled = value; }
        }

        public IViewParent Parent
        {
            get { return Node.Parent == null ? null : (IViewParent)Wrap(Node.Parent); }
        }

        public virtual ViewGroup.LayoutParams LayoutParameters
        {
            get { return Node.Params; }
            set { Node.Params = value; }
        }

        public Android.Graphics.Drawables.Drawable Background
        {
            // Each read makes a new ColorDrawable, even for a resource background, where Android
            // returns the drawable it holds.
            get { return Node.Background == null ? null : new Android.Graphics.Drawables.ColorDrawable(Node.Background); }
            set { Node.Background = value == null ? null : value.Name; }
        }

        public Android.Content.Res.ColorStateList BackgroundTintList
        {
            get { return Node.Tint == null ? null : new Android.Content.Res.ColorStateList(Node.Tint); }
            set { Node.Tint = value == null ? null : value.Name; }
        }

        public void SetBackgroundColor(Android.Graphics.Color color)
        {
            Node.Background = color.ToString();
        }

        public void SetMinimumHeight(int minHeight)
        {
            Put("minHeight", minHeight);
        }

        public virtual View FindViewById(int id)
        {
            // With NoId this matches the first node that has no id, whereas Android's FindViewById
            // returns null for NoId.
            ViewNode n = Find(Node, id);
            return n == null ? null : Wrap(n);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        private static ViewNode Find(ViewNode n, int id)
        {
            if (n.Id == id)
            {
                return n;
            }
            foreach (var c in n.Children)
            {
                var f = Find(c, id);
                if (f != null)
                {
                    return f;
                }
            }
            return null;
        }

        // Xamarin's Click: one listener object per wrapper; a fresh wrapper sets a new listener on the view.
        public event EventHandler Click
        {
            add
            {
                if (clickListener == null || Node.OnClick != clickListener)
                {
                    clickListener = new ClickListener(this);
                    Node.OnClick = clickListener;
                }
                clickListener.Handler += value;
            }
            remove
            {
                if (clickListener != null)
                {
                    clickListener.Handler -= value;
                }
            }
        }

        internal sealed class ClickListener
        {
            public readonly View Sender;
            public EventHandler Handler;

            public ClickListener(View sender)
            {
                Sender = sender;
            }
        }

        public bool HasOnClickListeners
        {
            get { return Node.OnClick != null && Node.OnClick.Handler != null; }
        }

        // A tap on the view, as the touch system delivers it.
        public virtual bool PerformClick()
        {
            var l = Node.OnClick;
            if (l != null && l.Handler != null)
            {
                l.Handler(l.Sender, EventArgs.Empty);
                return true;
            }
            return false;
        }

        public ViewPropertyAnimator Animate()
        {
            return new ViewPropertyAnimator(this);
        }

        public void StartAnimation(Android.Views.Animations.Animation animation)
        {
            // Only the animation's name is kept and nothing changes over time, unlike Android,
            // which runs the animation.
            Put("animation", animation == null ? null : animation.Name);
        }

        public Android.Views.Animations.Animation Animation
        {
            // Always null here, even after StartAnimation; Android returns the animation that was
            // started.
            get { return null; }
        }

        // The text that the screen shows for this view (after its id name and kind).
        public virtual string ScreenText
        {
            get { return null; }
        }

        internal virtual string Kind
        {
            get { return Node.Kind.Name; }
        }

        // Reads the layout attributes of this kind of view (the common ones are read by LayoutInflater).
        internal virtual void ReadAttributes(System.Xml.XmlElement e)
        {
        }

        internal virtual void SaveState(Android.OS.Bundle b)
        {
        }

        internal virtual void RestoreState(Android.OS.Bundle b)
        {
        }

        // One line per shown view, in layout order.
        internal virtual void Print(StringBuilder sb, int depth)
        {
            if (Node.Visibility == ViewStates.Gone)
            {
                return;
            }
            string line = Line();
            if (line != null)
            {
                sb.Append(new string(' ', 2 * depth)).Append(line).Append('\n');
                depth++;
            }
            if (Node.Visibility == ViewStates.Invisible)
            {
                return;
            }
            PrintChildren(sb, depth);
        }

        internal virtual void PrintChildren(StringBuilder sb, int depth)
        {
            foreach (var c in Node.Children.ToArray())
            {
                Wrap(c).Print(sb, depth);
            }
        }

        internal virtual bool Shows
        {
            get { return Node.Id != NoId || ScreenText != null; }
        }

        internal string Line()
        {
            if (!Shows)
            {
                return null;
            }
            var parts = new List<string>();
            if (Node.Id != NoId)
            {
                parts.Add(Phone.Device.Current.IdName(Node.Id));
            }
            parts.Add(Kind);
            string text = ScreenText;
            if (text != null)
            {
                parts.Add("\"" + text + "\"");
            }
            parts.AddRange(State());
            return string.Join(" ", parts);
        }

        internal virtual IEnumerable<string> State()
        {
            var s = new List<string>();
            if (Node.Visibility == ViewStates.Invisible) s.Add("[invisible]");
            if (!Node.Enabled) s.Add("[disabled]");
            if (Node.Alpha != 1f) s.Add("[alpha " + Node.Alpha.ToString(System.Globalization.CultureInfo.InvariantCulture) + "]");
            if (Node.Background != null) s.Add("[background " + Node.Background + "]");
            if (Node.Tint != null) s.Add("[tint " + Node.Tint + "]");
            if (Node.TextColor != null) s.Add("[text colour " + Node.TextColor + "]");
            if (Node.Image != null) s.Add("[image " + Node.Image + "]");
            var lp = Node.Params as Android.Widget.LinearLayout.LayoutParams;
            if (lp != null && lp.Weight != 0f) s.Add("[weight " + lp.Weight.ToString(System.Globalization.CultureInfo.InvariantCulture) + "]");
            return s;
        }

        internal IEnumerable<ViewNode> Walk()
        {
            var stack = new Stack<ViewNode>();
            stack.Push(Node);
            while (stack.Count > 0)
            {
                var n = stack.Pop();
                yield return n;
                for (int i = n.Children.Count - 1; i >= 0; i--)
                {
                    stack.Push(n.Children[i]);
                }
            }
        }
    }

    public interface IViewParent : Android.Runtime.IJavaObject
    {
    }
}
