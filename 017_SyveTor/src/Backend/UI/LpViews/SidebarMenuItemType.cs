/*
 * Identifies sidebar entries; the sidebar factory assigns these to the items it builds.
 */
namespace SyveTor.Backend.UI.LpViews
{
    public enum SidebarMenuItemType
    {
        Main,
        AboutAs,
        ShareWithFriend,
        ShowMenu,
        OrdersHistory,
        SplitOrder,
        Settings,
        Techsupport,
        Debug,
        PublicId,
    }
}
