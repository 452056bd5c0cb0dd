/*
 * Carries the document type of an update screen in BundleAction.Int2, the same slot
 * EulaScreenAction uses.
 */
using SyveTor.Core.Utils;

namespace SyveTor.Legal.Model
{
	public class UpdateDocumentAction : CommonAction
	{
		public UpdateDocumentAction(BundleAction bundleAction) : base(bundleAction)
		{
		}

		public UpdateDocumentAction()
		{
		}

		public DocumentType DocumentType
		{
			get => (DocumentType)BundleAction.Int2;
			set => BundleAction.Int2 = (int)value;
		}
	}
}
