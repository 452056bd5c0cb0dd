using SyveTor.Core.Network;

namespace SyveTor.Core.Api
{
	/// <summary>
	/// Contenr represents needed data for get-i18n(texts) request
	/// </summary>
	public class TextsRequest : Request
	{		
		/// <summary>
		/// Initializes a new instance of the <see cref="TextsRequest"/> class.
		/// </summary>
		public TextsRequest() : base("get-i18n")
		{
		}
		
		/// <summary>
		/// Generates the request.
		/// </summary>
		public override void Generate()
		{
			// get-i18n carries no parameters, only the request envelope.
			GenerateEmptyRequest();
		}
	}
}
