// Stands in for Android.Graphics.Drawables: a drawable that knows the resource (or colour) it came from.
namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        internal Drawable(string name)
        {
            Name = name;
        }

        internal string Name { get; private set; }
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) : base(color.ToString())
        {
        }

        internal ColorDrawable(string name) : base(name)
        {
        }
    }
}
