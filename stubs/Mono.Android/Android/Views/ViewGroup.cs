// Stands in for Android.Views.ViewGroup: a view holding child views, with layout parameters.
using System.Collections.Generic;
using Android.Content;

namespace Android.Views
{
    /// <summary>
    /// AddView, RemoveView and RemoveAllViews work on any subclass here, AdapterView included;
    /// Android's AdapterView throws UnsupportedOperationException from them.
    /// </summary>
    public class ViewGroup : View, IViewParent
    {
        public ViewGroup(Context context) : base(context)
        {
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height)
            {
            }
        }

        public int ChildCount
        {
            get { return Peer.Children.Count; }
        }

        public View GetChildAt(int index)
        {
            return index >= 0 && index < Peer.Children.Count ? Wrap(Peer.Children[index]) : null;
        }

        public int IndexOfChild(View child)
        {
            return child == null ? -1 : Peer.Children.IndexOf(child.Peer);
        }

        public virtual void AddView(View child)
        {
            AddView(child, -1);
        }

        public virtual void AddView(View child, int index)
        {
            // A null child fails here with a NullReferenceException, where Android throws
            // IllegalArgumentException.
            var c = child.Peer;
            if (c.Parent != null)
            {
                throw new Java.Lang.IllegalStateException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            }
            c.Parent = Peer;
            // An index above ChildCount appends the child here, where Android throws
            // IndexOutOfBoundsException; a negative index appends on both.
            if (index < 0 || index > Peer.Children.Count)
            {
                Peer.Children.Add(c);
            }
            else
            {
                Peer.Children.Insert(index, c);
            }
        }

        public virtual void AddView(View child, LayoutParams lp)
        {
            child.LayoutParameters = lp;
            AddView(child, -1);
        }

        public virtual void RemoveView(View view)
        {
            if (view == null)
            {
                return;
            }
            var c = view.Peer;
            if (Peer.Children.Remove(c))
            {
                c.Parent = null;
            }
        }

        public virtual void RemoveAllViews()
        {
            foreach (var c in Peer.Children)
            {
                c.Parent = null;
            }
            Peer.Children.Clear();
        }

        // Saves and restores the state of the views that have ids, as Android's view hierarchy state.
        internal void SaveHierarchy(Android.OS.Bundle into)
        {
            foreach (var n in Walk())
            {
                if (n.Id != NoId)
                {
                    var b = new Android.OS.Bundle();
                    Wrap(n).SaveState(b);
                    if (!b.IsEmpty)
                    {
                        into.PutBundle(n.Id.ToString(), b);
                    }
                }
            }
        }

        internal void RestoreHierarchy(Android.OS.Bundle from)
        {
            foreach (var n in new List<ViewNode>(Walk()))
            {
                if (n.Id != NoId)
                {
                    var b = from.GetBundle(n.Id.ToString());
                    if (b != null)
                    {
                        Wrap(n).RestoreState(b);
                    }
                }
            }
        }
    }
}
