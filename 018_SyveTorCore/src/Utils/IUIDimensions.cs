/*
 * Read-only float layout measurements: screen width and padding, horizontal and vertical spacing
 * between cards, card heights per card style, corner radius and child section height.
 */
namespace SyveTor.Core.Utils
{
    public interface IUIDimensions
    {
        float ScreenWidth { get; }
        float ScreenPadding { get; }
        float HorizontalPaddingBetweenCards { get; }
        float SmallHorizontalPaddingBetweenCards { get; }
        float VerticalPaddingBetweenCards { get; }
        float DefaultCardHeight { get; }
        float SpecialCardHeight { get; }
        float WithImageAndLeftDescriptionCardHeight { get; }
        float DefaultRadiusCorner { get; }
        float ChildSectionHeight { get; }

    }
}
