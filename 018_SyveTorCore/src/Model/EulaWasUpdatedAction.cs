using SyveTor.Core.Utils;

namespace SyveTor.Core.Model
{
    /// <summary>
    /// Opens the screen that tells a legal document was updated: the document, and the screen's
    /// header, description and button text.
    /// </summary>
    public class EulaWasUpdatedAction : CommonAction
    {
        public EulaWasUpdatedAction()
        {
        }

        public EulaWasUpdatedAction(BundleAction bundleAction) : base(bundleAction)
        {
        }

        public EulaType EulaType
        {
            get
            {
                return (EulaType)BundleAction.Int2;
            }
            set
            {
                BundleAction.Int2 = (int)value;
            }
        }
    }
}
