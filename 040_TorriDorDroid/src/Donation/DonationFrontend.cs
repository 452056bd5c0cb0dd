using SyveTor.Donation;
using SyveTor.Donation.Model;
using TorriDor.Droid.Base;

namespace TorriDor.Droid.Donation
{
    public class DonationFrontend : AppFrontend, IDonationFrontend
    {
        public void ShowDonationSelectionMessage(DonationCard card) => NotInApp(nameof(ShowDonationSelectionMessage));
    }
}
