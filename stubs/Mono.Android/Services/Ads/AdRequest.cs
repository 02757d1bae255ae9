// Stand-in for Android.Gms.Ads.AdRequest and its Builder: plain service stand-in, no real ads are shown.
namespace Android.Gms.Ads
{
    public sealed class AdRequest : Java.Lang.Object
    {
        public const int ErrorCodeInternalError = 0;
        public const int ErrorCodeInvalidRequest = 1;
        public const int ErrorCodeNetworkError = 2;
        public const int ErrorCodeNoFill = 3;

        private AdRequest(Builder builder)
        {
        }

        /// <summary>
        /// Setters ignore their arguments here; the real Builder adds keywords, location and the
        /// child-directed tag to the request.
        /// </summary>
        public sealed class Builder : Java.Lang.Object
        {
            public Builder AddKeyword(string keyword)
            {
                return this;
            }

            public Builder SetLocation(Android.Locations.Location location)
            {
                return this;
            }

            public Builder TagForChildDirectedTreatment(bool tagForChildDirectedTreatment)
            {
                return this;
            }

            public AdRequest Build()
            {
                return new AdRequest(this);
            }
        }
    }
}
