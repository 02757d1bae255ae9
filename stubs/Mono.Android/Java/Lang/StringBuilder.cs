// Stands in for Java.Lang.StringBuilder: Java's mutable string.
namespace Java.Lang
{
    public sealed class StringBuilder : Object, ICharSequence
    {
        private readonly System.Text.StringBuilder sb = new System.Text.StringBuilder();

        public StringBuilder Append(string s)
        {
            sb.Append(s ?? "null");
            return this;
        }

        public StringBuilder Append(int i)
        {
            sb.Append(i);
            return this;
        }

        public int Length()
        {
            return sb.Length;
        }

        public override string ToString()
        {
            return sb.ToString();
        }
    }
}
