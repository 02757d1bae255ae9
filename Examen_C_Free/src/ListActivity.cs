/*
 * Holds the data and adapter behind an icon-and-title list. Each ItemListBonus pairs a drawable
 * resource id with a title; ListBonusAdapter reads the shared list for Count and items and builds
 * each row in GetView. A row that fails to fill shows a toast and is still returned. Izbranoe adds
 * no code of its own; only its attribute sets a title, icon and theme.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;

namespace Examen_C_Free
{
    [Activity(Label = "Работа над ошибками", Icon = "@drawable/iconT", Theme = "@style/MyTheme")]
    public class Izbranoe : AppCompatActivity
    {
    }

    public class ItemListBonus
    {
        /// <summary>
        /// Drawable resource id; GetView passes it to SetImageResource.
        /// </summary>
        public int icon;
        public string title;

        public ItemListBonus()
        {
        }

        public ItemListBonus(int _icon, string _title)
        {
            this.icon = _icon;
            this.title = _title;
        }
    }

    /// <summary>
    /// Adapter showing ItemListBonus entries as an icon and title per row; the list is used as
    /// given, not copied.
    /// </summary>
    public class ListBonusAdapter : BaseAdapter<ItemListBonus>
    {
        private Activity context;
        public List<ItemListBonus> list;

        public ListBonusAdapter(Activity _context, List<ItemListBonus> _list)
            : base()
        {
            this.context = _context;
            this.list = _list;
        }

        public override int Count
        {
            // Count and the indexer read the shared list on every call, so later changes to it
            // show up in later calls.
            get { return this.list.Count; }
        }

        public override ItemListBonus this[int position]
        {
            get { return this.list[position]; }
        }

        public override long GetItemId(int position)
        {
            // The id is only the position, so an item's id changes if the list is reordered.
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            ItemListBonus mItemListBonus = this[position];

            // Always inflates a new row and ignores convertView, so rows are never reused; if
            // inflation throws, convertView is returned unchanged.
            try
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.listview_bonus, parent, false);
            }
            catch
            {
            }

            if (view != null)
            {
                // A missing view or a bad icon id shows a toast instead of throwing, and the row
                // is still returned, possibly half filled.
                try
                {
                    var textTitle = view.FindViewById<TextView>(Resource.Id.listview_bonus_title);
                    textTitle.Text = mItemListBonus.title;
                    using (var imageIcon = view.FindViewById<ImageView>(Resource.Id.listview_bonus_icon))
                    {
                        imageIcon.SetImageResource(mItemListBonus.icon);
                    }
                }
                catch
                {
                    Toast.MakeText(context, "Ошибка элемента бонуса", ToastLength.Long).Show();
                }
            }
                return view;
        }
   }
}
