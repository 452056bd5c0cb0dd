/*
 * Parses the server reply to the texts request, storing its version and every text element into
 * the shared texts model held by the module singleton.
 */
using System;
using System.Xml.Linq;
using JetBrains.Annotations;
using SyveTor.Core.Logger;
using SyveTor.Core.Tasks;
using SyveTor.Core.Web;
using SyveTor.Core.Modules;

namespace SyveTor.Texts.Model
{
    /// <summary>
    ///     Ответ на запрос по обновлению текстов
    /// </summary>
    public class UpdateTextsResponse : BaseLpXmlResponse
    {
        public UpdateTextsResponse()
        {
        }

        public override void Parse([NotNull] XElement rootElement)
        {
            // The version is stored before any text is read, so it is already set if a later entry
            // fails to parse.
            BaseModule<TextsModule, TextsModel>.Instance.Model.Version = Convert.ToInt64(rootElement.GetAttributeValueTag("version"));

            foreach (XElement element in rootElement.GetElementsList("texts", "text"))
            {
                string id = element.GetAttributeValue("id");
                string text = element.Value;
                // Add replaces an existing id, so a repeated id keeps its last value.
                BaseModule<TextsModule, TextsModel>.Instance.Model.Add(id, text);
            }
        }
    }
}
