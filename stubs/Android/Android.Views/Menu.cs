// Stand-in for the Android platform: options menus. An activity's menu is made after its first
// resume, as the action bar does; the device lists its items and `menu <item id>` selects one
// (by its id name or its title), submenus' items included.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using StandIn;

namespace Android.Views
{
    public interface IMenu
    {
        IMenuItem FindItem(int id);
        IMenuItem Add(string title);
        IMenuItem Add(int groupId, int itemId, int order, string title);
        bool PerformIdentifierAction(int id, MenuPerformFlags flags);
    }

    public interface IMenuItem
    {
        int ItemId { get; }
        string Title { get; }
        IMenuItem SetTitle(string title);
        IMenuItem SetTitle(int title);
        IMenuItem SetIcon(int iconRes);
    }

    public enum MenuPerformFlags
    {
        None = 0,
    }

    [Hooks]
    class Menu : Java.Lang.Object, IMenu
    {
        static readonly bool described = Device.AddOverlay(Describe);
        static readonly bool command = Device.AddCommand("menu", Select);

        internal readonly List<MenuItem> Items = new List<MenuItem>();
        internal readonly Context Context;
        internal Func<IMenuItem, bool> Selected;

        public Menu(Context context)
        {
            Context = context;
        }

        IEnumerable<MenuItem> All
        {
            get { return Items.SelectMany(i => new[] { i }.Concat(i.SubMenu == null ? new MenuItem[0] : i.SubMenu.All)); }
        }

        public IMenuItem FindItem(int id)
        {
            return All.FirstOrDefault(i => i.ItemId == id);
        }

        public IMenuItem Add(string title)
        {
            return Add(0, 0, 0, title);
        }

        public IMenuItem Add(int groupId, int itemId, int order, string title)
        {
            var item = new MenuItem(this, itemId) { Title = title };
            Items.Add(item);
            return item;
        }

        /// <summary>A popup menu open over the screen, which the device lists and `menu` selects from first.</summary>
        internal static Menu Popup;

        public bool PerformIdentifierAction(int id, MenuPerformFlags flags)
        {
            var item = FindItem(id);
            return item != null && Selected != null && Selected(item);
        }

        static void Describe(StringBuilder screen)
        {
            var top = Device.Current;
            var popup = Popup;
            if (popup != null && top != null)
            {
                screen.Append("  <popup menu>");
                popup.DescribeItems(screen, AppResources.Of(top.GetType().Assembly));
                screen.AppendLine();
            }
            if (top == null || top.OptionsMenu == null || top.OptionsMenu.Items.Count == 0)
                return;
            screen.Append("  <menu>");
            top.OptionsMenu.DescribeItems(screen, AppResources.Of(top.GetType().Assembly));
            screen.AppendLine();
        }

        void DescribeItems(StringBuilder screen, AppResources resources)
        {
            foreach (var item in Items.Where(i => i.Visible))
            {
                var name = resources.NameOf("id", item.ItemId);
                screen.Append(" [").Append(item.Title).Append(name == null ? "" : " #" + name);
                if (item.SubMenu != null)
                {
                    screen.Append(":");
                    item.SubMenu.DescribeItems(screen, resources);
                }
                screen.Append(']');
            }
        }

        static string Select(string[] words)
        {
            var name = string.Join(" ", words.Skip(1));
            Device.Run(() =>
            {
                var top = Device.Current;
                var menu = Popup ?? (top == null ? null : top.OptionsMenu);
                if (menu == null)
                    throw new ArgumentException("no menu on the screen");
                var id = AppResources.Of(top.GetType().Assembly).IdOf("id", name);
                var item = menu.All.FirstOrDefault(i => i.Visible && (id != 0 && i.ItemId == id || i.Title == name));
                if (item == null)
                    throw new ArgumentException("no menu item " + name);
                menu.Selected(item);
            });
            return null;
        }

        /// <summary>Fills a menu from menu XML: items with their ids, titles and submenus.</summary>
        internal void Inflate(XElement xml, AppResources resources)
        {
            foreach (var element in xml.Elements())
            {
                if (element.Name.LocalName == "group")
                {
                    Inflate(element, resources);
                    continue;
                }
                var attrs = new LayoutAttributes(element, resources);
                var item = new MenuItem(this, attrs.Id) { Title = attrs.Text("title"), Visible = attrs.Get("visible") != "false" };
                var sub = element.Element("menu");
                if (sub != null)
                {
                    item.SubMenu = new Menu(Context) { Selected = Selected };
                    item.SubMenu.Inflate(sub, resources);
                }
                Items.Add(item);
            }
        }
    }

    class MenuItem : Java.Lang.Object, IMenuItem
    {
        readonly Menu menu;

        public MenuItem(Menu menu, int id)
        {
            this.menu = menu;
            ItemId = id;
            Visible = true;
        }

        public int ItemId { get; private set; }
        public string Title { get; set; }
        public bool Visible { get; set; }
        public int Icon { get; private set; }
        public Menu SubMenu { get; set; }

        public IMenuItem SetTitle(string title)
        {
            Title = title;
            return this;
        }

        public IMenuItem SetTitle(int title)
        {
            Title = menu.Context.GetString(title);
            return this;
        }

        public IMenuItem SetIcon(int iconRes)
        {
            Icon = iconRes;
            return this;
        }
    }

    public class MenuInflater : Java.Lang.Object
    {
        readonly Context context;

        internal MenuInflater(Context context)
        {
            this.context = context;
        }

        public void Inflate(int menuRes, IMenu menu)
        {
            var resources = context.AppResources;
            ((Menu)menu).Inflate(resources.Xml("menu", menuRes), resources);
        }
    }
}
