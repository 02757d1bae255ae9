// Stand-in for Android.Gms.Ads.AdRequest and its Builder: plain service stand-in, no real ads are shown.
using System.Collections.Generic;

namespace Android.Gms.Ads
{
    public sealed class AdRequest : Java.Lang.Object
    {
        public const int ErrorCodeInternalError = 0;
        public const int ErrorCodeInvalidRequest = 1;
        public const int ErrorCodeNetworkError = 2;
        public const int ErrorCodeNoFill = 3;

        private readonly List<string> keywords;
        private readonly Android.Locations.Location location;
        private readonly bool? childDirected;

        private AdRequest(Builder builder)
        {
            keywords = new List<string>(builder.keywords);
            location = builder.location;
            childDirected = builder.childDirected;
        }

        public sealed class Builder : Java.Lang.Object
        {
            internal readonly List<string> keywords = new List<string>();
            internal Android.Locations.Location location;
            internal bool? childDirected;

            public Builder AddKeyword(string keyword)
            {
                keywords.Add(keyword);
                return this;
            }

            public Builder SetLocation(Android.Locations.Location location)
            {
                this.location = location;
                return this;
            }

            public Builder TagForChildDirectedTreatment(bool tagForChildDirectedTreatment)
            {
                childDirected = tagForChildDirectedTreatment;
                return this;
            }

            public AdRequest Build()
            {
                return new AdRequest(this);
            }
        }
    }
}
