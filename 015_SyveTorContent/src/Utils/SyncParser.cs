/*
 * Applies sync XML to a ContentModel and to card handler modules, and reports whether anything
 * changed. Section add, update and remove elements are parsed into Section objects and applied to
 * the model in that method's fixed order. Parent and child customization elements are parsed into
 * dictionaries keyed by section-ref and attached to model sections of the matching kind. Shown and
 * hidden card blocks route coupon elements through ICardHandler modules and notify
 * ICardChangableState modules on state moves; both module lists are snapshotted from Engine at
 * construction. The child section id list is shared between section parsing and card parsing, so
 * parsing sections before cards lets newly added child sections affect preview images.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SyveTor.Content.Model;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;
using SyveTor.Content.Model.Customization;
using SyveTor.Images;
using Card = SyveTor.Content.Model.Card;
using ParentSectionCustomization = SyveTor.Content.Model.Customization.ParentSectionCustomization;
using ChildSectionCustomization = SyveTor.Content.Model.Customization.ChildSectionCustomization;

namespace SyveTor.Content.Utils
{
    public sealed class SyncParser
    {
        #region Fields

        /// <summary>
        /// Model that section changes are applied to and that parsed customizations are attached
        /// to.
        /// </summary>
        private readonly ContentModel _contentModel;

        /// <summary>
        /// Ids treated as child sections when deciding card previews; ParseSections adds parsed
        /// child ids and IsCardInChildSection seeds it from the model, so duplicates can occur and
        /// are harmless because only Contains is read.
        /// </summary>
        private readonly List<int> _childSectionIds = new List<int>();
        /// <summary>
        /// Set after the first seeding so the model's sections are scanned at most once per parser
        /// instance.
        /// </summary>
        private bool _isChildSectionIdsLoaded;
        /// <summary>
        /// Snapshot taken at construction; modules registered with Engine afterwards are not seen
        /// by this instance.
        /// </summary>
        private readonly List<ICardHandler> _cardHandlerModules;
        private readonly List<ICardChangableState> _cardChangableStateModules;

        /// <summary>
        /// Lazy cache of ContentModule.Instance.GetAllCards(), filled on the first GetCard call and
        /// not reloaded afterwards by this instance.
        /// </summary>
        private List<Card> _allCards;

        #endregion

        /// <summary>
        /// The parser holds no other setup, so a new instance is needed to pick up newly registered
        /// modules or a freshly loaded card list.
        /// </summary>
        public SyncParser(ContentModel contentModel)
        {
            _contentModel = contentModel;
            _cardHandlerModules = Engine.Instance.GetModules<ICardHandler>().ToList();
            _cardChangableStateModules = Engine.Instance.GetModules<ICardChangableState>().ToList();
        }

        #region Methods

        /// <summary>
        /// Answers whether the card's SectionId is a child section, using ids gathered from parsed
        /// sync elements together with the model's ChildSection ids.
        /// </summary>
        private bool IsCardInChildSection(Card card)
        {
            // The id list is filled from the model once, in addition to ids added while
            // parsing the sync sections, and the model is not scanned again.
            if (!_isChildSectionIdsLoaded)
            {
                _childSectionIds.AddRange(
                    _contentModel.Sections.Where(c => c is ChildSection).Select(c => c.Id));
                _isChildSectionIdsLoaded = true;
            }

            return _childSectionIds.Contains(card.SectionId);
        }

        /// <summary>
        /// Returns the first cached card with the given Id, or null when none matches, which
        /// ParseCardsFromTo treats as nothing to change.
        /// </summary>
        private Card GetCard(int id)
        {
            if (_allCards == null)
                _allCards = ContentModule.Instance.GetAllCards();

            return _allCards.FirstOrDefault(c => c.Id == id);
        }

        #endregion

        #region Sections

        /// <summary>
        /// Applies one sections block: removals, then additions, then updates. Returns false for a
        /// null element or a null model; otherwise true if any of the three lists held a parsed
        /// section.
        /// </summary>
        public bool ParseSections(XElement sectionsElement)
        {
            if (sectionsElement == null)
                return false;

            if (_contentModel == null)
            {
                LpLogger.LOG_W("ParseSections() -  _contentModel is null", null);
                return false;
            }

            // Each list is parsed on its own; an add or update element that fails to parse is
            // logged and dropped from its list without stopping the others.
            List<Section> sections = ParseSections(sectionsElement.GetElementsList("add", "section"));
            List<Section> updateSections = ParseSections(sectionsElement.GetElementsList("update", "section"));
            // Remove elements are resolved to the model's existing Section objects through
            // GetSection, so only their Id is used below.
            List<Section> removeSections = ParseSectionsRemove(sectionsElement.GetElementsList("remove", "section"));

            bool isUpdated = false;

            //remove unused
            foreach (Section section in removeSections)
            {
                // Removals run first so that the add loop's existence check sees the model after
                // removals.
                _contentModel.RemoveSection(section.Id);
                isUpdated = true;
            }

            foreach (Section section in sections)
            {
                // An add whose id is already in the model is skipped, yet isUpdated is still set,
                // so it reports a change without altering the model.
                if (_contentModel.Sections.All(c => section.Id != c.Id))
                {
                    _contentModel.AddSection(section);
                }
                isUpdated = true;
            }

            //update existing
            foreach (Section section in updateSections)
            {
                // Every parsed update is handed to UpdateSection; how an id missing from the model
                // is handled is decided there.
                _contentModel.UpdateSection(section);
                isUpdated = true;
            }

            return isUpdated;
        }

        /// <summary>
        /// Parses customization elements as parent settings and child-customization elements as
        /// child settings, then attaches each to the model section with the same Id and matching
        /// kind. Entries whose section-ref matches no section, or a section of the other kind, are
        /// dropped. Returns true if at least one was attached.
        /// </summary>
        public bool ParseSectionCustomizations(XElement rootElement)
        {
            bool isUpdated = false;

            IEnumerable<XElement> parentCustomizationElements = rootElement.GetElementsList("customizations", "customization");
            Dictionary<int, ParentSectionCustomization> sectionCustomizations = ParseCustomizations(parentCustomizationElements);

            IEnumerable<XElement> childCustomizationElements = rootElement.GetElementsList("customizations", "child-customization");
            Dictionary<int, ChildSectionCustomization> childCustomization = ParseChildCustomizations(childCustomizationElements);

            // Parent and child customizations live in separate dictionaries, so the same id may
            // appear in both without conflict; only the section's actual type picks which one
            // applies.
            foreach (Section section in _contentModel.Sections)
            {
                if (section is ParentSection parentSection)
                {
                    if (sectionCustomizations.TryGetValue(section.Id, out var parentCustomization))
                    {
                        parentSection.ParentSectionCustomization = parentCustomization;
                        isUpdated = true;
                    }
                }
                else if (section is ChildSection childSection)
                {
                    if (childCustomization.TryGetValue(section.Id, out var customize))
                    {
                        childSection.ChildSectionCustomization = customize;
                        isUpdated = true;
                    }
                }
            }

            return isUpdated;
        }

        /// <summary>
        /// Builds child customizations; optional attributes are read only when present, so absent
        /// ones keep the constructor's defaults. Results are keyed by section-ref through
        /// AddOrUpdate.
        /// </summary>
        private Dictionary<int, ChildSectionCustomization> ParseChildCustomizations(IEnumerable<XElement> customizationElements)
        {
            Dictionary<int, ChildSectionCustomization> customizations = new Dictionary<int, ChildSectionCustomization>();

            foreach (XElement customizationElement in customizationElements)
            {
                // Convert.ToInt32 throws FormatException on non-numeric text, and no try block in
                // this chain catches it, so the exception leaves ParseSectionCustomizations.
                int secImpId = Convert.ToInt32(customizationElement.GetAttributeValue("section-ref"));
                ChildSectionCustomization customization = new ChildSectionCustomization(Convert.ToInt32(secImpId));

                // Convert.ToBoolean accepts only "true" or "false", ignoring case and surrounding
                // whitespace; text such as "1" throws.
                if (customizationElement.Attribute("need-to-show-header") != null)
                {
                    customization.NeedToShowHeader =
                        Convert.ToBoolean(
                            customizationElement.GetAttributeValue("need-to-show-header"));
                }

                if (customizationElement.Attribute("use-image-inside-section") != null)
                {
                    customization.NeedToShowImageInside =
                        Convert.ToBoolean(
                            customizationElement.GetAttributeValue("use-image-inside-section"));
                }

                // The colour is built from the raw attribute text; which formats are accepted is
                // up to LpColor.
                if (customizationElement.Attribute("header-color") != null)
                {
                    customization.HeaderColor =
                        new LpColor(customizationElement.GetAttributeValue("header-color"));
                }

                if (customizationElement.Attribute("background-color") != null)
                {
                    customization.BackgroundColor =
                        new LpColor(customizationElement.GetAttributeValue("background-color"));
                }

                // Image elements are handled in document order; the first one that carries a
                // proportion fixes the proportion for the rest.
                if (customizationElement.Element("images") != null)
                {
                    IEnumerable<XElement> imageElements = customizationElement.GetElementsList("images", "image");
                    foreach (XElement imageElement in imageElements)
                    {
                        ParseImageToSectionCustomization(imageElement, customization);
                    }
                }

                customizations.AddOrUpdate(secImpId, customization);
            }

            return customizations;
        }

        /// <summary>
        /// Builds parent customizations with the same optional-attribute pattern as the child
        /// version, adding row card count, section style, a nested cards-customization element and
        /// the linked-to-bottom flag.
        /// </summary>
        private Dictionary<int, ParentSectionCustomization> ParseCustomizations(IEnumerable<XElement> customizationElements)
        {
            Dictionary<int, ParentSectionCustomization> customizations = new Dictionary<int, ParentSectionCustomization>();

            foreach (XElement customizationElement in customizationElements)
            {
                int secImpId = Convert.ToInt32(customizationElement.GetAttributeValue("section-ref"));
                ParentSectionCustomization customization = new ParentSectionCustomization(secImpId);

                if (customizationElement.Attribute("need-to-show-header") != null)
                {
                    customization.NeedToShowHeader =
                        Convert.ToBoolean(
                            customizationElement.GetAttributeValue("need-to-show-header"));
                }

                if (customizationElement.Attribute("cards-count-in-row") != null)
                {
                    customization.CardsCountInRow =
                        Convert.ToInt32(
                            customizationElement.GetAttributeValue("cards-count-in-row"));
                }

                if (customizationElement.Attribute("header-color") != null)
                {
                    customization.HeaderColor =
                        new LpColor(customizationElement.GetAttributeValue("header-color"));
                }

                // Matching is exact and case-sensitive; a value with no case, such as "Slider",
                // leaves SectionStyle unchanged.
                if (customizationElement.Attribute("section-style") != null)
                {
                    switch (customizationElement.GetAttributeValue("section-style"))
                    {
                        case "default": customization.SectionStyle = ParentSectionCustomization.SectionStyles.Default; break;
                        case "slider": customization.SectionStyle = ParentSectionCustomization.SectionStyles.Slider; break;
                        case "bigSlideshow": customization.SectionStyle = ParentSectionCustomization.SectionStyles.BigSlideshow; break;
                        case "smallSlideshow": customization.SectionStyle = ParentSectionCustomization.SectionStyles.SmallSlideshow; break;
                        case "imageOnly": customization.SectionStyle = ParentSectionCustomization.SectionStyles.ImageOnly; break;
                        case "childSectionList": customization.SectionStyle = ParentSectionCustomization.SectionStyles.ChildSectionsList; break;
                        case "subsectSlideshow": customization.SectionStyle = ParentSectionCustomization.SectionStyles.ChildSectionsSlideshow; break;
                    }
                }

                // Card look options live on a nested cards-customization element, and each of its
                // attributes is optional.
                if (customizationElement.Contains("cards-customization"))
                {
                    XElement cardsCustomization = customizationElement.GetElement("cards-customization");

                    if (cardsCustomization.GetAttributeValue("style") != null)
                    {
                        switch (cardsCustomization.GetAttributeValue("style"))
                        {
                            case "default": customization.CardsStyle = ParentSectionCustomization.CardsStyles.Default; break;
                            case "special": customization.CardsStyle = ParentSectionCustomization.CardsStyles.Special; break;
                            case "fullWithDescription": customization.CardsStyle = ParentSectionCustomization.CardsStyles.FullWithDescription; break;
                            case "fullWithoutDescription": customization.CardsStyle = ParentSectionCustomization.CardsStyles.FullWithoutDescription; break;
                            case "defWithLeftDescription": customization.CardsStyle = ParentSectionCustomization.CardsStyles.WithImageAndLeftDescription; break;
                        }
                    }

                    // Floats are parsed with InvariantCulture, so "0.75" reads as 0.75 whatever
                    // the device locale.
                    if (cardsCustomization.GetAttributeValue("width") != null)
                    {
                        customization.CardWidth = 
                            float.Parse(cardsCustomization.GetAttributeValue("width"), System.Globalization.CultureInfo.InvariantCulture);
                    }

                    if (cardsCustomization.GetAttributeValue("proportion") != null)
                    {
                        customization.CardProportion =
                            float.Parse(cardsCustomization.GetAttributeValue("proportion"), System.Globalization.CultureInfo.InvariantCulture);
                    }

                    if (cardsCustomization.GetAttributeValue("corner-radius") != null)
                    {
                        customization.CardCornerRadius =
                            float.Parse(cardsCustomization.GetAttributeValue("corner-radius"), System.Globalization.CultureInfo.InvariantCulture);
                    }

                    if (cardsCustomization.GetAttributeValue("borders") != null)
                    {
                        switch (cardsCustomization.GetAttributeValue("borders"))
                        {
                            case "none": customization.CardsBorder = ParentSectionCustomization.CardsBorders.None; break;
                            case "borders": customization.CardsBorder = ParentSectionCustomization.CardsBorders.Borders; break;
                            case "shadow": customization.CardsBorder = ParentSectionCustomization.CardsBorders.Shadows; break;
                            case "shadowWithBorders": customization.CardsBorder = ParentSectionCustomization.CardsBorders.BordersWithShadows; break;
                            case "defaultForPlatform": customization.CardsBorder = ParentSectionCustomization.CardsBorders.DefaultForPlatform; break;
                        }
                    }

                    // Unknown position strings map to LabelPositions.None through
                    // GetLabelPositions, whereas the style switches above leave the previous value
                    // in place.
                    if (cardsCustomization.GetAttributeValue("price-label-position") != null)
                    {
                        customization.PriceLabelPosition =
                            GetLabelPositions(cardsCustomization.GetAttributeValue("price-label-position"));
                    }

                    if (cardsCustomization.GetAttributeValue("event-label-position") != null)
                    {
                        customization.InfoLabelPosition =
                            GetLabelPositions(cardsCustomization.GetAttributeValue("event-label-position"));
                    }
                }

                // An explicit false always clears the flag. A true is granted only if no
                // customization already in the dictionary is linked to bottom, so the first in
                // document order wins: with sections 5 and 9 both set to true, 5 is linked and 9
                // is not. The granted one is also forced to Default section style,
                // FullWithoutDescription cards and no header, overriding values parsed above.
                if (customizationElement.Attribute("is-linked-to-bottom") != null)
                {
                    if (!Convert.ToBoolean(customizationElement.GetAttributeValue("is-linked-to-bottom")))
                    {
                        customization.IsLinkedToBottom = false;
                    }
                    else if (!customizations.Values.Any(arg => arg.IsLinkedToBottom))
                    {
                        customization.IsLinkedToBottom = true;
                        customization.SectionStyle = ParentSectionCustomization.SectionStyles.Default;
                        customization.CardsStyle = ParentSectionCustomization.CardsStyles.FullWithoutDescription;
                        customization.NeedToShowHeader = false;
                    }
                }

                // Images are parsed after any linked-to-bottom overrides have been applied.
                if (customizationElement.Element("images") != null)
                {
                    IEnumerable<XElement> imageElements = customizationElement.GetElementsList("images", "image");
                    foreach (XElement imageElement in imageElements)
                    {
                        ParseImageToSectionCustomization(imageElement, customization);
                    }
                }

                customizations.AddOrUpdate(secImpId, customization);
            }

            return customizations;
        }

        /// <summary>
        /// Takes the proportion from the first image that carries one while none is set yet, then
        /// adds an image at full screen width whenever both proportion and width are positive. An
        /// image met before any proportion is known, or while the screen width is 0, is not added.
        /// </summary>
        private static void ParseImageToSectionCustomization(XElement image, SectionCustomization customization)
        {
            if ((image.GetAttributeValue("proportion") != null) && (customization.ImagesProportion <= 0f))
            {
                customization.ImagesProportion =
                    float.Parse(image.GetAttributeValue("proportion"), System.Globalization.CultureInfo.InvariantCulture);
            }

            int width = Engine.Instance.Platform.ScreenWidthPx;

            if ((customization.ImagesProportion > 0f) && (width > 0))
            {
                // Height is width divided by proportion, rounded: a width of 1080 with proportion
                // 1.5 gives 720.
                int height = (int)Math.Round(width / customization.ImagesProportion);

                Images.Model.ImageSize size = new Images.Model.ImageSize(width, height);
                // The computed size, the url-part attribute and the "card-image" tag are handed to
                // ImageFactory.Builder.
                customization.Images.Add(new ImageFactory.Builder(size, image.GetAttributeValue("url-part"), "card-image").Build());
            }
        }

        /// <summary>
        /// Exact, case-sensitive match; any other text maps to None.
        /// </summary>
        private ParentSectionCustomization.LabelPositions GetLabelPositions(string value)
        {
            switch (value)
            {
                case "topLeft": return ParentSectionCustomization.LabelPositions.TopLeft;
                case "topRight": return ParentSectionCustomization.LabelPositions.TopRight;
                case "bottomLeft": return ParentSectionCustomization.LabelPositions.BottomLeft;
                case "bottomRight": return ParentSectionCustomization.LabelPositions.BottomRight;
                default: return ParentSectionCustomization.LabelPositions.None;
            }
        }

        /// <summary>
        /// Turns add or update section elements into ChildSection or ParentSection objects. A
        /// failure in one element is logged with the id read so far (0 if the id itself failed),
        /// and parsing continues with the next element.
        /// </summary>
        private List<Section> ParseSections(IEnumerable<XElement> sectionElements)
        {
            List<Section> models = new List<Section>();

            // A null or empty sequence yields an empty list, which turns the caller's loops into
            // no-ops.
            if (sectionElements == null || !sectionElements.Any())
            {
                return models;
            }

            foreach (XElement sectionElement in sectionElements)
            {
                int id = 0;

                try
                {
                    id = Convert.ToInt32(sectionElement.GetAttributeValue("id"));
                    long version = Convert.ToInt64(sectionElement.GetAttributeValue("version"));
                    int priority = Convert.ToInt32(sectionElement.GetAttributeValue("priority"));
                    string description = sectionElement.Contains("description") ? sectionElement.GetCData("description") : "";

                    // Any type other than exactly "parent", including a missing one, is treated as
                    // a child section.
                    int type = sectionElement.GetAttributeValue("type") == "parent" ? 0 : 1;
                    // The name is the element's direct text and CDATA nodes joined together, so
                    // text inside child elements such as description is left out.
                    string name = string.Concat(sectionElement.Nodes().OfType<XText>().Select(t => t.Value));

                    if (type == 1)
                    {
                        // The id is recorded before parent-section-id is read, so a child whose
                        // parent id fails to parse still counts as a child section for card
                        // previews even though it is not added to the result.
                        _childSectionIds.Add(id);

                        int parentSectionId = Convert.ToInt32(sectionElement.GetAttributeValue("parent-section-id"));
                        ChildSection section = new ChildSection(id, priority, name, parentSectionId, version, description);
                        models.Add(section);
                    }
                    else
                    {
                        // Parent sections default to 2 main screen cards when the attribute is
                        // absent.
                        int mainScreenMaxCardsCount = 2;

                        if (sectionElement.Attribute("main-screen-cards-max-count") != null)
                            mainScreenMaxCardsCount = Convert.ToInt32(sectionElement.GetAttributeValue("main-screen-cards-max-count"));

                        models.Add(new ParentSection(id, priority, name, version, description, mainScreenMaxCardsCount));
                    }
                }
                catch (Exception ex)
                {
                    LpLogger.LOG_E("Cant parse section: " + id, ex);
                }
            }

            return models;
        }

        /// <summary>
        /// Maps each remove element's id to the model's current Section through GetSection;
        /// conversion errors here are not caught.
        /// </summary>
        private List<Section> ParseSectionsRemove(IEnumerable<XElement> sectionElements)
        {
            if (sectionElements == null || !sectionElements.Any())
            {
                return new List<Section>();
            }

            return sectionElements.Select(element => Convert.ToInt32(element.GetAttributeValue("id")))
                .Select(_contentModel.GetSection).ToList();
        }

        #endregion

        #region Cards

        /// <summary>
        /// Handles a hidden-cards block in order: add and update as Hidden, remove, then move the
        /// listed cards to Shown. Each step runs whatever the earlier ones returned, since every
        /// call sits on the right-hand side of |=.
        /// </summary>
        public bool ParseHiddenCards(XElement hiddenElements)
        {
            bool isUpdated = ParseCards(hiddenElements.GetElementsList("add", "coupon"), Card.States.Hidden);
            isUpdated |= ParseCards(hiddenElements.GetElementsList("update", "coupon"), Card.States.Hidden);
            isUpdated |= ParseCardsRemove(hiddenElements.GetElementsList("remove", "coupon"));
            isUpdated |= ParseCardsFromTo(hiddenElements.GetElementsList("from-hidden-to-shown", "coupon"),
                Card.States.Shown);
            return isUpdated;
        }

        /// <summary>
        /// Mirror of ParseHiddenCards for the shown block, with from-shown-to-hidden entries moved
        /// to Hidden.
        /// </summary>
        public bool ParseShownCards(XElement shownElements)
        {
            bool isUpdated = ParseCards(shownElements.GetElementsList("add", "coupon"), Card.States.Shown);
            isUpdated |= ParseCards(shownElements.GetElementsList("update", "coupon"), Card.States.Shown);
            isUpdated |= ParseCardsRemove(shownElements.GetElementsList("remove", "coupon"));
            isUpdated |= ParseCardsFromTo(shownElements.GetElementsList("from-shown-to-hidden", "coupon"),
                Card.States.Hidden);
            return isUpdated;
        }

        /// <summary>
        /// Sends each card-id to every handler module; isUpdated turns true as soon as any handler
        /// exists, whether or not a handler held that card.
        /// </summary>
        private bool ParseCardsRemove(IEnumerable<XElement> cardElements)
        {
            bool isUpdated = false;
            foreach (XElement cardElement in cardElements)
            {
                int cardId = Convert.ToInt32(cardElement.GetAttributeValue("card-id"));
                foreach (ICardHandler module in _cardHandlerModules)
                {
                    isUpdated = true;
                    module.RemoveCard(cardId);
                }
            }

            return isUpdated;
        }

        /// <summary>
        /// For each element the handlers are tried in order, and the first one returning a non-null
        /// card wins; the break keeps later handlers from seeing that element. The winning card
        /// receives its tier list and the given state.
        /// </summary>
        private bool ParseCards(IEnumerable<XElement> cardElements, Card.States state)
        {
            bool isUpdated = false;

            foreach (XElement cardElement in cardElements)
            {
                string type = cardElement.GetAttributeValue("type");

                foreach (ICardHandler module in _cardHandlerModules)
                {
                    Card card = module.UpdateCard(cardElement, type);

                    if (card != null)
                    {
                        // A card in a child section has its preview rebuilt through
                        // ImageFactory.DefaultPreview, keeping the same image URL.
                        if (IsCardInChildSection(card))
                        {
                            SetDefaultImagePreview(card);
                        }

                        isUpdated = true;
                        // The tier list defaults to empty, so a card without available-on-tiers
                        // has any earlier tiers replaced by an empty list.
                        List<int> availableOntTiers = new List<int>();

                        if (cardElement.Contains("available-on-tiers"))
                        {
                            // Tiers are the texts of grade elements parsed with int.Parse; a
                            // non-numeric grade throws out of this method.
                            availableOntTiers = cardElement.GetElement("available-on-tiers").Elements("grade").Select(e => int.Parse(e.Value)).ToList();
                        }

                        card.AvailableOnTiers = availableOntTiers;
                        card.State = state;
                        break;
                    }
                }

                if (!isUpdated)
                {
                    LpLogger.LOG_W("Not supported type card " + type, null);
                }
            }

            return isUpdated;
        }

        /// <summary>
        /// Leaves cards without a preview image untouched.
        /// </summary>
        private void SetDefaultImagePreview(Card card)
        {
            if (card.PreviewImage != null)
            {
                card.PreviewImage = ImageFactory.DefaultPreview(card.PreviewImage.ImageUrl, "card-image").Build();
            }
        }

        /// <summary>
        /// Cards missing from the cached list are skipped without logging. For a found card every
        /// state-change module is notified before State is assigned, so the modules can still read
        /// the card's previous state.
        /// </summary>
        private bool ParseCardsFromTo(IEnumerable<XElement> cardElements, Card.States toState)
        {
            bool isUpdated = false;

            foreach (XElement cardElement in cardElements)
            {
                int cardId = Convert.ToInt32(cardElement.GetAttributeValue("card-id"));
                Card card = GetCard(cardId);
                if (card != null)
                {
                    isUpdated = true;

                    foreach (ICardChangableState module in _cardChangableStateModules)
                    {
                        module.OnChangedState(card, cardElement, toState);
                    }

                    card.State = toState;
                }
            }

            return isUpdated;
        }

        #endregion
    }
}
