// Stands in for Android.Widget.ImageView and ImageButton: the image shown is kept by its resource or bitmap name.
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class ImageView : View
    {
        public ImageView(Context context) : base(context)
        {
        }

        public void SetImageResource(int resId)
        {
            Context.Resources.File(resId);
            Peer.Image = Context.Resources.GetResourceEntryName(resId);
        }

        public void SetImageBitmap(Android.Graphics.Bitmap bm)
        {
            Peer.Image = bm == null ? null : bm.Name + " " + bm.Width + "x" + bm.Height;
        }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context)
        {
        }
    }
}
