/*
 * The notifications list screen. It passes the localized title and the items from
 * SettingsViewFactory to LpViewsFragment, which draws them.
 */
using System.Collections.Generic;
using SyveTor.Backend.UI.Factories;
using SyveTor.Core.UI;
using LpView = SyveTor.View.LpView;
using SyveTor.Texts;

namespace TorriDor.Droid.Settings
{
    public class NotificationSettingsFragment : LpViewsFragment
    {
        public override ApplicationScreenType ScreenType => ApplicationScreenType.NotificationSettings;

        protected override string Title => I18N.NOTIFICATIONS;

        protected override IList<LpView> GetViews() => SettingsViewFactory.GenerateNotificationSettings();
    }
}
