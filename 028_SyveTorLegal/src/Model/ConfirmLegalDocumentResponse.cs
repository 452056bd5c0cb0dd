/*
 * Has no body fields to read; ConfirmLegalDocument uses only result.Ok.
 */
using Newtonsoft.Json.Linq;
using SyveTor.Core.Tasks;

namespace SyveTor.Legal.Model
{
	public class ConfirmLegalDocumentResponse : BaseLpJsonResponse
	{
		protected override void ParseJson(JObject jsonRoot)
		{
		}
	}
}
