/*
 * Builds a message dialog body that shows a card preview above the message text. The static
 * factory stores the message id in the fragment arguments under the MessageId key.
 * PopulateDialogContentWithMessage looks up the message's card and leaves the builder unchanged if
 * no card is found. Otherwise it inflates the card and text views with a dialog theme and stacks
 * them in a padded vertical layout.
 */
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.View;
using Android.Util;
using Android.Views;
using Android.Widget;
using SyveTor.Core;
using SyveTor.Core.Messages;
using TorriDor.Droid.Helpers;
using Message = SyveTor.Core.Messages.Message;

namespace TorriDor.Droid.Messages
{
    public class TextWithCardMessageDialogFragment : MessageDialogFragment
    {
        public static TextWithCardMessageDialogFragment NewInstance(long messageId)
        {
            var fragment = new TextWithCardMessageDialogFragment();

            var args = new Bundle();
            args.PutLong(MessageId, messageId);
            fragment.Arguments = args;

            return fragment;
        }

        public override void PopulateDialogContentWithMessage(AlertDialog.Builder builder, Message message)
        {
            var card = LpBackend.Instance.GetCard((message as TextWithCardMessage).CardId);
            if (card == null)
            {
                return;
            }

            var container = new LinearLayout(Activity);
            container.Orientation = Orientation.Vertical;
            // Converts 16 dp to pixels for the current density; at density 2.0 this is 32 px. The
            // same value sets the container padding and the gap below the card.
            var padding = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 16f, Resources.DisplayMetrics);
            container.SetPadding(padding, padding, padding, padding);

            var themedInflater = Activity.LayoutInflater.CloneInContext(
                new ContextThemeWrapper(Activity, Resource.Style.AppTheme_Dialog));

            // Passing the container without attaching gives the view layout parameters from the
            // container, so its margins can be set before AddView.
            var cardView = themedInflater.Inflate(Resource.Layout.view_card, container, false);
            (cardView.LayoutParameters as ViewGroup.MarginLayoutParams).SetMargins(0, 0, 0, padding);

            var cardImage = cardView.FindViewById<ImageView>(Resource.Id.card_image);

            var messageView = themedInflater.Inflate(Resource.Layout.view_message_text, container, false);
            messageView.FindViewById<TextView>(Resource.Id.message_text_view).Text = message.Text;

            // The order of adding places the card above the text.
            container.AddView(cardView);
            container.AddView(messageView);

            AndroidImageLoader.Get(card.PreviewImage, Context, cardImage).Show();

            builder.SetView(container);
        }
    }
}
