// Stands in for Android.Graphics.Color: an ARGB colour, shown by its name where it has one.
using System.Collections.Generic;

namespace Android.Graphics
{
    public struct Color
    {
        private readonly int argb;

        public Color(int argb)
        {
            this.argb = argb;
        }

        public Color(int r, int g, int b) : this(unchecked((int)0xFF000000) | (r << 16) | (g << 8) | b)
        {
        }

        public static implicit operator int(Color c)
        {
            return c.argb;
        }

        private static Color Named(uint v)
        {
            return new Color(unchecked((int)v));
        }

        public static Color Black { get { return Named(0xFF000000); } }
        public static Color LightGray { get { return Named(0xFFD3D3D3); } }
        public static Color LightGreen { get { return Named(0xFF90EE90); } }
        public static Color LightPink { get { return Named(0xFFFFB6C1); } }
        public static Color LightSkyBlue { get { return Named(0xFF87CEFA); } }

        private static readonly Dictionary<uint, string> names = new Dictionary<uint, string>
        {
            { 0xFF000000, "Black" }, { 0xFFFFFFFF, "White" }, { 0x00000000, "Transparent" }, { 0xFFFF0000, "Red" },
            { 0xFF008000, "Green" }, { 0xFF0000FF, "Blue" }, { 0xFF808080, "Gray" }, { 0xFFD3D3D3, "LightGray" },
            { 0xFF90EE90, "LightGreen" }, { 0xFFFFB6C1, "LightPink" }, { 0xFF87CEFA, "LightSkyBlue" }
        };

        public override string ToString()
        {
            string n;
            return names.TryGetValue(unchecked((uint)argb), out n) ? n : "#" + unchecked((uint)argb).ToString("X8");
        }
    }
}
