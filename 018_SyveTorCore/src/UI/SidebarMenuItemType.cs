/*
 * Kinds of side menu entries, from the main screen and profile through settings, support and
 * debug.
 */
namespace SyveTor.Core.UI
{
    public enum SidebarMenuItemType
    {
        Main, 
        AboutAs, 
        ShareWithFriend, 
        UserProfile,
        ShowMenu,
        OrdersHistory,
        SplitOrder,
        Settings,
        Techsupport,
        Debug
    }
}
