/*
 * Binds a parent section into a row whose body depends on its SectionStyle. Slider and
 * SmallSlideshow put the cards into a horizontal RecyclerView; its adapter is made on the first
 * such bind and only refreshed with the cards on later binds. ChildSectionsList and every other
 * style fill the plain card container, which each bind empties first. The static CardView builder
 * is shared with SectionFragment, so a change to a card's container or click reaches both screens.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using SyveTor.Backend.UI;
using SyveTor.Content;
using SyveTor.Content.Model;
using SyveTor.Content.Model.Customization;
using SyveTor.Core;
using TorriDor.Droid.Main.MainScreen.CardContainers;
using TorriDor.Droid.Main.MainScreen.ChildSectionContainers;

namespace TorriDor.Droid.Main.MainScreen.ViewHolders
{
    /// <summary>
    /// A parent section in the default, slider and child-section-list styles: its header with the
    /// all button, then its cards in the section's cards style (side by side in a slider) or its
    /// child sections; a tap on a card hands it to the core, one on a child section opens it.
    /// </summary>
    public class DefaultSectionViewHolder : SectionViewHolder
    {
        private readonly ViewGroup _cards;
        private readonly RecyclerView _slider;
        private readonly TextView _allButton;
        private HorizontalSlideShowAdapter _sliderAdapter;

        /// <summary>
        /// Lets the Android runtime recreate the holder from its Java peer; this path sets no
        /// fields.
        /// </summary>
        public DefaultSectionViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public DefaultSectionViewHolder(View itemView, ParentSection section) : base(itemView)
        {
            Section = section;
            _cards = itemView.FindViewById<ViewGroup>(Resource.Id.section_cards);
            _slider = itemView.FindViewById<RecyclerView>(Resource.Id.list);
            _allButton = itemView.FindViewById<TextView>(Resource.Id.all_button);
            // Reads Section at click time, so after a rebind the button opens the section bound
            // last.
            _allButton.Click += (sender, args) => LpBackend.Instance.OnClickedSection(Section.Id);
        }

        public override void Bind(int position, IMainScreenElement dataItem)
        {
            // An element that is not a ParentSectionElement keeps the section already held, first
            // the one given to the constructor.
            Section = (dataItem as ParentSectionElement)?.ParentSection ?? Section;
            // Starts at 0 and grows by the header's current height; a header not laid out yet has
            // height 0.
            var headerSize = 0f;
            SetSectionHeader(ref headerSize);
            BindHeaderText();
            _allButton.Visibility = Section.NeedToShowAllButton() ? ViewStates.Visible : ViewStates.Gone;

            var customization = Section.ParentSectionCustomization;
            var cards = Section.GetCards();
            var rects = ContentModule.Instance.Controller.GetCardRectsInSection(Section);
            _cards.RemoveAllViews();
            switch (customization.SectionStyle)
            {
                case ParentSectionCustomization.SectionStyles.Slider:
                case ParentSectionCustomization.SectionStyles.SmallSlideshow:
                    _slider.Visibility = ViewStates.Visible;
                    // The adapter, its customization and its rect come from the first bind (the
                    // first card rect, or an empty one); later binds only pass the new cards.
                    if (_sliderAdapter == null)
                    {
                        _sliderAdapter = new HorizontalSlideShowAdapter(customization);
                        _sliderAdapter.Rect = rects.Values.FirstOrDefault() ?? new LpRect();
                        _slider.SetLayoutManager(new LinearLayoutManager(_slider.Context, LinearLayoutManager.Horizontal, false));
                        _slider.SetAdapter(_sliderAdapter);
                    }
                    _sliderAdapter.Update(cards);
                    break;
                case ParentSectionCustomization.SectionStyles.ChildSectionsList:
                    _slider.Visibility = ViewStates.Gone;
                    foreach (var childSection in Section.ChildSections)
                    {
                        var container = new ChildSectionViewContainer();
                        // Every child container gets the rect of the parent section, not one of
                        // its own.
                        var view = container.Inflate(_cards, ContentModule.Instance.Controller.GetSectionRect(Section) ?? new LpRect());
                        container.Setup(customization);
                        container.Bind(childSection);
                        // Each click handler holds the id of its own child section.
                        var sectionId = childSection.Id;
                        view.Click += (sender, args) => LpBackend.Instance.OnClickedSection(sectionId);
                        _cards.AddView(view);
                    }
                    break;
                default:
                    _slider.Visibility = ViewStates.Gone;
                    // Only cards with a rect from the content module are shown. For example, cards
                    // A, B and C with rects for A and C give two views, A then C.
                    foreach (var card in cards.Where(rects.ContainsKey))
                    {
                        _cards.AddView(CardView(_cards, card, customization, rects[card]));
                    }
                    break;
            }
        }

        /// <summary>
        /// A card's view in the container of the cards style; a tap hands the card to the core.
        /// </summary>
        public static View CardView(ViewGroup parent, Card card, ParentSectionCustomization customization, LpRect rect)
        {
            var container = CardViewContainer.CreateContainerByCardStyle(customization.CardsStyle);
            var view = container.Inflate(parent, rect);
            container.Setup(customization);
            container.Bind(card);
            // The card's click handler runs off the UI thread.
            view.Click += (sender, args) => Task.Run(card.OnClicked);
            return view;
        }
    }
}
