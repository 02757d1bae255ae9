// Stands in for Java.Lang.Object of Mono.Android: the C# wrapper of a Java object; Dispose releases the wrapper only.
using System;

namespace Java.Lang
{
    public class Object : IDisposable, Android.Runtime.IJavaObject
    {
        private static long nextHandle = 1;
        /// <summary>
        /// A counter value, not a JNI object reference as in Mono.Android.
        /// </summary>
        private IntPtr handle;

        public Object()
        {
            handle = new IntPtr(System.Threading.Interlocked.Increment(ref nextHandle));
        }

        public IntPtr Handle
        {
            get { return handle; }
        }

        internal void Rebind()
        {
            handle = new IntPtr(System.Threading.Interlocked.Increment(ref nextHandle));
        }

        internal bool IsDisposed
        {
            get { return handle == IntPtr.Zero; }
        }

        public void Dispose()
        {
            if (handle == IntPtr.Zero)
            {
                return;
            }
            Dispose(true);
            handle = IntPtr.Zero;
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public override string ToString()
        {
            // Mono.Android calls Java's toString here instead.
            return GetType().FullName + "@" + handle.ToString("x");
        }
    }
}
