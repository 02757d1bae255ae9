// Stands in for Android.Widget's lists: AdapterView, ListView and their ItemClick (rows built from the adapter at layout).
using System;
using System.Collections.Generic;
using System.Text;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public abstract class AdapterView : ViewGroup, Phone.ILayoutPass
    {
        protected AdapterView(Context context) : base(context)
        {
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public AdapterView Parent { get; private set; }
            public View View { get; private set; }
            public int Position { get; private set; }
            public long Id { get; private set; }
        }

        internal sealed class ItemClickListener
        {
            public readonly AdapterView Sender;
            public EventHandler<ItemClickEventArgs> Handler;

            public ItemClickListener(AdapterView sender)
            {
                Sender = sender;
            }
        }

        private ItemClickListener itemClickListener;

        // Xamarin's ItemClick: one listener object per wrapper; a fresh wrapper sets a new listener.
        public event EventHandler<ItemClickEventArgs> ItemClick
        {
            add
            {
                if (itemClickListener == null || Get<ItemClickListener>("itemClick") != itemClickListener)
                {
                    itemClickListener = new ItemClickListener(this);
                    Put("itemClick", itemClickListener);
                }
                itemClickListener.Handler += value;
            }
            remove
            {
                if (itemClickListener != null)
                {
                    itemClickListener.Handler -= value;
                }
            }
        }

        public IAdapter RawAdapter
        {
            get { return Get<IAdapter>("adapter"); }
            set
            {
                var old = Get<BaseAdapter>("adapter");
                if (old != null)
                {
                    old.Changed -= MarkDirty;
                }
                Put("adapter", value);
                var b = value as BaseAdapter;
                if (b != null)
                {
                    b.Changed += MarkDirty;
                }
                MarkDirty();
            }
        }

        private void MarkDirty()
        {
            Put("dirty", true);
        }

        // Builds the rows from the adapter at layout, reusing each old row as convertView.
        bool Phone.ILayoutPass.Layout()
        {
            if (!Get<bool>("dirty"))
            {
                return false;
            }
            Put("dirty", false);
            var adapter = RawAdapter;
            var old = new List<View>();
            for (int i = 0; i < ChildCount; i++)
            {
                old.Add(GetChildAt(i));
            }
            RemoveAllViews();
            if (adapter != null)
            {
                for (int i = 0; i < adapter.Count; i++)
                {
                    View row = adapter.GetView(i, i < old.Count ? old[i] : null, this);
                    if (row != null)
                    {
                        if (row.Peer.Parent != null)
                        {
                            ((ViewGroup)View.Wrap(row.Peer.Parent)).RemoveView(row);
                        }
                        AddView(row);
                    }
                }
            }
            return true;
        }

        internal bool PerformItemClick(int position)
        {
            View row = GetChildAt(position);
            var l = Get<ItemClickListener>("itemClick");
            if (l == null || l.Handler == null)
            {
                return false;
            }
            l.Handler(l.Sender, new ItemClickEventArgs(this, row, position, RawAdapter.GetItemId(position)));
            return true;
        }

        internal override void PrintChildren(StringBuilder sb, int depth)
        {
            for (int i = 0; i < ChildCount; i++)
            {
                var v = GetChildAt(i);
                string line = v.Line();
                var inner = new StringBuilder();
                v.PrintChildren(inner, 0);
                string text = line ?? "";
                foreach (var l in inner.ToString().Split('\n'))
                {
                    if (l.Trim() != "")
                    {
                        text += (text == "" ? "" : " | ") + l.Trim();
                    }
                }
                sb.Append(new string(' ', 2 * depth)).Append("row ").Append(i).Append(": ").Append(text).Append('\n');
            }
        }
    }

    public class ListView : AdapterView
    {
        public ListView(Context context) : base(context)
        {
        }

        public IListAdapter Adapter
        {
            get { return RawAdapter as IListAdapter; }
            set { RawAdapter = value; }
        }
    }
}
