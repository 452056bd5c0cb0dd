using SyveTor.Core.Utils;

namespace SyveTor.Languages.Model
{
    /// <summary>
    /// Custom action for selection module and to perform its corresponding method.
    /// </summary>
    public class SelectLanguageAction : CommonAction
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SelectLanguageAction"/> class.
        /// </summary>
        public SelectLanguageAction()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectLanguageAction"/> class.
        /// </summary>
        /// <param name="bundleAction">Bundle action.</param>
        public SelectLanguageAction(BundleAction bundleAction) : base(bundleAction)
        {
        }
    }
}
