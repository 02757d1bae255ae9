// Stands in for the Java exceptions of Java.Lang that the stand-in throws (Throwable is a System.Exception, as in Xamarin).
namespace Java.Lang
{
    /// <summary>
    /// Only a message constructor here; Xamarin's Java exception classes also take no arguments or
    /// an inner Throwable.
    /// </summary>
    public class Throwable : System.Exception
    {
        public Throwable(string message) : base(message)
        {
        }
    }

    public class Exception : Throwable
    {
        public Exception(string message) : base(message)
        {
        }
    }

    public class RuntimeException : Exception
    {
        public RuntimeException(string message) : base(message)
        {
        }
    }

    public class IllegalStateException : RuntimeException
    {
        public IllegalStateException(string message) : base(message)
        {
        }
    }

    public class IllegalArgumentException : RuntimeException
    {
        public IllegalArgumentException(string message) : base(message)
        {
        }
    }
}

namespace Java.Lang
{
    public class IndexOutOfBoundsException : RuntimeException
    {
        public IndexOutOfBoundsException(string message) : base(message)
        {
        }
    }
}

namespace Java.Lang
{
    public class ClassCastException : RuntimeException
    {
        public ClassCastException(string message) : base(message)
        {
        }
    }
}
