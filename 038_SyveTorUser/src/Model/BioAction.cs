/*
 * Action for the bio start screen, where a first start turns off going back.
 */
using SyveTor.Core.Utils;

namespace SyveTor.User.Model
{
    public class BioAction : CommonAction
    {
        public BioAction(bool firstStart)
        {
            FirstStart = firstStart;
        }

        public bool FirstStart
        {
            set { CanGoBack = !value; }
        }
    }
}
