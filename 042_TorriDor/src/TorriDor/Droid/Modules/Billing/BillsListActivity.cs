/*
 * Hosts two BillListFragment pages in a ViewPager linked to a TabLayout. The first page shows all
 * bills and the second shows only unpaid bills; the mode is passed through the "IS_ALL_BILLS"
 * argument. The toolbar becomes the support action bar on every API level except JellyBean and
 * JellyBeanMr1. The home-up item finishes the activity.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Views;
using SyveTor.Core.Texts;
using SyveTor.Core.UI;
using SyveTor.Billing;
using SyveTor.Core.Utilities.Logging;
using TorriDor.Droid.Screens;
using Java.Lang;
using System.Collections.Generic;

namespace TorriDor.Droid.Modules.Billing
{

    [Activity(Theme = "@style/SyveTorTheme.CardScreen", LaunchMode = LaunchMode.SingleTask, ScreenOrientation = ScreenOrientation.Portrait)]
    public class BillsListActivity : BaseActivity
    {
        private ViewPager _viewPager;
        private TabLayout _tabLayout;

        public override ApplicationScreenType ScreenType => ApplicationScreenType.BillingsListScreen;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.BillsListScreen);

            // The action bar calls below run on every API level. On the two excluded levels they
            // therefore rely on an action bar that was not installed here.
            if (Build.VERSION.SdkInt != BuildVersionCodes.JellyBean && Build.VERSION.SdkInt != BuildVersionCodes.JellyBeanMr1)
            {
                var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
                this.SetSupportActionBar(toolbar);
            }
            SupportActionBar.Title = BillingModule.Instance.Header;
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            _viewPager = FindViewById<ViewPager>(Resource.Id.viewpagerCards);
            var adapter = new ViewPagerAdapter(SupportFragmentManager);
            var allCardsFragment = new BillListFragment();
            // The Arguments bundles are filled before the fragments reach the pager, because
            // BillListFragment reads "IS_ALL_BILLS" in OnCreateView.
            allCardsFragment.Arguments = new Bundle();
            allCardsFragment.Arguments.PutBoolean("IS_ALL_BILLS", true);
            var usedCardsFragment = new BillListFragment();
            usedCardsFragment.Arguments = new Bundle();
            usedCardsFragment.Arguments.PutBoolean("IS_ALL_BILLS", false);
            // The order in which fragments are added fixes the tab positions: 0 is all bills, 1 is
            // unpaid bills.
            adapter.AddFragment(allCardsFragment, I18N.ALL_BILLS_HEADER);
            adapter.AddFragment(usedCardsFragment, I18N.UNPAID_BILLS_HEADER);

            _viewPager.Adapter = adapter;
            _tabLayout = FindViewById<TabLayout>(Resource.Id.tabLayoutCards);
            _tabLayout.SetupWithViewPager(_viewPager);
            // Selecting a tab scrolls the pager to that tab's position with a smooth scroll.
            _tabLayout.TabSelected += (sender, args) =>
            {
                _viewPager.SetCurrentItem(_tabLayout.SelectedTabPosition, true);
            };
        }

        protected override void OnStart()
        {
            base.OnStart();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    Finish();
                    return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        private class ViewPagerAdapter : FragmentPagerAdapter
        {
            /// <summary>
            /// This list and the title list are parallel and stay aligned by index only because
            /// AddFragment appends to both.
            /// </summary>
            List<Android.Support.V4.App.Fragment> mFragmentList = new List<Android.Support.V4.App.Fragment>();
            List<string> mFragmentTitleList = new List<string>();

            /// <summary>
            /// This is the JNI-handle constructor, which Xamarin.Android uses when it creates the
            /// managed wrapper for a Java-side instance.
            /// </summary>
            public ViewPagerAdapter(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }
            public ViewPagerAdapter(Android.Support.V4.App.FragmentManager fm) : base(fm)
            {

            }

            public void AddFragment(Android.Support.V4.App.Fragment fragment, string title)
            {
                mFragmentList.Add(fragment);
                mFragmentTitleList.Add(title);
            }

            public override ICharSequence GetPageTitleFormatted(int position)
            {
                // String here is Java.Lang.String, which implements ICharSequence, so the stored
                // title can be returned as the page title.
                return new String(mFragmentTitleList[position]);
            }
            public override int Count
            {
                get { return mFragmentList.Count; }
            }

            public override Android.Support.V4.App.Fragment GetItem(int position)
            {
                // GetItem returns the fragment instance built in OnCreate rather than creating a
                // new one.
                return mFragmentList[position];
            }
        }
    }
}
