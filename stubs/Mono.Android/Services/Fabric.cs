// Stand-in for Fabric (Fabric.With and its kits): plain service stand-in; it starts the kits it is given, nothing is sent anywhere.
using System.Collections.Generic;
using Android.Content;

namespace Fabric
{
    public abstract class Kit : Java.Lang.Object
    {
        internal abstract void Start(Context context);
    }

    public class Fabric : Java.Lang.Object
    {
        // One Fabric for the phone's process: a newly installed device starts without it.
        private static Fabric singleton;

        private readonly Phone.Device device = Phone.Device.Current;
        private readonly List<Kit> kits = new List<Kit>();

        public static Fabric With(Context context, params Kit[] kits)
        {
            if (singleton == null || singleton.device != Phone.Device.Current)
            {
                singleton = new Fabric();
                foreach (Kit kit in kits)
                {
                    singleton.kits.Add(kit);
                    kit.Start(context);
                }
            }
            return singleton;
        }

        internal static T FindKit<T>() where T : Kit
        {
            if (singleton != null && singleton.device == Phone.Device.Current)
            {
                foreach (Kit kit in singleton.kits)
                {
                    if (kit is T) return (T)kit;
                }
            }
            return null;
        }
    }
}
