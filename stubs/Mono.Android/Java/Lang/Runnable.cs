// Stands in for Java.Lang.IRunnable and Java.Lang.Runnable: a piece of work wrapped for Java.
using System;

namespace Java.Lang
{
    public interface IRunnable : Android.Runtime.IJavaObject
    {
        void Run();
    }

    public class Runnable : Object, IRunnable
    {
        private readonly Action handler;

        public Runnable(Action handler)
        {
            this.handler = handler;
        }

        public void Run()
        {
            if (handler != null)
            {
                handler();
            }
        }
    }
}
