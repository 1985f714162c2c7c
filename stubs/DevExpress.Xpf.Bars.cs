// Stand-in for DevExpress.Xpf.Bars: the main menu turns its sub items into plain WPF menu items,
// resolving each link through its BarItemName.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/bars", "DevExpress.Xpf.Bars")]

namespace DevExpress.Xpf.Bars
{
    [RuntimeNameProperty("Name")]
    public class BarItem
    {
        public string Name { get; set; }
        public object Content { get; set; }
    }

    public class BarItemLink
    {
        public string BarItemName { get; set; }
    }

    public class BarButtonItemLink : BarItemLink { }

    public class BarLinkContainerItemLink : BarItemLink { }

    [ContentProperty("ItemLinks")]
    public class BarLinkContainerItem : BarItem
    {
        public List<BarItemLink> ItemLinks { get; } = new List<BarItemLink>();
    }

    public class BarSubItem : BarLinkContainerItem { }

    /// <summary>
    /// This stub passes no data, unlike DevExpress, whose ItemClickEventArgs gives the clicked Item
    /// and Link.
    /// </summary>
    public class ItemClickEventArgs : EventArgs { }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarButtonItem : BarItem
    {
        public event ItemClickEventHandler ItemClick;

        internal void RaiseItemClick() { ItemClick?.Invoke(this, new ItemClickEventArgs()); }
    }

    [ContentProperty("BarItems")]
    public class MainMenuControl : Menu
    {
        public List<BarItem> BarItems { get; } = new List<BarItem>();

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            // The menu is built once, here, so bar items or links changed after initialization
            // never appear in this stub, unlike DevExpress, which keeps its bars in step.
            foreach (BarSubItem subItem in BarItems.OfType<BarSubItem>())
            {
                Items.Add(AddLinks(new MenuItem { Header = subItem.Content }, subItem));
            }
        }

        MenuItem AddLinks(MenuItem menuItem, BarLinkContainerItem container)
        {
            foreach (BarItemLink link in container.ItemLinks)
            {
                BarItem item = BarItems.First(i => i.Name == link.BarItemName);
                if (item is BarButtonItem button)
                {
                    MenuItem buttonItem = new MenuItem { Header = button.Content };
                    buttonItem.Click += (sender, e) => button.RaiseItemClick();
                    menuItem.Items.Add(buttonItem);
                }
                else
                {
                    AddLinks(menuItem, (BarLinkContainerItem)item);
                }
            }
            return menuItem;
        }
    }
}
