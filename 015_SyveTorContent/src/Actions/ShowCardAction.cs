/*
 * Action that names a card by the inherited Id; Card is looked up from the content module on first
 * read and then cached.
 */
using SyveTor.Content.Model;
using SyveTor.Core;
using SyveTor.Core.Modules;
using SyveTor.Core.Utils;

namespace SyveTor.Content.Actions
{
	public class ShowCardAction : CommonAction
    {
        public ShowCardAction()
        {
        }

        public ShowCardAction(BundleAction bundleAction) : base(bundleAction)
        {
        }

        public bool ShowDot
        {
            set { Flag = value; }
        }

        Card _card;

        public Card Card
        {
            get { return _card ?? (_card = ContentModule.Instance.GetCard(Id)); }
            set
            {
                _card = value;
                // Keeps Id in step with the assigned card.
                Id = value.Id;
            }
        }
    }
}
