/*
 * Top-level section that finds its child sections by scanning every section in the content module.
 * It decides whether to show the header and the show-all button from its customization style and
 * current card counts. Its hash mixes identity, the last fetched card list and its child sections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SyveTor.Content.Model.Customization;
using SyveTor.Core.Modules;
using SyveTor.Images.Model;

namespace SyveTor.Content.Model
{

    [Serializable]
    public class ParentSection : Section
    {
        public List<ChildSection> ChildSections
        {
            get
            {
                // Recomputed on every read: keeps only child sections whose ParentId is this Id
                // and that have at least one visible card, sorted by descending Priority.
                var list = ContentModule.Instance.Sections.Where(arg =>
                {
                    var childSection = arg as ChildSection;
                    return childSection != null && childSection.ParentId == Id && childSection.GetCards().Count > 0;
                }).Cast<ChildSection>().ToList();
                list.Sort();
                return list;
            }
        }

        public ParentSectionCustomization ParentSectionCustomization { get; internal set; }
        public int CardsCountToShow { get; }

        public ParentSection(int id, int priority, string header, long version, string description, int cardsCountToShow) :
            base(id, priority, header, version, description)
        {
            CardsCountToShow = cardsCountToShow;
            ParentSectionCustomization = new ParentSectionCustomization(id);
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.AppendLine("ParentSection");
            sb.Append(base.ToString());
            return sb.ToString();
        }

        public string GetBigSlideshowText()
        {
            var card = GetCards().FirstOrDefault();
            // Takes the first card's button text, or an empty string when the section has no
            // cards.
            return card != null ? card.ActionButtonText : "";
        }

        public bool NeedToShowHeader()
        {
            // BigSlideshow, ImageOnly and bottom-linked sections never show a header.
            if (ParentSectionCustomization.SectionStyle == ParentSectionCustomization.SectionStyles.BigSlideshow ||
                ParentSectionCustomization.SectionStyle == ParentSectionCustomization.SectionStyles.ImageOnly ||
                ParentSectionCustomization.IsLinkedToBottom)
                return false;

            var showHeader = ParentSectionCustomization.NeedToShowHeader;
            // A background section with no cards and no child sections hides its header, even when
            // the customization asks for one.
            if (ParentSectionCustomization.IsSectionWithBackground)
                if (GetCards().Count == 0 && ChildSections.Count == 0)
                    showHeader = false;

            var needToShowAllButton = NeedToShowAllButton();

            // A Default section that needs the show-all button turns the header on and overrides
            // the earlier false.
            if (ParentSectionCustomization.SectionStyle == ParentSectionCustomization.SectionStyles.Default &&
                needToShowAllButton)
            {
                return true;
            }

            return showHeader;
        }

        public bool NeedToShowAllButton()
        {
            // Image-only, small-slideshow and child-section list or slideshow styles have no
            // show-all button.
            if (ParentSectionCustomization.SectionStyle == ParentSectionCustomization.SectionStyles.ImageOnly ||
                ParentSectionCustomization.SectionStyle == ParentSectionCustomization.SectionStyles.SmallSlideshow ||
                ParentSectionCustomization.SectionStyle == ParentSectionCustomization.SectionStyles.ChildSectionsList ||
                ParentSectionCustomization.SectionStyle == ParentSectionCustomization.SectionStyles.ChildSectionsSlideshow) return false;

            if (ParentSectionCustomization.IsLinkedToBottom)
                return false;

            if (ParentSectionCustomization.SectionStyle == ParentSectionCustomization.SectionStyles.Slider)
            {
                return GetCards().Count() >= 3;
            }
            if (ParentSectionCustomization.SectionStyle == ParentSectionCustomization.SectionStyles.Default)
            {
                var cards = GetCards();
                // With 5 cards and CardsCountToShow 4 the button shows; with 4 cards it does not.
                // A Slider needs only three cards.
                return CardsCountToShow < cards.Count && cards.Count >= 3;
            }
            return false;
        }

        public override int GetHashCode()
        {
            var hash = base.GetHashCode();
            // GetCards is not called here, so the card part uses whatever list the last GetCards
            // call stored.
            hash = hash * 31 + GetContentHash();
            foreach (var item in ChildSections)
            {
                hash = hash * 31 + item.GetHashCode();
            }
            return hash;
        }
    }

}
