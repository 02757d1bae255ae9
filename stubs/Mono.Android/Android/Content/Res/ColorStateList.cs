// Stands in for Android.Content.Res.ColorStateList: a tint, kept as the colour it was made of.
namespace Android.Content.Res
{
    public class ColorStateList : Java.Lang.Object
    {
        internal ColorStateList(string name)
        {
            Name = name;
        }

        internal string Name { get; private set; }

        public static ColorStateList ValueOf(Android.Graphics.Color color)
        {
            return new ColorStateList(color.ToString());
        }
    }
}
