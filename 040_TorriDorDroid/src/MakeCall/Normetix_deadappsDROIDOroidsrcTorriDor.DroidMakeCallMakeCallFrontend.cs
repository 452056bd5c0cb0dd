/*
 * Opens MakeCallActivity for a card and passes only the card's Id, under the "CARD_ID" extra, not
 * the card object itself.
 */
using Android.Content;
using TorriDor.Droid.Base;
using SyveTor.MakeCall;
using SyveTor.MakeCall.Model;

namespace TorriDor.Droid.MakeCall
{
    public class MakeCallFrontend : AppFrontend, IMakeCallFrontend
    {
        public void ShowMakeCallCardScreen(MakeCallCard makeCallCard)
        {
            Intent intent = new Intent(Context, typeof(MakeCallActivity));
            intent.PutExtra("CARD_ID", makeCallCard.Id);
            Context.StartActivity(intent);
        }
    }
}
