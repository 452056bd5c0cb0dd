using Android.OS;
using Android.Views;
using SyveTor.Backend;
using SyveTor.Content.Actions;
using SyveTor.Core.UI;
using SyveTor.Core.Utils;
using TorriDor.Droid.Base.Screens;

namespace TorriDor.Droid.Main.MainScreen
{
    /// <summary>
    /// One section of the content on its own screen: its header, description and cards.
    /// </summary>
    public class SectionFragment : RootScreenFragment
    {
        private ShowSectionAction _action;
        private ViewGroup _sectionsView;

        protected override int LayoutResource => Resource.Layout.main_screen_fragment;

        public override ApplicationScreenType ScreenType => ApplicationScreenType.SectionScreen;

        public static SectionFragment NewInstance(Bundle arguments)
        {
            return new SectionFragment { Arguments = arguments };
        }

        protected override void SetupView(View view)
        {
            _sectionsView = view.FindViewById<ViewGroup>(Resource.Id.main_screen_list);
        }

        protected override void SetupAction(BundleAction bundleAction)
        {
            _action = new ShowSectionAction(bundleAction);
            var section = _action.Section;
            if (section != null && _sectionsView != null)
            {
                MainScreenFragment.BindElements(LayoutInflater, _sectionsView, BackendModule.Instance.GetSectionCards(section));
            }
        }
    }
}
