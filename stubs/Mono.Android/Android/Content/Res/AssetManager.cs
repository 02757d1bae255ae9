// Stands in for Android.Content.Res.AssetManager: opens files of the app's Assets folder.
using System.IO;

namespace Android.Content.Res
{
    public class AssetManager : Java.Lang.Object
    {
        private readonly string folder;

        internal AssetManager(string folder)
        {
            this.folder = folder;
        }

        public Stream Open(string fileName)
        {
            // Backslashes are turned into slashes here before the lookup, whereas Android's
            // AssetManager takes the path as given.
            string path = Path.Combine(folder, fileName.Replace('\\', '/'));
            if (!System.IO.File.Exists(path))
            {
                throw new Java.IO.FileNotFoundException(fileName);
            }
            return System.IO.File.OpenRead(path);
        }

        public string[] List(string path)
        {
            string dir = Path.Combine(folder, path);
            if (!Directory.Exists(dir))
            {
                return new string[0];
            }
            var entries = Directory.GetFileSystemEntries(dir);
            for (int i = 0; i < entries.Length; i++)
            {
                entries[i] = Path.GetFileName(entries[i]);
            }
            System.Array.Sort(entries, System.StringComparer.Ordinal);
            return entries;
        }
    }
}
