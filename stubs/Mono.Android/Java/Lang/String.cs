// Stands in for Java.Lang.String: a Java string object.
namespace Java.Lang
{
    public sealed class String : Object, ICharSequence
    {
        private readonly string value;

        public String(string value)
        {
            this.value = value ?? "";
        }

        public int Length()
        {
            return value.Length;
        }

        public override string ToString()
        {
            return value;
        }
    }

    /// <summary>
    /// Empty here; Xamarin's declares CharAt, Length and SubSequence.
    /// </summary>
    public interface ICharSequence : Android.Runtime.IJavaObject
    {
    }
}
