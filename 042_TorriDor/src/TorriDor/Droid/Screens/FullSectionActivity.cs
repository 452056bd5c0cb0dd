/*
 * An activity that lists the cards of one section, identified by SECTION_ID, in a two-column grid.
 * OnCreate builds the RecyclerView with a grid manager whose span sizes come from the adapter.
 * LoadContent then fetches the section to set the title and the list background. The adapter asks
 * LpBackend for the section's cards on every Update. Update runs on each OnStart and on every
 * content-update callback. Clicks on simple cards go to the backend as card ids.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;
using Android.Graphics.Drawables;
using SyveTor.Core;
using SyveTor.Core.Model;
using TorriDor.Droid.Helpers;
using SyveTor.Core.Logger;
using SyveTor.Core.UI;

namespace TorriDor.Droid.Screens
{
    /// <summary>
    /// SingleTop reuses the instance already on top instead of stacking a second one.
    /// ParentActivity and the metadata both name RootActivity as the up-navigation target.
    /// </summary>
    [Activity(Theme = "@style/SyveTorTheme.MainBackground", LaunchMode = Android.Content.PM.LaunchMode.SingleTop, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, ParentActivity = typeof(RootActivity))]
    [MetaData("android.support.PARENT_ACTIVITY", Value = "TorriDor.Droid.Screens.RootActivity")]
    public class FullSectionActivity : BaseActivity
    {
        public override ApplicationScreenType ScreenType => ApplicationScreenType.FullSection;

        private Section _section;

        private FullSectionAdapter _fullSectionAdapter;

        private RecyclerView _cardsList;

        private int _sectionId;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.FullSectionLayout);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            // A missing extra gives -1, which the adapter and LoadContent both use as is.
            _sectionId = Intent.GetIntExtra("SECTION_ID", -1);
            _cardsList = FindViewById<RecyclerView>(Resource.Id.CardsList);
            // This tells RecyclerView that adapter changes do not alter the list's own size, so it
            // can skip full relayouts.
            _cardsList.HasFixedSize = true;

            //show points icon
            ShowPointsAction = true;

            // The grid has two spans, and the adapter's span lookup decides how many columns each
            // item takes.
            GridLayoutManager gridLayoutManager = new GridLayoutManager(this, 2);
            // No cards are loaded here. The list fills on the first Update in OnStart.
            _fullSectionAdapter = new FullSectionAdapter(this, _sectionId);
            gridLayoutManager.SetSpanSizeLookup(new ApplicationCardsSpanSizeLookup(_fullSectionAdapter));
            _cardsList.SetLayoutManager(gridLayoutManager);

            _cardsList.AddItemDecoration(new ApplicationCardsItemDecorator(this));

            _cardsList.SetAdapter(_fullSectionAdapter);
            LoadContent();
        }

        protected void LoadContent()
        {
            _section = LpBackend.Instance.GetSection(_sectionId);
            if (_section == null)
            {
                // An unknown section leaves the default title and the layout's own list background
                // in place.
                return;
            }
            if (LpBackend.Instance.IsFeatureActive("show-section-names-on-navigation-bar"))
            {
                SupportActionBar.Title = _section.HeaderText;
            }
            var btmap = ContextCompat.GetDrawable(this, Resource.Drawable.screen_background_andestile) as BitmapDrawable;
            // Only a BitmapDrawable taller than 2 pixels counts as a real tile. For example, a
            // bitmap 1 pixel high, or a drawable of another type, makes the list background
            // transparent.
            if (btmap != null && btmap.Bitmap.Height > 2)
            {
                _cardsList.SetBackgroundResource(Resource.Drawable.list_scroll_background);

            }
            else
            {
                _cardsList.SetBackgroundResource(Resource.Color.background_transparent);
            }
        }
        protected override void OnStart()
        {
            base.OnStart();
            // Refreshing on every start means cards changed while another screen was open show up
            // on return.
            _fullSectionAdapter.Update();
        }

        protected override void OnContentUpdated(Bundle bundle)
        {
            // The bundle is not used. Each backend content change simply reloads the card list.
            _fullSectionAdapter.Update();
        }

        public class FullSectionAdapter : ApplicationCardsAdapter
        {
            private readonly int _sectionId;

            public FullSectionAdapter(Context context, int sectionId) : base(context)
            {
                _sectionId = sectionId;
            }

            public override ApplicationScreenType GetScreenType()
            {
                return ApplicationScreenType.FullSection;
            }

            public override void ProceedWithSimpleCardElement(AdapterViewHolder viewHolder, IMainScreenElement element)
            {
                // Elements that are not a Card are left unpopulated.
                if (element is Card card)
                {
                    PopulateCardContent(viewHolder, card);
                }
            }

            public override void ProceedWithSectionHeaderElement(AdapterViewHolder viewHolder, IMainScreenElement element)
            {
                var section = element as BaseSection;
                viewHolder.FindViewById<TextView>(Resource.Id.TitleView).Text = section.HeaderText;
                // The show-more button is always hidden on this screen.
                viewHolder.FindViewById<Button>(Resource.Id.ButtonShowMore).Visibility = ViewStates.Gone;
            }

            protected override IList<AdapterItem> GetAdapterItemList()
            {
                // The cards are fetched again on each call, so every Update reflects the current
                // backend state.
                List<IMainScreenElement> cards = LpBackend.Instance.GetSectionCards(_sectionId);
                return ConvertToAdapterItems(cards);
            }

            protected override void OnClick(View sender, IMainScreenElement dataItem, MainScreenElementType itemType)
            {
                // The base handling always runs first. After that, only SimpleCard clicks are
                // forwarded, and all other types just return.
                base.OnClick(sender, dataItem, itemType);
                switch (itemType)
                {
                    case MainScreenElementType.SimpleCard:
                        LpBackend.Instance.OnClickedCard((dataItem as BaseCard).Id);
                        break;
                    default:
                        return;
                }
            }
        }
    }
}
