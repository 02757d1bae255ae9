/*
 * Drawer toggle that passes both string resources to the base toggle and, after the base handles
 * each drawer event, uses the same resources to set the host's action bar title. The host must
 * already have a support action bar when the drawer first moves.
 */
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.DrawerLayout.Widget;

namespace Examen_C_Free
{
    /// <summary>
    /// Переключатель бокового меню: при открытии и закрытии меняет заголовок на OpenDrawer или
    /// CloseDrawer.
    /// </summary>
    public class MyActionBarDrawerToggle : ActionBarDrawerToggle
    {
        private AppCompatActivity mHostActivity;
        /// <summary>
        /// These are resource ids, not text; SetTitle resolves them again at each open or close.
        /// </summary>
        private int mOpenedResource;
        private int mClosedResource;

        public MyActionBarDrawerToggle(AppCompatActivity host, DrawerLayout drawerLayout, int openedResource, int closedResource)
            : base(host, drawerLayout, openedResource, closedResource)
        {
            mHostActivity = host;
            mOpenedResource = openedResource;
            mClosedResource = closedResource;
        }

        public override void OnDrawerOpened(View drawerView)
        {
            base.OnDrawerOpened(drawerView);
            mHostActivity.SupportActionBar.SetTitle(mOpenedResource);
        }

        public override void OnDrawerClosed(View drawerView)
        {
            base.OnDrawerClosed(drawerView);
            mHostActivity.SupportActionBar.SetTitle(mClosedResource);
        }
    }
}
