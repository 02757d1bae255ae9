// Stands in for Android.Views.Animations: an animation loaded from the app's resources (anim or drawable XML).
namespace Android.Views.Animations
{
    public class Animation : Java.Lang.Object
    {
        internal Animation(string name)
        {
            Name = name;
        }

        internal string Name { get; private set; }

        public long Duration { get; set; }
    }

    public static class AnimationUtils
    {
        public static Animation LoadAnimation(Android.Content.Context context, int id)
        {
            var res = context.Resources;
            string kind = res.GetResourceTypeName(id);
            if (kind != "anim" || !res.GetResourceEntryName(id).StartsWith("abc_"))
            {
                res.File(id);
            }
            // The XML isn't read, so Duration stays 0 until set, unlike Android.
            return new Animation(res.GetResourceEntryName(id));
        }
    }
}
