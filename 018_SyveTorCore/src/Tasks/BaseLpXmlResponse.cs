using System.Xml.Linq;

namespace SyveTor.Core.Tasks
{
    /// <summary>
    /// An XML reply: the root element of the content is handed to Parse(XElement). An empty reply
    /// is not parsed.
    /// </summary>
    public abstract class BaseLpXmlResponse : BaseLpWebResponse
    {
        public override void Parse()
        {
            if (!string.IsNullOrWhiteSpace(Content))
            {
                Parse(XDocument.Parse(Content).Root);
            }
        }

        public abstract void Parse(XElement root);
    }
}
