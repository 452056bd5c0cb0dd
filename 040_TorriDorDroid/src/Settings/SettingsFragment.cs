/*
 * The main settings screen. LpViewsFragment draws the main-settings items from SettingsViewFactory
 * under the localized settings title.
 */
using System.Collections.Generic;
using SyveTor.Backend.UI.Factories;
using SyveTor.Core.UI;
using LpView = SyveTor.View.LpView;
using SyveTor.Texts;

namespace TorriDor.Droid.Settings
{
    public class SettingsFragment : LpViewsFragment
    {
        public override ApplicationScreenType ScreenType => ApplicationScreenType.SettingsScreen;

        protected override string Title => I18N.SETTINGS;

        protected override IList<LpView> GetViews() => SettingsViewFactory.GenerateMainSettings();
    }
}
