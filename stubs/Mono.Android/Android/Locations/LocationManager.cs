// Stands in for Android.Locations: the phone has no location provider enabled, so no fix is known.
using System.Collections.Generic;
using System.Linq;

namespace Android.Locations
{
    public enum Accuracy
    {
        NoRequirement = 0,
    }

    public enum Availability
    {
    }

    public class Criteria : Java.Lang.Object
    {
        public Accuracy Accuracy { get; set; }
    }

    public class Location : Java.Lang.Object
    {
    }

    public interface ILocationListener : Android.Runtime.IJavaObject
    {
        void OnLocationChanged(Location location);
        void OnProviderDisabled(string provider);
        void OnProviderEnabled(string provider);
        void OnStatusChanged(string provider, Availability status, Android.OS.Bundle extras);
    }

    public class LocationManager : Java.Lang.Object
    {
        private readonly Dictionary<string, bool> providers = new Dictionary<string, bool> { { "gps", false }, { "network", false }, { "passive", true } };
        private readonly Dictionary<string, Location> lastKnown = new Dictionary<string, Location>();

        internal LocationManager()
        {
        }

        public string GetBestProvider(Criteria criteria, bool enabledOnly)
        {
            var p = providers.Where(x => !enabledOnly || x.Value).Select(x => x.Key).FirstOrDefault();
            return p;
        }

        public Location GetLastKnownLocation(string provider)
        {
            if (provider == null)
            {
                throw new Java.Lang.IllegalArgumentException("invalid provider: null");
            }
            Location l;
            return lastKnown.TryGetValue(provider, out l) ? l : null;
        }
    }
}
