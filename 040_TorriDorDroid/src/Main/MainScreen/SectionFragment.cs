/*
 * Shows one content section as a flat column of views, without a recycler. SetupView only finds
 * the container. SetupAction, which gets the screen's bundle action, then reads the section, picks
 * the customization of its parent section and adds one view per element the backend gives for it.
 * SetupView therefore has to run first, or nothing is added. Headers and texts become text rows,
 * cards use the same card builder as the main screen's default style, and any other element kind
 * is only logged.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using SyveTor.Backend;
using SyveTor.Backend.UI;
using SyveTor.Content.Actions;
using SyveTor.Content.Model;
using SyveTor.Content.Model.Customization;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.UI;
using SyveTor.Core.Utils;
using TorriDor.Droid.Base.Screens;
using TorriDor.Droid.Main.MainScreen.ViewHolders;

namespace TorriDor.Droid.Main.MainScreen
{
    /// <summary>
    /// One section of the content on its own screen: its header, description and all its cards,
    /// in the cards style of the section (a child section's parent).
    /// </summary>
    public class SectionFragment : RootScreenFragment
    {
        private ShowSectionAction _action;
        private ViewGroup _sectionsView;

        protected override int LayoutResource => Resource.Layout.section_fragment;

        public override ApplicationScreenType ScreenType => ApplicationScreenType.SectionScreen;

        public static SectionFragment NewInstance(Bundle arguments)
        {
            return new SectionFragment { Arguments = arguments };
        }

        protected override void SetupView(View view)
        {
            _sectionsView = view.FindViewById<ViewGroup>(Resource.Id.section_cards);
        }

        protected override void SetupAction(BundleAction bundleAction)
        {
            _action = new ShowSectionAction(bundleAction);
            var section = _action.Section;
            if (section == null || _sectionsView == null)
            {
                return;
            }

            // A parent section is its own parent. A child section is looked up by its ParentId,
            // and any other kind of section looks up id 0. A lookup that finds nothing, or finds
            // something that is not a ParentSection, leaves parent null.
            var parent = section as ParentSection ?? LpBackend.Instance.GetSection((section as ChildSection)?.ParentId ?? 0) as ParentSection;
            // Without a parent, the cards fall back to a customization built from the section's
            // own id.
            var customization = parent?.ParentSectionCustomization ?? new ParentSectionCustomization(section.Id);
            var inflater = LayoutInflater.From(_sectionsView.Context);
            foreach (var element in BackendModule.Instance.GetSectionCards(section))
            {
                switch (element)
                {
                    case BigHeaderElement header:
                        _sectionsView.AddView(TextRow(inflater, Resource.Layout.main_screen_header, header.Text));
                        break;
                    case SimpleTextElement text:
                        _sectionsView.AddView(TextRow(inflater, Resource.Layout.main_screen_text, text.Text));
                        break;
                    case CardElement cardElement:
                        // An empty LpRect: unlike the main screen, the card gets no rect from the
                        // content module's layout.
                        _sectionsView.AddView(DefaultSectionViewHolder.CardView(_sectionsView, cardElement.Card, customization, new LpRect()));
                        break;
                    default:
                        LpLogger.LOG_W($"SectionFragment: no view for {element.ScreenCardType}");
                        break;
                }
            }
        }

        private View TextRow(LayoutInflater inflater, int layout, string text)
        {
            // Inflated against the container for its layout parameters but not attached; the
            // caller adds it.
            var view = (TextView) inflater.Inflate(layout, _sectionsView, false);
            view.Text = text;
            return view;
        }
    }
}
