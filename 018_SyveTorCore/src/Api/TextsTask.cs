using SyveTor.Core.Network;
using SyveTor.Core.Tasks;
using System;
using System.Xml.Linq;

namespace SyveTor.Core.Api
{
	/// <summary>	
	/// TextsLanguageTask
	/// </summary>
	public class TextsTask : BaseXmlTask
	{
		/// <summary>
		/// Texts
		/// </summary>
		/// <param name="isNecessaryTask">is task necessary</param>
		public TextsTask(bool isNecessaryTask) : base(isNecessaryTask)
		{
		}
		/// <summary>
		/// Convert request to xml
		/// </summary>
		/// <returns>xml string</returns>
		public override string GenerateRequest()
		{
			var request = new TextsRequest();
			return request.GenerateRequestAndCatchExceptions();
		}
		/// <summary>
		/// get url with 
		/// </summary>
		/// <returns>full url with path</returns>
		public override string GetUrl()
		{
			return Server.GetServerByUrl(Engine.Instance.PersistenceFields.ServerUrl).UrlPost + "/get-i18n";
		}

		/// <summary>
		/// Texts response is data and its parse
		/// </summary>
		/// <param name="root">data</param>
		public override void ParseAndApply(XElement root)
		{
			// The version is taken from the root before the texts are merged, and it is saved
			// together with them.
			Engine.Instance.Texts.Version = Convert.ToInt64(root.GetAttributeValueTag("version"));

			var items = root.GetElementsList("texts", "text");
			// Each text is added under its id. How a repeated id is handled depends on Texts.Add.
			foreach(var i in items)
			{
				var tag = i.GetAttributeValue("id");
				// The element's inner text is used, including the text of any child nodes.
				var text = i.Value;

				Engine.Instance.Texts.Add(tag, text);
			}

			//Cache
			Engine.Instance.Texts.Save();
		}
	}
}
