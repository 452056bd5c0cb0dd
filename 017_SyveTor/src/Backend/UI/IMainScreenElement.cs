/*
 * Lists the element kinds on the main screen; each element reports its kind through
 * ScreenCardType.
 */
namespace SyveTor.Backend.UI
{
    public interface IMainScreenElement
    {
        MainScreenElementType ScreenCardType { get; }
    }

    public enum MainScreenElementType
    {
        Image,
        SectionHeaderElement,
        SimpleCardElement,
        DoMenuPosition,
        DoCategory,
        DoPresentsCategory,
        DoCategoryDescription,
        DoOrderStatusCard,
        TextElement,
        BigHeader,
        SectionElement,
        Feedback,
        DoSubscriptionElement,
        GiftCategory
    }
}
