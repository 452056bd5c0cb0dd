/*
 * Stores the document type in BundleAction.Int2 and the URL in String1, so both travel with the
 * bundle.
 */
using SyveTor.Core.Utils;

namespace SyveTor.Legal.Model
{
	public class EulaScreenAction : CommonAction
	{
		public DocumentType DocumentType
		{
			get => (DocumentType)BundleAction.Int2;
			set => BundleAction.Int2 = (int)value;
		}

		public string Url
		{
			get => BundleAction.String1;
			set => BundleAction.String1 = value;
		}
	}
}
