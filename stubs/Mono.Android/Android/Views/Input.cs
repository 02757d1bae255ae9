// Stands in for Android.Views' key and touch input: Keycode, KeyEvent, MotionEvent, GravityFlags.
using System;

namespace Android.Views
{
    public enum Keycode
    {
        Home = 3,
        Back = 4,
        Menu = 82
    }

    public enum KeyEventActions
    {
        Down = 0,
        Up = 1
    }

    public class KeyEvent : Java.Lang.Object
    {
        /// <summary>
        /// code is dropped here, unlike Android's KeyEvent, which keeps it as KeyCode.
        /// </summary>
        public KeyEvent(KeyEventActions action, Keycode code)
        {
            Action = action;
        }

        public KeyEventActions Action { get; private set; }
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2
    }

    public class MotionEvent : Java.Lang.Object
    {
        /// <summary>
        /// x and y are dropped here, unlike Android's GetX and GetY.
        /// </summary>
        internal MotionEvent(MotionEventActions action, float x, float y)
        {
            Action = action;
        }

        public MotionEventActions Action { get; private set; }
    }

    [Flags]
    public enum GravityFlags
    {
        Top = 48,
        Bottom = 80,
        Left = 3,
        Right = 5,
        Start = 8388611,
    }
}
