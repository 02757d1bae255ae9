// Stands in for Android.Views' options menu: IMenu, IMenuItem and MenuInflater reading Resources/menu/NAME.xml.
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Android.Content;

namespace Android.Views
{
    public interface IMenu : Android.Runtime.IJavaObject
    {
        IMenuItem Add(string title);
        IMenuItem Add(int groupId, int itemId, int order, string title);
        int Size();
        IMenuItem GetItem(int index);
        void Clear();
    }

    public interface IMenuItem : Android.Runtime.IJavaObject
    {
        int ItemId { get; }
        Java.Lang.ICharSequence TitleFormatted { get; }
        bool IsVisible { get; }
        IMenuItem SetVisible(bool visible);
        IMenuItem SetTitle(string title);
    }

    internal sealed class MenuImpl : Java.Lang.Object, IMenu
    {
        internal readonly List<MenuItemImpl> Items = new List<MenuItemImpl>();

        internal MenuImpl(Context context)
        {
        }

        public IMenuItem Add(string title)
        {
            return Add(0, 0, 0, title);
        }

        /// <summary>
        /// groupId and order are ignored: items keep insertion order here, whereas Android places
        /// them by their order.
        /// </summary>
        public IMenuItem Add(int groupId, int itemId, int order, string title)
        {
            var i = new MenuItemImpl(this, itemId, order, title);
            Items.Add(i);
            return i;
        }

        internal MenuItemImpl Find(int id)
        {
            return Items.FirstOrDefault(i => i.ItemId == id);
        }

        public int Size()
        {
            return Items.Count;
        }

        public IMenuItem GetItem(int index)
        {
            return Items[index];
        }

        public void Clear()
        {
            Items.Clear();
        }
    }

    internal sealed class MenuItemImpl : Java.Lang.Object, IMenuItem
    {
        private string title;

        internal MenuItemImpl(MenuImpl menu, int id, int order, string title)
        {
            ItemId = id;
            this.title = title;
            IsVisible = true;
        }

        public int ItemId { get; private set; }

        public Java.Lang.ICharSequence TitleFormatted
        {
            get { return new Java.Lang.String(title); }
        }

        public bool IsVisible { get; private set; }

        public IMenuItem SetVisible(bool visible)
        {
            IsVisible = visible;
            return this;
        }

        public IMenuItem SetTitle(string title)
        {
            this.title = title;
            return this;
        }

        public override string ToString()
        {
            return title;
        }
    }

    public class MenuInflater : Java.Lang.Object
    {
        private readonly Context context;

        public MenuInflater(Context context)
        {
            this.context = context;
        }

        public void Inflate(int menuRes, IMenu menu)
        {
            var res = context.Resources;
            if (res.GetResourceTypeName(menuRes) != "menu")
            {
                throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + menuRes.ToString("x") + " is not a menu");
            }
            var doc = new XmlDocument();
            doc.Load(res.File(menuRes));
            Read(doc.DocumentElement, menu);
        }

        private void Read(XmlElement e, IMenu menu)
        {
            foreach (var c in e.ChildNodes.OfType<XmlElement>())
            {
                if (c.Name == "group")
                {
                    // The group's own attributes, such as visible or enabled, aren't applied to
                    // its items here, unlike Android.
                    Read(c, menu);
                    continue;
                }
                if (c.Name != "item")
                {
                    continue;
                }
                string id = LayoutInflater.Attr(c, "id");
                int itemId = id == "" ? 0 : Phone.Device.Current.ResourceId("id", id.Substring(id.IndexOf('/') + 1));
                // Only id, title and visible are read here; Android also reads icon, enabled,
                // checkable, orderInCategory and showAsAction, and builds a submenu from a nested
                // menu element.
                var item = menu.Add(0, itemId, 0, context.Resources.Text(LayoutInflater.Attr(c, "title")));
                if (LayoutInflater.Attr(c, "visible") == "false")
                {
                    item.SetVisible(false);
                }
            }
        }
    }
}
