// Stands in for Android.Net.Uri: a parsed URI string.
namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        private readonly string text;

        private Uri(string text)
        {
            // A null string becomes empty text here, where Android's Uri.Parse throws.
            this.text = text ?? "";
        }

        public static Uri Parse(string uriString)
        {
            return new Uri(uriString);
        }

        public string Scheme
        {
            get
            {
                int i = text.IndexOf(':');
                return i > 0 ? text.Substring(0, i) : null;
            }
        }

        public override string ToString()
        {
            return text;
        }
    }
}
