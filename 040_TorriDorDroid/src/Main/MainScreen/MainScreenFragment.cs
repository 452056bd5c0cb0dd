using System.Collections.Generic;
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using Android.Widget;
using SyveTor.Backend;
using SyveTor.Backend.UI;
using SyveTor.Backend.UI.Factories;
using SyveTor.Content.Actions;
using SyveTor.Content.Model;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.UI;
using TorriDor.Droid.Base.Screens;

namespace TorriDor.Droid.Main.MainScreen
{
    /// <summary>
    /// The main screen: the content's sections in their order, each with its header, description
    /// and cards, and its child sections, which open as section screens.
    /// </summary>
    public class MainScreenFragment : RootScreenFragment
    {
        private ViewGroup _sectionsView;
        private View _sidebar;
        private ViewGroup _sidebarItems;

        protected override int LayoutResource => Resource.Layout.main_screen_fragment;

        public override ApplicationScreenType ScreenType => ApplicationScreenType.HomeScreen;

        public static MainScreenFragment NewInstance()
        {
            return new MainScreenFragment();
        }

        protected override void SetupView(View view)
        {
            _sectionsView = view.FindViewById<ViewGroup>(Resource.Id.main_screen_list);
            _sidebar = view.FindViewById(Resource.Id.drawer_container);
            _sidebarItems = view.FindViewById<ViewGroup>(Resource.Id.sidebar_top_items_container);
            view.FindViewById(Resource.Id.view_menu_button).Click += (sender, args) => ToggleSidebar();
            view.FindViewById(Resource.Id.view_profile_text).Click += (sender, args) =>
            {
                _sidebar.Visibility = ViewStates.Gone;
                Task.Run(BackendModule.Instance.Controller.OnClickedToViewProfile);
            };
            UpdateContent();
        }

        /// <summary>
        /// Tells the core the main screen shows (it asks for the geofences' permission, shows the
        /// next message, loads the images).
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            LpBackend.Instance.OnMainScreenOpened();
        }

        /// <summary>
        /// Opens the side menu with the items the core gives now, in their order, or closes it; a
        /// tap on an item closes the menu and runs the item's action.
        /// </summary>
        private void ToggleSidebar()
        {
            if (_sidebar.Visibility == ViewStates.Visible)
            {
                _sidebar.Visibility = ViewStates.Gone;
                return;
            }

            _sidebar.FindViewById<TextView>(Resource.Id.view_profile_text).Text = SyveTor.Texts.I18N.VIEW_PROFILE;
            _sidebarItems.RemoveAllViews();
            var inflater = LayoutInflater.From(_sidebarItems.Context);
            foreach (var item in SidebarViewFactory.GenerateSidebarOptions())
            {
                var row = TextRow(inflater, _sidebarItems, Resource.Layout.sidebar_item, item.Title);
                row.Click += (sender, args) =>
                {
                    _sidebar.Visibility = ViewStates.Gone;
                    Task.Run(item.ClickAction);
                };
                _sidebarItems.AddView(row);
            }

            _sidebar.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Shows the sections as the content module holds them now.
        /// </summary>
        public void UpdateContent()
        {
            if (_sectionsView == null || BackendModule.Instance == null)
            {
                return;
            }

            _sectionsView.RemoveAllViews();
            var inflater = LayoutInflater.From(_sectionsView.Context);
            foreach (var section in BackendModule.Instance.GetMainScreenSections())
            {
                var sectionView = inflater.Inflate(Resource.Layout.main_screen_section, _sectionsView, false);
                var cardsView = sectionView.FindViewById<ViewGroup>(Resource.Id.section_cards);
                BindElements(inflater, cardsView, BackendModule.Instance.GetSectionCards(section));
                foreach (var childSection in section.ChildSections)
                {
                    var childView = (TextView) inflater.Inflate(Resource.Layout.main_screen_child_section, cardsView, false);
                    childView.Text = childSection.HeaderText;
                    var sectionId = childSection.Id;
                    childView.Click += (sender, args) => LpBackend.Instance.Frontend.ShowSectionScreen(new ShowSectionAction { Id = sectionId });
                    cardsView.AddView(childView);
                }

                _sectionsView.AddView(sectionView);
            }
        }

        /// <summary>
        /// Adds a view for each element: headers and texts as text, cards with their text and
        /// short description; a tap on a card hands it to the core.
        /// </summary>
        public static void BindElements(LayoutInflater inflater, ViewGroup parent, IEnumerable<IMainScreenElement> elements)
        {
            foreach (var element in elements)
            {
                switch (element)
                {
                    case BigHeaderElement header:
                        parent.AddView(TextRow(inflater, parent, Resource.Layout.main_screen_header, header.Text));
                        break;
                    case SimpleTextElement text:
                        parent.AddView(TextRow(inflater, parent, Resource.Layout.main_screen_text, text.Text));
                        break;
                    case CardElement cardElement:
                        parent.AddView(CardView(inflater, parent, cardElement.Card));
                        break;
                    default:
                        LpLogger.LOG_W($"MainScreenFragment: no view for {element.ScreenCardType}");
                        break;
                }
            }
        }

        private static View TextRow(LayoutInflater inflater, ViewGroup parent, int layout, string text)
        {
            var view = (TextView) inflater.Inflate(layout, parent, false);
            view.Text = text;
            return view;
        }

        private static View CardView(LayoutInflater inflater, ViewGroup parent, Card card)
        {
            var view = inflater.Inflate(Resource.Layout.main_screen_card, parent, false);
            view.FindViewById<TextView>(Resource.Id.card_text).Text = card.PreviewText;
            var shortDescription = view.FindViewById<TextView>(Resource.Id.short_description);
            shortDescription.Text = card.ShortDescription;
            shortDescription.Visibility = string.IsNullOrEmpty(card.ShortDescription) ? ViewStates.Gone : ViewStates.Visible;
            view.Click += (sender, args) => Task.Run(card.OnClicked);
            return view;
        }
    }
}
