/*
 * A map card for outlets, built from a card XML element. When clicked, it asks the partner
 * module's controller to open partner locations. Its type string is the one MapsModule matches
 * before creating it.
 */
using System;
using System.Xml.Linq;
using SyveTor.Core.Tasks;
using SyveTor.Content.Model;
using SyveTor.Partner;
using SyveTor.Core.Modules;

namespace SyveTor.Maps.Model
{
    /// <summary>
    /// Card that shows the outlets on a map in Maps module.
    /// </summary>
    [Serializable]
    public class OutletsCard : Card
    {
        /// <summary>
        /// The base constructor's last argument is always null here.
        /// </summary>
        public OutletsCard(int id, long version, string previewText, int sectionId, long priority, string imageUrl) :
        base(id, version, previewText, sectionId, priority, imageUrl, null)
        {
        }

        public override string GetCardTypeString()
        {
            return "pos-on-map";
        }
          
        public static OutletsCard Create(XElement element)
        {            
            // Card id and section id go through Convert.ToInt32 and version through long.Parse.
            // Priority comes from a tag, not an attribute, and is converted to an int that widens
            // to the long parameter.
            return new OutletsCard( 
                Convert.ToInt32(element.GetAttributeValue("card-id")),
                long.Parse(element.GetAttributeValue("version")),
                element.GetCData("previewtext"),
                Convert.ToInt32(element.GetAttributeValue("section-id")),
                Convert.ToInt32(element.GetAttributeValueTag("priority")),
                element.GetAttributeValue("image-url-part"));
        }

        public override void OnClicked()
        {
            PartnerModule.Instance.Controller.OnOpenPartnerLocations();
        }
    }
}
