/*
 * Immutable sidebar menu entry that holds a title, an icon, an item type and the action to run on
 * click, all set once by the constructor.
 */
using System;

namespace SyveTor.Backend.UI.LpViews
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
