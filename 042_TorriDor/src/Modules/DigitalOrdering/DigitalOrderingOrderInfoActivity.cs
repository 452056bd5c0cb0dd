/*
 * Shows the details of one paid digital order as a vertical list of views. OnCreate reads the
 * order id from the launching Intent and looks the order up in
 * DigitalOrderingModule.Instance.Orders. It asks OrderFieldsFactory for the order's fields and
 * inflates one view per field, in the order the fields are returned. Each field's runtime type
 * picks the layout. Fields of a type not listed are skipped. Main buttons are built in code, and
 * their Tag decides whether they go in the scrolling field container or the bottom button
 * container.
 */
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using SyveTor.Core.Texts;
using SyveTor.DigitalOrdering;
using SyveTor.DigitalOrdering.Utils.OrderInfoFields;
using SyveTor.Core.UI;
using TorriDor.Droid.Customviews;
using TorriDor.Droid.Screens;
using Modules.Menu.Messages;
using TorriDor.Droid.Utils.Androidextensions;

namespace Modules.DigitalOrdering
{
	[Activity(Theme = "@style/SyveTorTheme", ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTop)]
	public class DigitalOrderingOrderInfoActivity : BaseActivity
	{
		/// <summary>
		/// Intent extra key for the order id. It is read with GetIntExtra, so callers must put an
		/// int under this key.
		/// </summary>
		public const string OrderId = "ORDER_ID";

		public override ApplicationScreenType ScreenType => ApplicationScreenType.Do_RecOrderInfo;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.do_hi_rec_order_info);
			// A missing extra gives -1, which matches no order unless an order actually has
			// OrderId -1.
			var orderId = Intent.GetIntExtra(OrderId, -1);
			var paidOrder = DigitalOrderingModule.Instance.Orders.FirstOrDefault(o => o.OrderId == orderId);
			if (paidOrder == null)
			{
				// With no matching order the layout stays empty and the action bar is left
				// unchanged.
				return;
			}

