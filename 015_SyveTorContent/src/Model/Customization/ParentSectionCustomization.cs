/*
 * Layout settings for a top-level section: section and card style, borders, cards per row, card
 * size and radius, label positions and linking to the bottom. The constructor sets defaults of two
 * cards per row, Borders, a BottomLeft price label and a TopRight info label, and leaves -1 or 0
 * for card width, radius and proportion. BigSlideshow sections are excluded from background
 * detection, and the image-only and big-slideshow checks also need at least one image.
 */
using System;

namespace SyveTor.Content.Model.Customization
{


    [Serializable]
    public class ParentSectionCustomization : SectionCustomization
    {
        private LabelPositions _priceLabelPosition;

        public enum SectionStyles
        {
            Default = 0, Slider = 1, BigSlideshow = 2, SmallSlideshow = 3, ImageOnly = 4, ChildSectionsList = 5, ChildSectionsSlideshow = 6,
        }

        public enum CardsBorders
        {
            None = 0, Borders = 1, Shadows = 2, BordersWithShadows = 3, DefaultForPlatform = 4,
        }

        public enum LabelPositions
        {
            None = 0, TopLeft = 1, TopRight = 2, BottomLeft = 3, BottomRight = 4, All = 5,
        }

        public enum CardsStyles
        {
            Default = 0, Special = 1, WithImageAndLeftDescription = 2, FullWithDescription = 3, FullWithoutDescription = 4
        }

        public SectionStyles SectionStyle { get; set; }
        public CardsStyles CardsStyle { get; set; }
        public CardsBorders CardsBorder { get; set; }
        public int CardsCountInRow { get; set; }
        public float CardWidth { get; set; }
        public float CardProportion { get; set; }
        public float CardCornerRadius { get; set; }
        public bool IsLinkedToBottom { get; set; }

        public LabelPositions PriceLabelPosition
        {
            get
            {
                // FullWithDescription cards keep the price label at the top, so a stored
                // BottomLeft reads as TopLeft and BottomRight as TopRight. The stored value itself
                // is kept for other styles.
                if (CardsStyle == CardsStyles.FullWithDescription)
                {
                    if (_priceLabelPosition == LabelPositions.BottomLeft) return LabelPositions.TopLeft;
                    if (_priceLabelPosition == LabelPositions.BottomRight) return LabelPositions.TopRight;
                }
                return _priceLabelPosition;
            }
            set { _priceLabelPosition = value; }
        }

        public LabelPositions InfoLabelPosition { get; set; }

        public ParentSectionCustomization(int sectionId) : base(sectionId)
        {
            NeedToShowHeader = true;
            SectionStyle = SectionStyles.Default;
            CardsCountInRow = 2;
            CardWidth = -1f;
            CardProportion = 0f;
            CardCornerRadius = -1f;
            CardsStyle = CardsStyles.Default;
            _priceLabelPosition = LabelPositions.BottomLeft;
            ImagesProportion = 0;
            CardsBorder = CardsBorders.Borders;
            IsLinkedToBottom = false;
            HeaderColor = null;
            // CardsStyle was just set to Default, so this switch lands on TopRight here.
            switch (CardsStyle)
            {
                case CardsStyles.Special:
                case CardsStyles.WithImageAndLeftDescription:
                    InfoLabelPosition = LabelPositions.None;
                    break;
                default:
                    InfoLabelPosition = LabelPositions.TopRight;
                    break;
            }
        }

        /// <summary>
        /// A BigSlideshow section never counts as having a background, even with images, so its
        /// HeaderColor does not default to white.
        /// </summary>
        public override bool IsSectionWithBackground =>
            base.IsSectionWithBackground && SectionStyle != SectionStyles.BigSlideshow;

        public bool IsOnlyImageSection()
        {
            // Needs an image as well as the style, so an ImageOnly section with no images reads
            // false.
            return SectionStyle == SectionStyles.ImageOnly && Images.Count > 0;
        }

        public bool IsOnlyBigSlideshowSection()
        {
            return SectionStyle == SectionStyles.BigSlideshow && Images.Count > 0;
        }

        public override string ToString()
        {
            return $"{SectionStyle} - {CardsStyle}, {CardsBorder}, id: {SectionId}";
        }
    }

}
