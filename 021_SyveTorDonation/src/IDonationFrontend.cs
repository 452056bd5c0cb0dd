/*
 * Declares the one frontend call the donation controller uses.
 */
using SyveTor.Core.Modules;
using SyveTor.Donation.Model;

namespace SyveTor.Donation
{
    public interface IDonationFrontend : IModuleFrontend
    {
        void ShowDonationSelectionMessage(DonationCard card);
    }
}
