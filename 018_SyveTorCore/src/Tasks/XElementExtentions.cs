using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace SyveTor.Core.Tasks
{
    /// <summary>
    /// Reads the server's XML replies. Missing elements and attributes give null or an empty list
    /// instead of throwing.
    /// </summary>
    public static class XElementExtentions
    {
        public static bool Contains(this XElement element, string name)
        {
            return element.Element(name) != null;
        }

        public static XElement GetElement(this XElement element, string name)
        {
            return element.Element(name);
        }

        public static bool GetChild(this XElement element, string name, out XElement child)
        {
            child = element.Element(name);
            return child != null;
        }

        public static string GetAttributeValue(this XElement element, string name)
        {
            return element.Attribute(name)?.Value;
        }

        /// <summary>
        /// The attribute of that name, else the text of the child element of that name.
        /// </summary>
        public static string GetAttributeValueTag(this XElement element, string name)
        {
            return element.Attribute(name)?.Value ?? element.Element(name)?.Value;
        }

        /// <summary>
        /// The text (CDATA) of the child element of that name.
        /// </summary>
        public static string GetCData(this XElement element, string name)
        {
            return element.Element(name)?.Value;
        }

        public static List<XElement> GetElementsList(this XElement element, string parentName, string childName)
        {
            var parent = element.Element(parentName);
            return parent == null ? new List<XElement>() : parent.Elements(childName).ToList();
        }
    }
}
