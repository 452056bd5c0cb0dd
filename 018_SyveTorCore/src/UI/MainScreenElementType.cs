namespace SyveTor.Core.UI
{
    /// <summary>
    /// Kind of element on the main screen. Default is not the zero value; SectionHeaderElement is.
    /// </summary>
    public enum MainScreenElementType
    {
        SectionHeaderElement,
        SimpleCardElement,
        Default,
        TextElement,
        BillCardElement,
        DoMenuPosition, //card of one position in list of delivery menu
        DoCategory, //normal category
        DoPresentsCategory, //done category with kind:group and properties with cardId
        DoCategoryDescription, //for the first card of the menu
        DoOrderStatusCard, //card of delivery order on the main screen
        GiftCertificateImage,
        BigHeader
    }
}
