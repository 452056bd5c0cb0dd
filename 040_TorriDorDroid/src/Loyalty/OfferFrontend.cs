/*
 * Opens the card detail activity for an offer. It runs on the UI thread and passes the offer id
 * under CardActivity.CardId.
 */
using Android.Content;
using SyveTor.Offer;
using SyveTor.Offer.Model;
using TorriDor.Droid.Base;

namespace TorriDor.Droid.Loyalty
{
    public class OfferFrontend : AppFrontend, IOfferFrontend
    {
        public void ShowOfferScreen(OfferCard offer)
        {
            RunOnUiThread(() =>
            {
                var intent = new Intent(Context, typeof(CardActivity));
                intent.PutExtra(CardActivity.CardId, offer.Id);
                Context.StartActivity(intent);
            });
        }
    }
}
