/*
 * Builds a polite level-up message naming the reached level, limited to the main and detail
 * screens, whose OK button returns to the main screen.
 */
using SyveTor.Core.Modules;
using SyveTor.Core.UI;
using SyveTor.Messages.Model;
using SyveTor.Texts;
using SyveTor.Messages;

namespace SyveTor.TieredLoyalty.Model
{
    public class TieredLoyaltyMessage : Message
    {
        public TieredLoyaltyMessage( string levelName ) : base( levelName, I18N.TIERED_LOYALTY_MESSAGE, 0 )
        {
            Priority = Priorities.Polite;
            ScreenRestriction = ApplicationScreenType.MainAndDetailScreen;

            SetPositiveButton( I18N.OK, () => { 
                MessagesModule.Instance.Controller?.ShowMainScreen();
                } );
        }
    }
}
