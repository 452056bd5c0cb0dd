/*
 * Shows one bill list in a RecyclerView: either all bills or only unpaid ones, chosen by the
 * "IS_ALL_BILLS" fragment argument. The nested adapter gets its cards from BillingModule through
 * GetAllBillCards or GetUnpaidBillCards. It binds section headers and bill cards, and passes card
 * taps and pay taps back to BillingModule. UpdateList rebuilds the adapter after the view exists,
 * so fresh data can be shown without recreating the fragment. The empty-state message can appear
 * only in unpaid mode.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using SyveTor.Core.Texts;
using SyveTor.Core.UI;
using SyveTor.Core.Utilities.Logging;
using SyveTor.Loyalty;
using TorriDor.Droid.Helpers;
using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Support.V7.Widget;
using SyveTor.Billing;
using SyveTor.Billing.Model;
using SyveTor.Core.Model;

namespace TorriDor.Droid.Modules.Billing
{
    public class BillListFragment : Android.Support.V4.App.Fragment
    {
        private BillsListAdapter _billsListAdapter;
        /// <summary>
        /// Set in OnCreateView from the arguments and reused by UpdateList, so a rebuilt adapter
        /// keeps the same mode.
        /// </summary>
        private bool _isAllBillsView;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var rootView = inflater.Inflate(Resource.Layout.BillingCardFragment, container, false);
            // Arguments must have been set before the view is created. If the key is absent, the
            // fragment falls back to showing all bills.
            _isAllBillsView = Arguments.GetBoolean("IS_ALL_BILLS", true);

            var recyclerView = rootView.FindViewById<RecyclerView>(Resource.Id.BillList);
            _billsListAdapter = new BillsListAdapter(Context, _isAllBillsView);
            recyclerView.HasFixedSize = true;
            LinearLayoutManager linearLayoutManager = new LinearLayoutManager(rootView.Context);
            recyclerView.SetLayoutManager(linearLayoutManager);
            recyclerView.AddItemDecoration(new ApplicationCardsItemDecorator(rootView.Context));
            recyclerView.SetAdapter(_billsListAdapter);

            rootView.FindViewById<TextView>(Resource.Id.NoBillsAvailableTextView).Text = I18N.NO_UNPAID_BILLS;

            var tf = FontsLoader.LoadTypeface(Activity, "icon_fonts.ttf");
            rootView.FindViewById<TextView>(Resource.Id.HeaderBadgedText).SetTypeface(tf, TypefaceStyle.Normal);
            rootView.FindViewById<TextView>(Resource.Id.HeaderBadgedText).Text = "2";

            // The adapter is filled before the view is returned, so the list has content on its
            // first layout.
            _billsListAdapter.Update();

            // In all-bills mode the list is always visible and the empty message never appears,
            // even if there are no bills.
            if (_isAllBillsView)
            {
                recyclerView.Visibility = ViewStates.Visible;
                rootView.FindViewById(Resource.Id.NoBillsAvailable).Visibility = ViewStates.Gone;
            }
            else
            {
                // The empty-state decision queries GetUnpaidBillCards directly rather than
                // counting the adapter's items.
                if (BillingModule.Instance.GetUnpaidBillCards().Count > 0)
                {
                    recyclerView.Visibility = ViewStates.Visible;
                    rootView.FindViewById(Resource.Id.NoBillsAvailable).Visibility = ViewStates.Gone;
                }
                else
                {
                    recyclerView.Visibility = ViewStates.Gone;
                    rootView.FindViewById(Resource.Id.NoBillsAvailable).Visibility = ViewStates.Visible;
                }
            }

            return rootView;
        }

        public void UpdateList()
        {
            // The adapter is still null until OnCreateView has run. Calls made before that point
            // do nothing.
            if (_billsListAdapter is null)
            {
                return;
            }

            // Builds and fills a new adapter and sets it on the RecyclerView when the view exists.
            _billsListAdapter = new BillsListAdapter(Context, _isAllBillsView);
            _billsListAdapter.Update();
            // If the view has been destroyed, View is null and the new adapter is kept but
            // attached to nothing.
            View?.FindViewById<RecyclerView>(Resource.Id.BillList)?.SetAdapter(_billsListAdapter);
        }

        private class BillsListAdapter : ApplicationCardsAdapter
        {
            private readonly bool _isAllBillsView;

            public BillsListAdapter(Context context, bool isAllBillsView) : base(context)
            {
                _isAllBillsView = isAllBillsView;
            }

            /// <summary>
            /// Click handlers are attached once when a BillingCard layout is set up, not on each
            /// bind. They read vh.AdapterPosition when the click happens, so a recycled holder acts
            /// on the item it shows at that moment.
            /// </summary>
            protected override void OnSetupLayout(View rootView, AdapterViewHolder vh, int layoutId)
            {
                base.OnSetupLayout(rootView, vh, layoutId);
                if (layoutId == Resource.Layout.BillingCard)
                {
                    vh.FindViewById<View>(Resource.Id.BillingCardContainer).Click += delegate (object sender, EventArgs args)
                    {
                        OnClickBillCard(sender as View, vh.AdapterPosition);
                    };
                    vh.FindViewById<View>(Resource.Id.ButtonParent).Click += delegate (object sender, EventArgs args)
                    {
                        PayButtonOnClick(sender as View, vh.AdapterPosition);
                    };
                }
            }

            public override ApplicationScreenType GetScreenType()
            {
                return ApplicationScreenType.BillingsListScreen;
            }

            public override void ProceedWithSectionHeaderElement(AdapterViewHolder viewHolder, IMainScreenElement element)
            {
                // Headers whose element is not a BaseSection are left unbound.
                if (!(element is BaseSection section))
                {
                    return;
                }

                viewHolder.FindViewById<TextView>(Resource.Id.SectionHeader).Text = section.HeaderText;
                // The per-section show-all button is hidden on this list.
                viewHolder.FindViewById<Button>(Resource.Id.ShowAllButton).Visibility = ViewStates.Gone;

            }

            public override void ProceedWithCardTextElement(AdapterViewHolder viewHolder, IMainScreenElement element)
            {
                if (!(element is Bill bill))
                {
                    return;
                }

                viewHolder.FindViewById<TextView>(Resource.Id.BillDittail).Text = bill.Name;
                // A card shows its description line only for tariff bills with non-blank text.
                // Detalization bills, or bills with blank text, collapse the line with Gone.
                if (!string.IsNullOrWhiteSpace(bill.Description) && !bill.IsFullDetalizationAvailable())
                {
                    viewHolder.FindViewById<TextView>(Resource.Id.BillType).Visibility = ViewStates.Visible;
                    viewHolder.FindViewById<TextView>(Resource.Id.BillType).Text = bill.Description;
                }
                else
                {
                    viewHolder.FindViewById<TextView>(Resource.Id.BillType).Visibility = ViewStates.Gone;
                }

                viewHolder.FindViewById<TextView>(Resource.Id.SumTextView).Text =
                    bill.GetFormattedTotalPaymentPriceVisible();
                viewHolder.FindViewById<TextView>(Resource.Id.SumTextView).SetTextColor(bill.NeedToPay()
                    ? Color.Rgb(235, 90, 90)
                    : Color.Rgb(70, 164, 107));

                // Exactly one of the two views is visible. ButtonParent is the view wired to
                // PayButtonOnClick, so a pay tap is possible only when PaymentButtonEnabled is
                // true.
                if (bill.PaymentButtonEnabled)
                {
                    viewHolder.FindViewById<View>(Resource.Id.ButtonContainer).Visibility = ViewStates.Gone;
                    viewHolder.FindViewById<View>(Resource.Id.ButtonParent).Visibility = ViewStates.Visible;
                }
                else
                {
                    viewHolder.FindViewById<View>(Resource.Id.ButtonContainer).Visibility = ViewStates.Visible;
                    viewHolder.FindViewById<View>(Resource.Id.ButtonParent).Visibility = ViewStates.Gone;
                }
            }

            protected override IList<AdapterItem> GetAdapterItemList()
            {
                List<IMainScreenElement> dataItems;

                // If BillingModule throws a NullReferenceException while building cards, the list
                // falls back to an empty item list.
                try
                {
                    if (_isAllBillsView)
                    {
                        dataItems = BillingModule.Instance.GetAllBillCards();
                    }
                    else
                    {
                        dataItems = BillingModule.Instance.GetUnpaidBillCards();
                    }
                }
                catch (NullReferenceException)
                {
                    dataItems = new List<IMainScreenElement>();
                }
              
                return ConvertToAdapterItems(dataItems);
            }

            private void OnClickBillCard(View sender, int adapterPosition)
            {
                var element = Items[adapterPosition].DataItem;
                // Only items of type BillCard open the bill. Taps on any other item type are
                // ignored.
                var elementType = (MainScreenElementType)Items[adapterPosition].ItemType;
                if (elementType == MainScreenElementType.BillCard)
                {
                    BillingModule.Instance.OnClickedBillOnBillingsListScreen(((element as Bill).Id));
                }
            }

            private void PayButtonOnClick(View sender, int adapterPosition)
            {
                var element = Items[adapterPosition].DataItem;
                // There is no type check here because the handler is attached only to BillingCard
                // layouts. If the item were not a Bill, as would pass null.
                BillingModule.Instance.OnClickedPayButtonOnBillScreen(element as Bill);
            }
        }
    }
}