			SupportActionBar.Title = I18N.CART_HEADER;
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            var bottomButtonContainer = FindViewById<ViewGroup>(Resource.Id._cartb__BottomContainer);
            var orderInfoContainer = FindViewById<ViewGroup>(Resource.Id.do_hi_ord_i__ContainerFields);
            var fields = OrderFieldsFactory.GenerateOrderInfoFields(paidOrder);
            // The first matching type check in this chain decides how a field is shown. A field
            // type derived from one tested earlier would be drawn as that earlier type.
            foreach (var orderField in fields) {
                if (orderField is OrderCartField) {
                   var itemView = LayoutInflater.From(this).Inflate(Resource.Layout.do_hi_rec_order_info_cart_field_item, orderInfoContainer, false);
                    InitOrderInfoItem(itemView, orderField as OrderCartField);
                    orderInfoContainer.AddView(itemView);
                } else if (orderField is OrderPriceField) {
                    var orderPriceField = orderField as OrderPriceField;
                    var itemView = LayoutInflater.From(this).Inflate(Resource.Layout.do_hi_rec_order_info_cart_field_item, orderInfoContainer, false);
                    itemView.FindViewById(Resource.Id.do_hi_rec_ordinf_cartfld_itm__ModifiersText).Visibility = ViewStates.Gone;
                    itemView.FindViewById(Resource.Id.do_hi_rec_ordinf_cartfld_itm__TotalPrice).Visibility = ViewStates.Gone;
                    itemView.FindViewById<TextView>(Resource.Id.do_hi_rec_ordinf_cartfld_itm__TotalNameText).Text = orderPriceField.Title;
                    itemView.FindViewById<TextView>(Resource.Id.do_hi_rec_ordinf_cartfld_itm__TotalValueText).Text = orderPriceField.Price;
                    orderInfoContainer.AddView(itemView);
                } else if (orderField is HintTextField) {
                    var itemView = LayoutInflater.From(this).Inflate(Resource.Layout.do_hi_rec_order_info_hint_text_item, orderInfoContainer, false);
                    (itemView as TextView).Text = (orderField as HintTextField).Text;
                    orderInfoContainer.AddView(itemView);
                } else if (orderField is OrderHeaderField) {
                    var itemView = LayoutInflater.From(this).Inflate(Resource.Layout.do_hi_rec_order_info_header_text_item, orderInfoContainer, false);
                    (itemView as TextView).Text = (orderField as OrderHeaderField).Title;
                    orderInfoContainer.AddView(itemView);
                } else if (orderField is LpMainButton)  {
                    var buttonItem = new BottomButton(this);
                    buttonItem.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, Resources.GetDimensionPixelSize(Resource.Dimension.do_header_heigth));
                    // orderField is the foreach variable, and C# gives each iteration its own
                    // copy, so each button invokes the ClickAction of its own field.
                    buttonItem.SetActionButtonClick((s, e) => { (orderField as LpMainButton).ClickAction.Invoke(); });
                    buttonItem.ActionText.Text = (orderField as LpMainButton).Title;
                    buttonItem.SetVisibilityLine(false);
                    buttonItem.SetVisibilityButton(false);
                    buttonItem.ActionButtonInvalidate();
                    // A Tag that is a boxed int 0 places the button inline with the fields. A null
                    // Tag or any other int sends it to the bottom container. A Tag that is set
                    // must be an int, or the cast throws.
                    if (orderField.Tag != null && (int)orderField.Tag == 0)
                    {
                        orderInfoContainer.AddView(buttonItem);
                    }
                    else
                    {
                        bottomButtonContainer.AddView(buttonItem);
                    }
                } else if (orderField is TotalField) {
                    var totalField = (TotalField)orderField;
                    var itemView = LayoutInflater.From(this).Inflate(Resource.Layout.do_hi_rec_order_info_total_item, orderInfoContainer, false);
                    itemView.FindViewById<TextView>(Resource.Id.do_hi_rec_ordinf_totalitm__NameText).Text = totalField.Title;
                    var valueTextView = itemView.FindViewById<TextView>(Resource.Id.do_hi_rec_ordinf_totalitm__ValueText);
                    if (totalField.NeedToShowPoints) {
                        // When points are shown, SetTextWithLastSymbolCoin gets the value followed
                        // by a space and one trailing character, which is the last symbol that
                        // extension treats specially.
                        valueTextView.SetTextWithLastSymbolCoin(totalField.Value + " A");
                    } else {
                        valueTextView.Text = totalField.Value;
                    }
                    orderInfoContainer.AddView(itemView);
                } else if (orderField is CommonOrderField) {
                    var textField = orderField as CommonOrderField;
                    var itemView = LayoutInflater.From(this).Inflate(Resource.Layout.do_hi_rec_order_info_common_field_item, orderInfoContainer, false);
                    itemView.FindViewById<TextView>(Resource.Id.do_hi_rec_ordinf_comfld_itm__LabelText).Text = textField.Label;
                    var valueTextView = itemView.FindViewById<TextView>(Resource.Id.do_hi_rec_ordinf_comfld_itm__ValueText);
                    // A null or empty value hides the value view, and the label is still shown.
                    if (string.IsNullOrEmpty(textField.Value))
                    {
                        valueTextView.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        valueTextView.Text = textField.Value;
                    }
                    orderInfoContainer.AddView(itemView);
                }  else if (orderField is SupportPhoneField) {
                    var phoneField = (SupportPhoneField)orderField;
                    var itemView = LayoutInflater.From(this).Inflate(Resource.Layout.do_hi_rec_order_info_support_phone_field_item, orderInfoContainer, false);
                    itemView.FindViewById<TextView>(Resource.Id.do_hi_rec_ordinf_spf_itm__TitleText).Text = phoneField.Title;
                    var signyourTextView = itemView.FindViewById<TextView>(Resource.Id.do_hi_rec_ordinf_spf_itm__PhoneText);
                    signyourTextView.Text = phoneField.Phone;
                    itemView.FindViewById<TextView>(Resource.Id.do_hi_rec_ordinf_spf_itm__HintText).Text = phoneField.Hint;
                    // Only the phone text responds to taps, and each tap runs that field's Action.
                    signyourTextView.Click += (sender, args) => phoneField.Action.Invoke();
                    orderInfoContainer.AddView(itemView);   
                }
                else if (orderField is LpLine)
                {
                    var line = LayoutInflater.From(this).Inflate(Resource.Layout.do_hi_rec_order_info_line_item, orderInfoContainer, false);
                    orderInfoContainer.AddView(line);   
                }
            }
        }

        /// <summary>
        /// Fills an inflated cart field row: the label, the total price, with the coin symbol when
        /// NeedToShowCoin is set, and the modifiers line. The modifiers line is hidden when its
        /// text is null or empty.
        /// </summary>
        private void InitOrderInfoItem(View root, OrderCartField cartEntity) {
            root.FindViewById<TextView>(Resource.Id.do_hi_rec_ordinf_cartfld_itm__TotalNameText).Text = cartEntity.Label;
            var totalValueText = root.FindViewById<TextView>(Resource.Id.do_hi_rec_ordinf_cartfld_itm__TotalValueText);
            if (cartEntity.NeedToShowCoin) {
                totalValueText.SetTextWithLastSymbolCoin(cartEntity.TotalPriceString + " A");
            } else {
                totalValueText.Text = cartEntity.TotalPriceString;
            }
            var modifiersText = root.FindViewById<TextView>(Resource.Id.do_hi_rec_ordinf_cartfld_itm__ModifiersText);
            modifiersText.Visibility =  string.IsNullOrEmpty(cartEntity.ModifiersText) ? ViewStates.Gone : ViewStates.Visible;
            modifiersText.Text = cartEntity.ModifiersText;
        }
    }
}
