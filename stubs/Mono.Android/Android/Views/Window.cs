// Stands in for Android.Views.Window, IWindowManager and Display: the screen's flags and size.
using System;

namespace Android.Views
{
    [Flags]
    public enum WindowManagerFlags
    {
        Fullscreen = 0x400,
    }

    public enum WindowFeatures
    {
        NoTitle = 1,
        ActionBar = 8
    }

    public class Window : Java.Lang.Object
    {
        internal Window(Java.Lang.Object owner)
        {
        }

        public WindowManagerFlags Flags { get; private set; }

        public void AddFlags(WindowManagerFlags flags)
        {
            Flags |= flags;
        }

        internal bool NoTitle { get; private set; }

        /// <summary>
        /// Returns true for any feature and records only NoTitle; Android returns whether the
        /// feature is supported and throws once content has been added.
        /// </summary>
        public bool RequestFeature(WindowFeatures featureId)
        {
            if (featureId == WindowFeatures.NoTitle)
            {
                NoTitle = true;
            }
            return true;
        }
    }

    public interface IWindowManager : Android.Runtime.IJavaObject
    {
        Display DefaultDisplay { get; }
    }

    internal sealed class WindowManagerImpl : Java.Lang.Object, IWindowManager
    {
        public Display DefaultDisplay
        {
            get { return new Display(); }
        }
    }

    public class Display : Java.Lang.Object
    {
        public void GetMetrics(Android.Util.DisplayMetrics outMetrics)
        {
            Phone.Device.Current.FillMetrics(outMetrics);
        }
    }
}
