// Stand-in for the Android platform: android.widget.PopupMenu. Shown, it lies over the screen: the
// device lists its items and `menu <item>` picks one (by its id name or its title); `back` closes it.
using System;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class PopupMenu : Java.Lang.Object
    {
        readonly Menu menu;

        public PopupMenu(Context context, View anchor)
        {
            menu = new Menu(context);
            menu.Selected = item =>
            {
                Dismiss();
                var handler = MenuItemClick;
                if (handler != null)
                    handler(this, new MenuItemClickEventArgs(true, item));
                return true;
            };
        }

        public IMenu Menu
        {
            get { return menu; }
        }

        public event EventHandler<MenuItemClickEventArgs> MenuItemClick;

        public void Show()
        {
            Android.Views.Menu.Popup = menu;
        }

        public void Dismiss()
        {
            if (Android.Views.Menu.Popup == menu)
                Android.Views.Menu.Popup = null;
        }

        public class MenuItemClickEventArgs : EventArgs
        {
            public MenuItemClickEventArgs(bool handled, IMenuItem item)
            {
                Handled = handled;
                Item = item;
            }

            public bool Handled { get; set; }

            public IMenuItem Item { get; private set; }
        }
    }
}
