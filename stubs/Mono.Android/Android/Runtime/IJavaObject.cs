// Stands in for Android.Runtime of Mono.Android: the interface of objects that have a Java peer.
using System;

namespace Android.Runtime
{
    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }
}
