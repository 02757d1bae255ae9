// Stands in for Android.Util.Log: logcat lines "I/TAG: text" written to standard error.
namespace Android.Util
{
    public static class Log
    {
        private static int Write(char level, string tag, string msg)
        {
            System.Console.Error.WriteLine(level + "/" + tag + ": " + msg);
            // Always 1 here; Android's Log methods return the number of bytes written.
            return 1;
        }

        public static int Info(string tag, string msg) { return Write('I', tag, msg); }
        public static int Debug(string tag, string msg) { return Write('D', tag, msg); }
        public static int Error(string tag, string msg) { return Write('E', tag, msg); }
        public static int Warn(string tag, string msg) { return Write('W', tag, msg); }
        public static int Info(string tag, string format, params object[] args) { return Write('I', tag, string.Format(format, args)); }
        public static int Debug(string tag, string format, params object[] args) { return Write('D', tag, string.Format(format, args)); }
        public static int Error(string tag, string format, params object[] args) { return Write('E', tag, string.Format(format, args)); }
        public static int Warn(string tag, string format, params object[] args) { return Write('W', tag, string.Format(format, args)); }
    }
}
