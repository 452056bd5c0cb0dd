/*
 * Content card for account restoration that is built from an XML card element, reports the type
 * string "restore-account", and opens the restore-account bottom sheet through the user module's
 * controller when clicked.
 */
using System;
using System.Xml.Linq;
using SyveTor.Content.Model;
using SyveTor.Core.Tasks;

namespace SyveTor.User.Model
{
    [Serializable]
    public class RestoreAccountCard : Card
    {

        /// <summary>
        /// Passes null as the last base argument, so this card supplies no value there.
        /// </summary>
        public RestoreAccountCard(int id, long version, string previewText, int sectionId, long priority, string imageUrl):
            base(id, version, previewText, sectionId, priority, imageUrl, null)
        {
        }

        public static RestoreAccountCard Create(XElement element)
        {
            // Convert.ToInt32 turns a null string into 0, but long.Parse throws on null or
            // non-numeric version text; the priority is read with GetAttributeValueTag and
            // converted to int before being widened to long.
            return new RestoreAccountCard(
                Convert.ToInt32(element.GetAttributeValue("card-id")),
                long.Parse(element.GetAttributeValue("version")),
                element.GetCData("previewtext"),
                Convert.ToInt32(element.GetAttributeValue("section-id")),
                Convert.ToInt32(element.GetAttributeValueTag("priority")),
                element.GetAttributeValue("image-url-part")
            );
        }

        public override string GetCardTypeString()
        {
            return "restore-account";
        }
        
        public override void OnClicked()
        {
            UserModule.Instance.Controller.ShowRestoreAccountBottomSheet();
        }
    }
}
