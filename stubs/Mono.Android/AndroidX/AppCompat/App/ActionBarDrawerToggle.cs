// Stands in for AndroidX.AppCompat.App.ActionBarDrawerToggle: ties the action bar's home button to a DrawerLayout.
using Android.Views;

namespace AndroidX.AppCompat.App
{
    public class ActionBarDrawerToggle : Java.Lang.Object, AndroidX.DrawerLayout.Widget.DrawerLayout.IDrawerListener
    {
        private readonly AndroidX.DrawerLayout.Widget.DrawerLayout drawerLayout;

        public ActionBarDrawerToggle(Android.App.Activity activity, AndroidX.DrawerLayout.Widget.DrawerLayout drawerLayout, int openDrawerContentDescRes, int closeDrawerContentDescRes)
        {
            this.drawerLayout = drawerLayout;
            DrawerIndicatorEnabled = true;
            // The open and close description strings are looked up and then dropped; AndroidX
            // keeps them as the home button's accessibility text.
            activity.Resources.GetString(openDrawerContentDescRes);
            activity.Resources.GetString(closeDrawerContentDescRes);
        }

        public bool DrawerIndicatorEnabled { get; set; }

        // The indicator shows the drawer's state: the stand-in keeps it for the screen's "[up]" mark.
        public void SyncState()
        {
        }

        public void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            SyncState();
        }

        public bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item != null && item.ItemId == Android.Resource.Id.Home && DrawerIndicatorEnabled)
            {
                Toggle();
                return true;
            }
            return false;
        }

        private void Toggle()
        {
            // This stub toggles the first drawer child, whatever its side, where AndroidX toggles
            // the drawer on the start side.
            var d = System.Linq.Enumerable.FirstOrDefault(drawerLayout.Drawers);
            if (d == null)
            {
                return;
            }
            var view = View.Wrap(d);
            if (drawerLayout.IsDrawerOpen(view))
            {
                drawerLayout.CloseDrawer(view);
            }
            else
            {
                drawerLayout.OpenDrawer(view);
            }
        }

        public virtual void OnDrawerOpened(View drawerView)
        {
        }

        public virtual void OnDrawerClosed(View drawerView)
        {
        }
    }
}
