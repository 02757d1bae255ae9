// Stands in for Android.Widget's adapters: IAdapter, IListAdapter, BaseAdapter, BaseAdapter<T>, ArrayAdapter and ArrayAdapter<T>.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public interface IAdapter : Android.Runtime.IJavaObject
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public interface IListAdapter : IAdapter
    {
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
    {
        internal event Action Changed;

        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public void NotifyDataSetChanged()
        {
            if (Changed != null)
            {
                Changed();
            }
        }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }

        public override Java.Lang.Object GetItem(int position)
        {
            return Box(this[position]);
        }

        internal static Java.Lang.Object Box(object o)
        {
            if (o == null)
            {
                return null;
            }
            return o as Java.Lang.Object ?? new Java.Lang.String(o.ToString());
        }
    }

    // Each row is the given layout: a TextView (or the first TextView in it) showing the item's ToString().
    public class ArrayAdapter : BaseAdapter
    {
        private readonly Context context;
        private readonly int resource;
        internal readonly List<object> items;

        public ArrayAdapter(Context context, int textViewResourceId, System.Collections.IList objects)
        {
            this.context = context;
            resource = textViewResourceId;
            items = new List<object>();
            foreach (var o in objects)
            {
                items.Add(o);
            }
        }

        public Context Context
        {
            get { return context; }
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return BaseAdapter<object>.Box(items[position]);
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView ?? LayoutInflater.From(context).Inflate(resource, parent, false);
            // With no field id, Android requires the row itself to be a TextView and throws
            // otherwise; this stub also accepts the first TextView found inside the row.
            TextView text = view as TextView ?? FirstText(view);
            if (text == null)
            {
                throw new Java.Lang.IllegalStateException("ArrayAdapter requires the resource ID to be a TextView");
            }
            text.Text = items[position] == null ? "null" : items[position].ToString();
            return view;
        }

        private static TextView FirstText(View v)
        {
            foreach (var n in v.Walk())
            {
                var w = View.Wrap(n) as TextView;
                if (w != null)
                {
                    return w;
                }
            }
            return null;
        }

        public void Add(Java.Lang.Object item)
        {
            items.Add(item);
            NotifyDataSetChanged();
        }

        public void Clear()
        {
            items.Clear();
            NotifyDataSetChanged();
        }
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        /// <summary>
        /// Items are copied into a list here, so Add works on an adapter built from an array;
        /// Android wraps the array with Arrays.asList, so Add throws UnsupportedOperationException.
        /// </summary>
        public ArrayAdapter(Context context, int textViewResourceId, T[] objects) : base(context, textViewResourceId, objects)
        {
        }

        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects) : base(context, textViewResourceId, new List<T>(objects))
        {
        }

        public new T GetItem(int position)
        {
            return (T)items[position];
        }

        public void Add(T item)
        {
            items.Add(item);
            NotifyDataSetChanged();
        }
    }
}
