/*
 * Passes a clicked donation card to the frontend, which shows the donation selection message for
 * that card. The Frontend it calls is the one handed to the base controller through the
 * constructor.
 */
using SyveTor.Core.Analytics;
using SyveTor.Core.Modules;
using SyveTor.Donation.Model;

namespace SyveTor.Donation
{
    [Analytics]
    public class DonationController : BaseModuleController<DonationModule, DonationModel, IDonationFrontend>
    {
        /*  - Конструкторы  ----------------------------------------------------------------------*/
        public DonationController(IDonationFrontend frontend) : base(frontend) { }

        /*  - Методы  ----------------------------------------------------------------------------*/
        public void OnClickedCard(DonationCard donationCard)
        {
            Frontend.ShowDonationSelectionMessage(donationCard);
        }
    }
}
