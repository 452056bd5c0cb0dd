/*
 * Computes layout rectangles for sections, cards and header images by building a new
 * CardsRectBuilder on each call from a section's customization and the frontend, so no layout
 * state is kept between calls. Section-level methods give the builder every child section's
 * customization, while card-level methods first decide which cards are visible. GetRectByCard
 * finds a card's parent section through the module and reuses the per-section card layout.
 */
using System.Collections.Generic;
using System.Linq;
using SyveTor.Content.Model;
using SyveTor.Content.Model.Customization;
using SyveTor.Content.Utils;
using SyveTor.Core.Modules;

namespace SyveTor.Content {
    public class ContentController : BaseModuleController<ContentModule, ContentModel, IContentFrontend> {
        public ContentController(IContentFrontend frontend) : base(frontend) { }

        public Dictionary<int, LpRect> GetChildSectionsRects(ParentSection parentSection) {
            // The builder needs ChildSectionCustomizations set before GetChildSectionsRects runs;
            // the list follows the order of parentSection.ChildSections.
            return new CardsRectBuilder(parentSection.ParentSectionCustomization, Frontend)
            {
                ChildSectionCustomizations = parentSection.ChildSections.Select(p => p.ChildSectionCustomization).ToList()
            }.GetChildSectionsRects();
        }

        public Dictionary<Card, LpRect> GetCardRectsInSection(ParentSection parentSection) {
            var cardsRectBuilder = new CardsRectBuilder(parentSection.ParentSectionCustomization, Frontend);

            // Only the Default section style limits the cards to CardsCountToShow; for example,
            // with 7 cards and a count of 4, four rectangles come back, while any other style lays
            // out all 7.
            var cardsToShow = parentSection.ParentSectionCustomization.SectionStyle == ParentSectionCustomization.SectionStyles.Default ?
                parentSection.GetCards().Take(parentSection.CardsCountToShow) :
                parentSection.GetCards();

            return cardsRectBuilder.GetCardRectsInSection(cardsToShow);
        }

        public LpRect GetSectionRect(ParentSection parentSection, float contentHeight = 0) {
            return new CardsRectBuilder(parentSection.ParentSectionCustomization, Frontend)
            {
                ChildSectionCustomizations = parentSection.ChildSections.Select(p => p.ChildSectionCustomization).ToList()
            }.GetSectionRect(contentHeight);
        }

        public LpRect GetHeaderImageRect(ChildSection childSection) {
            CardsRectBuilder builder = new CardsRectBuilder(childSection.ChildSectionCustomization, Frontend);
            return builder.GetHeaderImageRect();
        }

        public LpRect GetRectByCard(Card card, out ParentSection section) {
            // The `as` cast yields null both when no section has the card's SectionId and when
            // that section is not a ParentSection; either way the out parameter is null and the
            // result is null.
            section = Module.GetSection(card.SectionId) as ParentSection;
            if (section == null)
                return null;
            // Cards are matched by Id, not by reference; a card cut off by CardsCountToShow has no
            // entry, so the default pair's null Value is returned.
            return GetCardRectsInSection(section).FirstOrDefault(r => r.Key.Id == card.Id).Value;
        }
    }
}
