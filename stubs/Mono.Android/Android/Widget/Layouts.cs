// Stands in for Android.Widget's layouts: FrameLayout, LinearLayout (with weights), RelativeLayout, ScrollView.
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }

        public Orientation Orientation
        {
            get { return Get<Orientation>("orientation"); }
            set { Put("orientation", value); }
        }

        internal override void ReadAttributes(System.Xml.XmlElement e)
        {
            Orientation = LayoutInflater.Attr(e, "orientation") == "vertical" ? Orientation.Vertical : Orientation.Horizontal;
        }

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public LayoutParams(int width, int height, float weight) : base(width, height)
            {
                Weight = weight;
            }

            public float Weight { get; set; }
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context)
        {
        }
    }

    /// <summary>
    /// A second child is accepted here; Android's ScrollView throws IllegalStateException because
    /// it can host only one direct child.
    /// </summary>
    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context)
        {
        }
    }
}
