/*
 * Builds the list of sidebar menu items in a fixed order. About comes first, followed by
 * invite-a-friend, digital ordering, split order and settings when each is available, then tech
 * support and a debug entry in debug builds. The public id entry is always last. Each item pairs a
 * label, a one-character string, a menu type and an action that resolves its module singleton when
 * clicked. Optional entries are included only when their module instance exists and reports that
 * it should be shown.
 */
using System.Collections.Generic;
using SyveTor.Backend.UI.LpViews;
using System;
using SyveTor.Core.Modules;
using SyveTor.Hints;
using SyveTor.Texts;
using SyveTor.OpenUrl;
using SyveTor.OpenUrl.Model;
using SyveTor.DigitalOrdering;
using SyveTor.Loyalty;
using SyveTor.Partner;
using SyveTor.Support;
using SyveTor.Messages;
using SyveTor.Core;
using SyveTor.Languages;
using SyveTor.InviteFriend;

namespace SyveTor.Backend.UI.Factories
{
    public static class SidebarViewFactory
    {
        public static IList<SidebarItem> GenerateSidebarOptions()
        {
            var items = new List<SidebarItem>();

            items.Add(new SidebarItem(I18N.NAVIGATION_ABOUT_US, "H", SidebarMenuItemType.AboutAs, () =>
            {
                BaseModule<PartnerModule, PartnerModel>.Instance.Controller.OnShowAboutScreen();
            }));

            var inviteFriendModule = BaseModule<InviteFriendModule, InviteFriendModel>.Instance;
            if (inviteFriendModule != null && inviteFriendModule.Enabled)
            {
                items.Add(new SidebarItem(I18N.NAVIGATION_SHARE_WITH_FRIEND, "G", SidebarMenuItemType.ShareWithFriend, async () =>
                {
                    await BaseModule<InviteFriendModule, InviteFriendModel>.Instance.Controller.OnShowInviteFriendScreen();
                }));
            }

            var digitalOrderingModule = BaseModule<DigitalOrderingModule, DigitalOrderingModel>.Instance;
            // The digital ordering module supplies its own item, and it is added only when the
            // module exists and returns a non-null item.
            var digitalOrderingMenu = digitalOrderingModule?.GetSidebarItem();
            if (digitalOrderingMenu != null)
            {
                items.Add(digitalOrderingMenu);
            }

            var module = BaseModule<OpenUrlModule, OpenUrlModel>.Instance;
            if (module != null && module.NeedToShowNavigationDrawerSplitOrder())
            {
                // The split-order card is fetched once while the list is built; its preview text
                // becomes the label and its OnClicked runs on click.
                OpenUrlCard splitOrder = module.GetSplitOrderCard();
                items.Add(new SidebarItem(splitOrder.PreviewText, "q", SidebarMenuItemType.SplitOrder, () =>
                {
                    splitOrder.OnClicked();
                }));
            }

            // Settings appears only if the settings factory would produce at least one entry.
            if (SettingsViewFactory.GenerateMainSettings().Count > 0)
            {
                items.Add(new SidebarItem(I18N.NAVIGATION_SETTINGS, "F", SidebarMenuItemType.Settings, () =>
                {
                    BaseModule<BackendModule, BackendModel>.Instance.Controller.OnShowSettingsScreen();
                }));
            }

            items.Add(new SidebarItem(I18N.NAVIGATION_TECHSUPPORT, "E", SidebarMenuItemType.Techsupport, async () =>
            {
                await BaseModule<SupportModule, SupportModel>.Instance.Controller.OnOpenSupport();
            }));

            if (Engine.Instance.Configuration.Debug)
            {
                items.Add(new SidebarItem("Debug", "p", SidebarMenuItemType.Debug, () =>
                {
                    BaseModule<BackendModule, BackendModel>.Instance.Controller.ShowDebugScreen();
                }));
            }

            var credentials = Engine.Instance.Credentials.PublicId;
            // For right-to-left languages the label is mirrored; with id 12345 and label L, RTL
            // gives " 12345 :L" and otherwise "L: 12345 ".
            var readableId = BaseModule<LanguagesModule, LanguagesModel>.Instance.IsRtlSelected() ? " " + credentials + " :" + I18N.NAVIGATION_USER_ID : I18N.NAVIGATION_USER_ID + ": " + credentials + " ";
            items.Add(new SidebarItem(readableId, ",", SidebarMenuItemType.PublicId, () =>
            {
                // The click copies the public id read from credentials at click time and then
                // shows a confirmation popup.
                BaseModule<BackendModule, BackendModel>.Instance.Controller.CopyPublicId(Engine.Instance.Credentials.PublicId.ToString());
                BaseModule<MessagesModule, MessagesModel>.Instance.Controller.ShowPopupMesssage(I18N.NAVIGATION_USER_ID_POPUP_MESSAGE);
            }));

            return items;
        }
    }
}
