/*
 * Content card that starts QR code scanning for eat-in ordering. Create builds it from an XML
 * element's attributes and its previewtext CDATA, parsing id, section and priority as int and
 * version as long. When clicked, it asks the controller for an available eat-in process and stops
 * if there is none. An existing order with items in its cart shows an error and stops. An existing
 * order with an empty cart causes all created orders to be deleted. Then the scanner opens.
 */
using System;
using System.Xml.Linq;
using SyveTor.Content.Model;
using SyveTor.Core.Modules;
using SyveTor.Core.Tasks;
using SyveTor.Texts;

namespace SyveTor.DigitalOrdering
{
    [Serializable]
    public class DoScanQrCodeCard : Card
    {
        public DoScanQrCodeCard(int id, long version, string previewText, int sectionId, long priority, string imageUrl)
            : base(id, version, previewText, sectionId, priority, imageUrl)
        {
        }

        public static DoScanQrCodeCard Create(XElement element)
        {
            return new DoScanQrCodeCard(Convert.ToInt32(element.GetAttributeValue("card-id")),
                                        long.Parse(element.GetAttributeValue("version")),
                                        element.GetCData("previewtext"),
                                        Convert.ToInt32(element.GetAttributeValue("section-id")),
                                        Convert.ToInt32(element.GetAttributeValueTag("priority")),
                                        element.GetAttributeValue("image-url-part")
            );
        }

        public override string ActionButtonText => I18N.MENU_SLIDESHOW_SECTION_ACTION_TEXT;

        public override string GetCardTypeString()
        {
            return "scan-qr-code";
        }

        public override bool IsSpecial => true;

        public override async void OnClicked()
        {
            var availableEatInProcess = await DigitalOrderingModule.Instance.Controller.GetAvailableEatInProcess();
            if (availableEatInProcess == null)
            {
                return;
            }

            var currentOrder = DigitalOrderingModule.Instance.CurrentOrder;
            if (currentOrder != null)
            {
                if (!currentOrder.Cart.IsEmpty())
                {
                    DigitalOrderingModule.Instance.Controller.CreateErrorMessageWhenCartIsNotEmptyQr();
                    return;
                }

                // Reached only when the cart is empty, so no chosen items are lost when the
                // created orders are deleted before scanning.
                DigitalOrderingModule.Instance.DeleteAllCreatedOrders();
            }

            DigitalOrderingModule.Instance.Controller.ShowQrCodeScanner();
        }
    }
}
