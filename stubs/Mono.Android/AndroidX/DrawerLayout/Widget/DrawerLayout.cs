// Stands in for AndroidX.DrawerLayout.Widget.DrawerLayout: the first child is the content, a child with layout_gravity a side drawer; opening and closing end after the current tap.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content;
using Android.Views;

namespace AndroidX.DrawerLayout.Widget
{
    public class DrawerLayout : ViewGroup, Phone.IShownChildren
    {
        public DrawerLayout(Context context) : base(context)
        {
        }

        public interface IDrawerListener : Android.Runtime.IJavaObject
        {
            void OnDrawerClosed(View drawerView);
            void OnDrawerOpened(View drawerView);
        }

        private List<IDrawerListener> Listeners
        {
            get
            {
                var l = Get<List<IDrawerListener>>("listeners");
                if (l == null)
                {
                    l = new List<IDrawerListener>();
                    Put("listeners", l);
                }
                return l;
            }
        }

        private HashSet<ViewNode> Open
        {
            get
            {
                var o = Get<HashSet<ViewNode>>("open");
                if (o == null)
                {
                    o = new HashSet<ViewNode>();
                    Put("open", o);
                }
                return o;
            }
        }

        public void AddDrawerListener(IDrawerListener listener)
        {
            Listeners.Add(listener);
        }

        private static bool IsDrawer(ViewNode n)
        {
            // Any layout_gravity but center makes a drawer here, where DrawerLayout counts only a
            // child whose horizontal gravity is left, right, start or end.
            return n.Bag.ContainsKey("layout_gravity") && n.Bag["layout_gravity"].ToString() != "center";
        }

        private static int Side(ViewNode n)
        {
            string g = n.Bag.ContainsKey("layout_gravity") ? n.Bag["layout_gravity"].ToString() : "";
            // Layout direction is not considered: start always maps to left here, while
            // DrawerLayout maps it to right in a right-to-left layout.
            return g == "end" || g == "right" ? (int)GravityFlags.Right : (int)GravityFlags.Left;
        }

        internal IEnumerable<ViewNode> Drawers
        {
            get { return Peer.Children.Where(IsDrawer); }
        }

        private ViewNode DrawerOf(int gravity)
        {
            int side = (gravity & (int)GravityFlags.Right) == (int)GravityFlags.Right ? (int)GravityFlags.Right : (int)GravityFlags.Left;
            var d = Drawers.FirstOrDefault(n => Side(n) == side);
            if (d == null)
            {
                throw new Java.Lang.IllegalArgumentException("No drawer view found with gravity " + (side == (int)GravityFlags.Left ? "LEFT" : "RIGHT"));
            }
            return d;
        }

        private ViewNode Check(View drawerView)
        {
            if (!IsDrawer(drawerView.Peer) || drawerView.Peer.Parent != Peer)
            {
                throw new Java.Lang.IllegalArgumentException("View " + drawerView + " is not a sliding drawer");
            }
            return drawerView.Peer;
        }

        public bool IsDrawerOpen(int drawerGravity)
        {
            // A missing drawer throws here, unlike DrawerLayout, whose IsDrawerOpen(int) returns
            // false when no drawer has that gravity.
            return Open.Contains(DrawerOf(drawerGravity));
        }

        public bool IsDrawerOpen(View drawer)
        {
            return Open.Contains(Check(drawer));
        }

        public void OpenDrawer(View drawerView)
        {
            Move(Check(drawerView), true);
        }

        public void OpenDrawer(int gravity)
        {
            Move(DrawerOf(gravity), true);
        }

        public void CloseDrawer(View drawerView)
        {
            Move(Check(drawerView), false);
        }

        public void CloseDrawer(int gravity)
        {
            Move(DrawerOf(gravity), false);
        }

        // The slide ends after the current callback; then the listeners hear of it.
        private void Move(ViewNode drawer, bool open)
        {
            var open_ = Open;
            var listeners = Listeners;
            Phone.Device.Current.Post(() =>
            {
                if (open_.Contains(drawer) == open)
                {
                    return;
                }
                if (open)
                {
                    open_.Add(drawer);
                }
                else
                {
                    open_.Remove(drawer);
                }
                foreach (var l in listeners.ToList())
                {
                    if (open)
                    {
                        l.OnDrawerOpened(Wrap(drawer));
                    }
                    else
                    {
                        l.OnDrawerClosed(Wrap(drawer));
                    }
                }
            });
        }

        // A person's swipe: opens the first drawer, or closes it when open.
        internal void Swipe()
        {
            var d = Drawers.FirstOrDefault();
            if (d == null)
            {
                throw new System.ArgumentException("the drawer layout holds no drawer");
            }
            Move(d, !Open.Contains(d));
        }

        // As Android's SavedState: the side of the open drawer; on restore that drawer opens again.
        internal override void SaveState(Android.OS.Bundle b)
        {
            var d = Drawers.FirstOrDefault(n => Open.Contains(n));
            if (d != null)
            {
                b.PutInt("openDrawerGravity", Side(d));
            }
        }

        internal override void RestoreState(Android.OS.Bundle b)
        {
            int gravity = b.GetInt("openDrawerGravity");
            if (gravity != 0)
            {
                Move(DrawerOf(gravity), true);
            }
        }

        IEnumerable<ViewNode> Phone.IShownChildren.ShownChildren()
        {
            var open = Open;
            return Peer.Children.Where(c => !IsDrawer(c) || open.Contains(c));
        }

        internal override void PrintChildren(StringBuilder sb, int depth)
        {
            var open = Open;
            foreach (var c in Peer.Children.Where(c => !IsDrawer(c)).ToList())
            {
                Wrap(c).Print(sb, depth);
            }
            foreach (var c in Peer.Children.Where(c => IsDrawer(c) && open.Contains(c)).ToList())
            {
                sb.Append(new string(' ', 2 * depth)).Append("-- drawer open --\n");
                Wrap(c).Print(sb, depth + 1);
            }
        }
    }
}
