/*
 * Immutable data for one sidebar menu entry: a title, an icon, an item type and a ClickAction
 * delegate, all set once in the constructor without null checks.
 */
using System;

namespace SyveTor.Core.UI
{
    public class SidebarItem
    {
        public string Title { get; }
        public string Icon { get; }
        public SidebarMenuItemType ItemType { get; }
        public Action ClickAction { get; }

        public SidebarItem(string title, string icon, SidebarMenuItemType itemType, Action clickAction)
        {
            Title = title;
            Icon = icon;
            ItemType = itemType;
            ClickAction = clickAction;
        }
    }
}
