// Stands in for Java.Util.ArrayList: a Java list of objects.
using System.Collections.Generic;

namespace Java.Util
{
    public class ArrayList : Java.Lang.Object
    {
        private readonly List<Java.Lang.Object> items = new List<Java.Lang.Object>();

        public bool Add(Java.Lang.Object item)
        {
            items.Add(item);
            return true;
        }

        public Java.Lang.Object Get(int index)
        {
            if (index < 0 || index >= items.Count)
            {
                throw new Java.Lang.IndexOutOfBoundsException("Index: " + index + ", Size: " + items.Count);
            }
            return items[index];
        }

        public int Size()
        {
            return items.Count;
        }

        public void Clear()
        {
            items.Clear();
        }
    }
}
