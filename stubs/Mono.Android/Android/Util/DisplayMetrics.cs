// Stands in for Android.Util.DisplayMetrics: the screen's size in pixels.
namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels { get; set; }
        public int HeightPixels { get; set; }
    }
}
