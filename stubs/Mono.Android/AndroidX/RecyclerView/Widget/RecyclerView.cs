// Stands in for AndroidX.RecyclerView.Widget.RecyclerView: only its Adapter base, which pager adapters extend.
using System;

namespace AndroidX.RecyclerView.Widget
{
    public class RecyclerView
    {
        public abstract class Adapter : Java.Lang.Object
        {
            internal event Action Changed;

            public abstract int ItemCount { get; }

            /// <summary>
            /// Android's RecyclerView.Adapter returns NO_ID (-1) here, not the position.
            /// </summary>
            public virtual long GetItemId(int position)
            {
                return position;
            }

            public void NotifyDataSetChanged()
            {
                if (Changed != null)
                {
                    Changed();
                }
            }
        }
    }
}
