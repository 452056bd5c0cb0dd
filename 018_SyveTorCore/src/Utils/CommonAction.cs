/*
 * Named view over a BundleAction, where each property reads and writes one generic slot. Id maps
 * to Int1, Header to String1, ButtonText to String2, Description to String3, Flag to Bool1 and
 * CanGoBack to Bool2. Every write goes straight into the wrapped object.
 */
namespace SyveTor.Core.Utils
{
    public class CommonAction
    {
        public int Id
        {
            get
            {
                return BundleAction.Int1;
            }
            set
            {
                BundleAction.Int1 = value;
            }
        }
        public string Header
        {
            get
            {
                return BundleAction.String1;
            }
            set
            {
                BundleAction.String1 = value;
            }
        }
        public bool Flag
        {
            get
            {
                return BundleAction.Bool1;
            }
            set
            {
                BundleAction.Bool1 = value;
            }
        }

        public bool CanGoBack
        {
            get
            {
                return BundleAction.Bool2;
            }
            set
            {
                BundleAction.Bool2 = value;
            }
        }

        public string ButtonText
        {
            get
            {
                return BundleAction.String2;
            }
            set
            {
                BundleAction.String2 = value;
            }
        }

        public string Description
        {
            get
            {
                return BundleAction.String3;
            }
            set
            {
                BundleAction.String3 = value;
            }
        }

        /// <summary>
        /// Set once per instance; the default constructor leaves it as a fresh BundleAction.
        /// </summary>
        public readonly BundleAction BundleAction = new BundleAction();

        public CommonAction()
        {

        }

        /// <summary>
        /// Wraps the given object itself, so writes through this view change it for every holder. A
        /// null argument makes each property throw NullReferenceException.
        /// </summary>
        public CommonAction(BundleAction bundleAction)
        {
            BundleAction = bundleAction;
        }
    }
}
