// Stand-in for Android.Gms.Ads.AdSize: plain service stand-in, no real ads are shown.
namespace Android.Gms.Ads
{
    /// <summary>
    /// Keeps only a width and a height, with one shared smart banner size.
    /// </summary>
    public sealed class AdSize : Java.Lang.Object
    {
        public const int FullWidth = -1;
        public const int AutoHeight = -2;

        private static readonly AdSize smartBanner = new AdSize(FullWidth, AutoHeight);

        public AdSize(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; private set; }
        public int Height { get; private set; }

        public static AdSize SmartBanner
        {
            get { return smartBanner; }
        }
    }
}
