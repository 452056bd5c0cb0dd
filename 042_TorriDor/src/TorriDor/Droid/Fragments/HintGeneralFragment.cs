/*
 * Builds the body of an alert dialog for a hint message. It reads the hint from the message and,
 * depending on the hint's type, may put a bonus-card or first-present view at the top. It then
 * appends up to three text rows, each with an optional icon-font symbol, and sets the whole
 * vertical layout as the dialog view with the hint header as the title. NewInstance passes the
 * message id through the fragment arguments under the MessageId key.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Support.V7.App;
using TorriDor.Droid.Base.Utils;
using SyveTor.Core;
using SyveTor.Core.Model;
using SyveTor.Core.Texts;
using SyveTor.Loyalty;
using SyveTor.Loyalty.Model;
using TorriDor.Droid.Helpers;
using TorriDor.Droid.Messages;
using TorriDor.Droid.Utils.Androidextensions;
using TorriDor.Droid.Utils;
using SyveTor.Menu;
using Android.Content;

namespace TorriDor.Droid.Fragments
{
    public class HintGeneralFragment : MessageDialogFragment
    {
        /// <summary>
        /// Set from the hint each time the content is built, and read by the type switch.
        /// </summary>
        HintType _type;
        public static MessageDialogFragment NewInstance(long messageId)
        {
            HintGeneralFragment fragment = new HintGeneralFragment();
            var bundle = new Bundle();
            bundle.PutLong(MessageId, messageId);
            fragment.Arguments = bundle;

            return fragment;
        }

        public override void PopulateDialogContentWithMessage(AlertDialog.Builder builder, SyveTor.Core.Messages.Message message)
        {
            var hintMessage = message as SyveTor.Core.Messages.HintMessage;
            // The cast result is dereferenced at once, so a message that is not a HintMessage
            // throws here; a null hint shows nothing.
            var hint = hintMessage.Hint;
            if (hint == null)
                return;
            _type = hint.Type;

            var inflater = this.Activity.LayoutInflater;

            // The sections and text rows are added to this container in order, so any card or
            // present view sits above the text rows.
            var layout = new LinearLayout(Activity);
            layout.SetGravity(GravityFlags.CenterHorizontal);
            layout.Orientation = Android.Widget.Orientation.Vertical;
            // big_padding is used both as the container padding and as the first bottom margin
            // under the card or present view.
            var padding = this.Context.Resources.GetDimensionPixelSize(Resource.Dimension.big_padding);
            layout.SetPadding(padding, padding, padding, padding);

            // CardInfo and DigitalPurchase both show the bonus card in the same layout.
            // DigitalPurchase also fixes that view's size. Any other type adds no top section,
            // only the text rows.
            switch (_type)
            {
                case HintType.CardInfo:
                    // Passing the container as parent with attachToRoot false gives the view
                    // LinearLayout params, which the margin cast below relies on. The view is not
                    // attached yet.
                    var view = (ViewGroup)inflater.Inflate(Resource.Layout.dialog_hint_card_info, layout, false);
                    var card = LoyaltyModule.Instance.BonusCard;
                    // With no bonus card, nothing is added here, and the dialog still gets its
                    // header and text rows.
                    if (card != null)
                    {
                        AndroidImageLoader.Get(card.PreviewImage, view.FindViewById<ImageView>(Resource.Id.card_image)).Show();
                        view.FindViewById<TextView>(Resource.Id.barcode_description).Text = card.PreviewText;

                        (view.LayoutParameters as ViewGroup.MarginLayoutParams).SetMargins(0, 0, 0, padding);
                        layout.AddView(view);
                    }
                    break;
                case HintType.FirstVisitBonus:
                    view = (ViewGroup)inflater.Inflate(Resource.Layout.dialog_hint_first_visit, layout, false);
                    var firstPresent = LoyaltyModule.Instance.GetStartPresent();
                    if (firstPresent != null)
                    {
                        var image = view.FindViewById<ImageView>(Resource.Id.image);
                        AndroidImageLoader.Get(firstPresent.PreviewImage, image).Show();
                        view.FindViewById<TextView>(Resource.Id.text).Text = firstPresent.PreviewText;
                        // The inner title is hidden because the dialog title already shows the
                        // hint header.
                        view.FindViewById<TextView>(Resource.Id.title).Visibility = ViewStates.Gone;

                        (view.LayoutParameters as ViewGroup.MarginLayoutParams).SetMargins(0, 0, 0, padding);
                        var priceLabel = view.FindViewById<TextView>(Resource.Id.price);
                        // The price and present label start hidden. Only the price comes back, and
                        // only when GetPriceTextToShow reports showPrice.
                        priceLabel.Visibility = ViewStates.Gone;
                        view.FindViewById<TextView>(Resource.Id.present_label).Visibility = ViewStates.Gone;
                        var priceText = firstPresent.GetPriceTextToShow(out bool showPrice);
                        if (showPrice)
                        {
                            priceLabel.Visibility = ViewStates.Visible;
                            // A space and one extra character follow the price, so the last symbol
                            // that SetTextWithLastSymbolCoin works on is that character rather
                            // than part of the price.
                            priceLabel.SetTextWithLastSymbolCoin(priceText + " A");
                        }
                        var color = new Android.Graphics.Color(Android.Support.V4.Content.ContextCompat.GetColor(Context, Resource.Color.label_highlighted));
                        view.FindViewById(Resource.Id.buy_bonus_button).SetBackgroundColor(color);
                        layout.AddView(view);

                        // Once the view is added, its params are adjusted in place. Setting
                        // BottomMargin to normal_padding overwrites the big_padding bottom margin
                        // set above, and the height comes from present_item_height.
                        var lp = (LinearLayout.LayoutParams)view.LayoutParameters;
                        lp.Height = Resources.GetDimensionPixelSize(Resource.Dimension.present_item_height);
                        lp.Width = ViewGroup.LayoutParams.MatchParent;
                        (lp as LinearLayout.LayoutParams).Gravity = GravityFlags.CenterHorizontal;
                        lp.BottomMargin = Activity.Resources.GetDimensionPixelSize(Resource.Dimension.normal_padding);
                    }
                    break;
                case HintType.DigitalPurchase:
                    view = (ViewGroup)inflater.Inflate(Resource.Layout.dialog_hint_card_info, layout, false);
                    var card2 = LoyaltyModule.Instance.BonusCard;
                    if (card2 != null)
                    {
                        AndroidImageLoader.Get(card2.PreviewImage, view.FindViewById<ImageView>(Resource.Id.card_image)).Show();
                        view.FindViewById<TextView>(Resource.Id.barcode_description).Text = card2.PreviewText;

                        (view.LayoutParameters as ViewGroup.MarginLayoutParams).SetMargins(0, 0, 0, padding);
                        layout.AddView(view);

                        var lp = (ViewGroup.MarginLayoutParams)view.LayoutParameters;
                        // Converts 88 dp to pixels for the screen density; at a density of 2.0
                        // this gives 176 px. The cast drops any fraction.
                        lp.Height = (int)Android.Util.TypedValue.ApplyDimension(Android.Util.ComplexUnitType.Dip, 88f, Activity.Resources.DisplayMetrics);
                        lp.Width = ViewGroup.LayoutParams.MatchParent;
                        // This replaces the big_padding bottom margin that SetMargins gave the
                        // view.
                        lp.BottomMargin = Activity.Resources.GetDimensionPixelSize(Resource.Dimension.normal_padding);
                    }
                    break;
                default:
                    break;
            }

            // A null hint leaves the builder without a title or view.
            if (hint == null)
                return;

            builder.SetTitle(hint.Header);
            // A null text is skipped, so the dialog shows between zero and three rows in this
            // order.
            PopulateHintContent(hint.Text1, layout);
            PopulateHintContent(hint.Text2, layout);
            PopulateHintContent(hint.Text3, layout);

            builder.SetView(layout);
        }

        /// <summary>
        /// Adds one text row to the container, skipping a null text.
        /// </summary>
        void PopulateHintContent(HintText hintText, ViewGroup container)
        {
            if (hintText == null)
            {
                return;
            }

            // The row is inflated without a parent, so AddView gives it the container's default
            // layout params.
            var container2 = (ViewGroup)LayoutInflater.From(this.Activity).Inflate(Resource.Layout.item_hint_content, null);

            container2.FindViewById<TextView>(Resource.Id.value).Text = hintText.Value;

            var icon = container2.FindViewById<TextView>(Resource.Id.icon);
            // When GetHintSymbol returns null for the image name, the icon is set to Gone so the
            // text takes its space.
            string iconSymbol = Hint.GetHintSymbol(hintText.ImageName);
            if (iconSymbol != null)
            {
                icon.Visibility = ViewStates.Visible;
                icon.SetIconFontSymbol(iconSymbol);
            }
            else
            {
                icon.Visibility = ViewStates.Gone;
            }
            container.AddView(container2);
        }
    }
}
