/*
 * Gathers cards from every module implementing ICardHandler and keeps sections in the model,
 * linking both through SectionId. For sync requests it writes all sections and then the hidden and
 * shown cards. For sync responses it parses them through SyncParser, then fixes, saves and
 * refreshes only what changed. It also collects the images used by cards and sections.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using SyveTor.Content.Model;
using SyveTor.Content.Model.Customization;
using SyveTor.Content.Utils;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Sync;
using SyveTor.Core.Tasks;
using SyveTor.Images.Model;

namespace SyveTor.Content {
    public class ContentModule : ControllableModule<ContentModule, ContentModel, ContentController, IContentFrontend>, ISyncHandler {
        /// <summary>
        /// Wraps the live model list on each access, so the view reflects later changes but cannot
        /// be modified through it.
        /// </summary>
        public ReadOnlyCollection<Section> Sections => new ReadOnlyCollection<Section>(this.Model.Sections);
        
        public List<Card> GetAllCards() {
            var cards = new List<Card>();
            // ToList takes a snapshot of the handlers before their cards are read.
            foreach (var handler in Engine.Instance.GetModules<ICardHandler>().ToList())
                cards.AddRange(handler.GetCards());
            return cards;
        }

        public Section GetSection(int id) {
            return Model.GetSection(id);
        }

        /// <summary>
        /// Handlers are searched in the order GetModules returns them, and the first match wins;
        /// null when no handler has the Id.
        /// </summary>
        public Card GetCard(int id) {
            foreach (var handler in Engine.Instance.GetModules<ICardHandler>()) {
                var card = handler.GetCards().FirstOrDefault(c => c.Id == id);
                if (card != null)
                    return card;
            }
            return null;
        }

        public List<Card> GetSectionCards(Section section) {
            // Only Shown cards of this section are kept; the first ICustomSection whose
            // TrySortCards returns true decides the order, otherwise Card's own comparison sorts
            // the list.
            var shownCards = GetAllCards().Where(arg => arg.SectionId == section.Id && arg.State == Card.States.Shown).ToList();
            foreach (var customSection in Engine.Instance.GetModules<ICustomSection>()) {
                if (customSection.TrySortCards(section, shownCards))
                    return shownCards;
            }

            shownCards.Sort();
            return shownCards;
        }

        /// <summary>
        /// Cards whose state is neither Shown nor Hidden land in neither out list but are still in
        /// the returned list.
        /// </summary>
        private List<Card> GetAllCards(out List<Card> shownCards, out List<Card> hiddenCards) {
            hiddenCards = new List<Card>();
            shownCards = new List<Card>();

            var allCards = GetAllCards();
            foreach (var card in allCards)
            {
                if (card.State == Card.States.Shown)
                    shownCards.Add(card);
                else if (card.State == Card.States.Hidden)
                    hiddenCards.Add(card);

            }

            return allCards;
        }

        public void ProceedWithSyncRequest(XmlWriter writer, SyncType syncType) {
            // With this flag set, nothing is written, including the coupons.
            if (syncType.HasFlag(SyncType.WPFixedSectionId))
                return;
            writer.WriteStartElement("sections");
            writer.WriteAttributeString("wp-fixed-section-id", "0");

            foreach (Section section in Model.Sections) {
                try {
                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("id", section.Id.ToString());
                    writer.WriteAttributeString("version", section.Version.ToString());
                    writer.WriteAttributeString("priority", section.Priority.ToString());
                    // Any section that is not a ParentSection is written as "child".
                    writer.WriteAttributeString("type", section is ParentSection ? "parent" : "child");

                    if(section is ChildSection) {
                        writer.WriteAttributeString("parent-section-id", (section as ChildSection).ParentId.ToString());
                    }

                    writer.WriteCData(section.HeaderText);
                    writer.WriteEndElement();
                } catch (System.Exception e) {
                    LpLogger.LOG_E("Cant write section element: " + section.Id, e);
                }
            }

            writer.WriteEndElement();

            // Only the out lists are used; the returned full list is discarded.
            GetAllCards(out List<Card> shownCards, out List<Card> hiddenCards);
            
            // Produces coupons > hidden and shown, with each card writing its own element.
            writer.WriteStartElement("coupons");

            writer.WriteStartElement("hidden");
            foreach (var coupon in hiddenCards) {
                coupon.WriteInRequest(writer);
            }

            writer.WriteEndElement();

            writer.WriteStartElement("shown");
            foreach (var coupon in shownCards) {
                coupon.WriteInRequest(writer);
            }

            writer.WriteEndElement();

            writer.WriteEndElement();
        }

        /// <summary>
        /// All four parts are parsed before acting on any of them. Customization-only changes still
        /// trigger fixing and saving but do not refresh the main screen.
        /// </summary>
        public async void ProceedWithSyncResponse(XElement element) {
            var sectionsElement = element.GetElement("sections");
            var syncParser = new SyncParser(Model);
            var isSectionsChanged = syncParser.ParseSections(sectionsElement);
            var isSectionCustomizationsChanged = syncParser.ParseSectionCustomizations(element);

            var couponsElement = element.GetElement("coupons");
            var hiddenCouponsElement = couponsElement.GetElement("hidden");
            var isHidedCouponsChanged = syncParser.ParseHiddenCards(hiddenCouponsElement);
            var shownCouponsElement = couponsElement.GetElement("shown");
            var isShownCouponsChanged = syncParser.ParseShownCards(shownCouponsElement);
            
            // FixSections also runs when only cards changed, but the model is then not saved at
            // the next step, so its style adjustment stays in memory only.
            if (isSectionCustomizationsChanged || isSectionsChanged || isHidedCouponsChanged || isShownCouponsChanged)
                FixSections();

            if (isSectionCustomizationsChanged || isSectionsChanged)
                Save();

            if (isHidedCouponsChanged || isShownCouponsChanged) {
                foreach (var handler in Engine.Instance.GetModules<ICardHandler>())
                    handler.Save();
            }

            if (isSectionsChanged || isHidedCouponsChanged || isShownCouponsChanged) {
                if (Controller == null)
                    LpLogger.LOG_I("Controller is null for card or sections change");
                else
                    Controller.UpdateMainScreen();
            }
        }

        /// <summary>
        /// Почините то что починить не может сервер
        /// </summary>
        private void FixSections() {
            foreach (var section in Model.Sections) {
                var parentSection = section as ParentSection;
                if (parentSection == null)
                    continue;
                var cards = parentSection.GetCards();
                // For example, a parent section with exactly one card, Default section and cards
                // styles, and a special card gets the Special cards style; a second card or any
                // non-default style leaves it as it is.
                if (cards.Count == 1 &&
                    parentSection.ParentSectionCustomization.SectionStyle == ParentSectionCustomization.SectionStyles.Default &&
                    parentSection.ParentSectionCustomization.CardsStyle == ParentSectionCustomization.CardsStyles.Default &&
                    cards[0].IsSpecial)
                    parentSection.ParentSectionCustomization.CardsStyle = ParentSectionCustomization.CardsStyles.Special;
            }
        }

        /// <summary>
        /// Resets every card's Version to 0 and empties the section list, so the next request
        /// reports version 0 for every card and lists no sections.
        /// </summary>
        public void ShouldUpdateContent() {
            foreach (var card in GetAllCards())
                card.Version = 0;
            Model.Sections.Clear();
        }
        
        public void OnChangeState(Card card) {
        }

        public IEnumerable<LPImage> GetImages() {
            var imageList = new List<LPImage>();
            var allCards = GetAllCards();
            // A preview image is added for every card even if it is null, unlike big images, which
            // are filtered.
            imageList.AddRange(allCards.Select(card => card.PreviewImage));
            imageList.AddRange(allCards.Where(card => card.BigImage != null).Select(card => card.BigImage));
            // Parent sections contribute all their customization images and child sections one
            // background image each.
            imageList.AddRange(Model.Sections.Where(section => section is ParentSection).SelectMany(section => ((ParentSection)section).ParentSectionCustomization.Images));
            imageList.AddRange(Model.Sections.Where(section => section is ChildSection).Select(section => ((ChildSection)section).ChildSectionCustomization.BackgroundImage));
            return imageList;
        }

        public ParentSection GetLinkedBottomSection() {
            // Returns the first parent section flagged IsLinkedToBottom, or null when there is
            // none.
            return Sections.FirstOrDefault(arg => arg is ParentSection parentSection && parentSection.ParentSectionCustomization.IsLinkedToBottom) as ParentSection;
        }
    }
}
