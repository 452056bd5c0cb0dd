/*
 * Builds one level of the current order's menu as a flat list of text rows. SetupView reads the
 * category id from the arguments, where an empty id means the root. It gathers the sub-category
 * rows and, for a real category, its item rows, then turns each element into a row by its type. A
 * tap on a category pushes a new DoMenuFragment for that id, so each menu level is its own
 * fragment. The cart row and the search results reuse AddRow, and OnResume reports the root or a
 * category to the backend on every resume.
 */
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using SyveTor.Backend;
using SyveTor.Backend.UI;
using SyveTor.Core.UI;
using SyveTor.DigitalOrdering;
using SyveTor.Texts;
using TorriDor.Droid.Base.Screencontroller.ScreenAction;
using TorriDor.Droid.Base.Screens;

namespace TorriDor.Droid.DigitalOrdering
{
    /// <summary>
    /// The menu at its root or at a category: the category's sub-categories, then its items, and
    /// the cart with its sum. A tap on a category opens it, on an item its screen. With the
    /// partner's search feature, a search field lists the menu's items found for its text.
    /// </summary>
    public class DoMenuFragment : RootScreenFragment
    {
        /// <summary>
        /// NewInstance stores an empty string in place of a null id, and the code below reads that
        /// as the menu's root.
        /// </summary>
        private const string CategoryIdKey = "CATEGORY_ID";

        protected override int LayoutResource => Resource.Layout.do_menu_fragment;

        public override ApplicationScreenType ScreenType => ApplicationScreenType.DOMenuScreen;

        public static DoMenuFragment NewInstance(string categoryId)
        {
            var arguments = new Bundle();
            arguments.PutString(CategoryIdKey, categoryId ?? "");
            return new DoMenuFragment { Arguments = arguments };
        }

        protected override void SetupView(View view)
        {
            var order = DigitalOrderingModule.Instance.CurrentOrder;
            // Without a current order there is no menu, so the screen stays empty.
            if (order == null)
            {
                return;
            }

            var menu = order.GetMenu();
            var categoryId = Arguments.GetString(CategoryIdKey);
            // Sub-category rows come first; for the root the empty id is passed as it is.
            var elements = new List<IMainScreenElement>(menu.GetCategoriesViews(categoryId));
            // GetCategory is skipped for the root, so the root lists no items of its own.
            var category = string.IsNullOrEmpty(categoryId) ? null : menu.GetCategory(categoryId);
            if (category != null)
            {
                elements.AddRange(category.GetMenuItemsViewsByCategory());
            }

            var list = view.FindViewById<ViewGroup>(Resource.Id.list_container);
            // The search field is made visible only here; without the search feature it keeps the
            // layout's own visibility.
            if (DigitalOrderingModule.Instance.IsNeedToShowSearchBar)
            {
                var search = view.FindViewById<EditText>(Resource.Id.search_text);
                ISearchAdapter results = new SearchResults(this, view.FindViewById<ViewGroup>(Resource.Id.search_results));
                search.Hint = I18N.SEARCH;
                search.Visibility = ViewStates.Visible;
                // Each text change rebuilds the results list through SearchResults.Update.
                search.TextChanged += (sender, args) => results.Update(search.Text);
            }

            foreach (var element in elements)
            {
                switch (element)
                {
                    case BigHeaderElement header:
                        // A header sets the title instead of adding a row; with several headers,
                        // the last one wins.
                        view.FindViewById<TextView>(Resource.Id.title_text).Text = header.Text;
                        break;
                    case DoCategoryElement categoryElement:
                        // Each category tap opens another instance of this screen, one level
                        // deeper.
                        AddRow(list, categoryElement.Category.Label, () => Show(NewInstance(categoryElement.Category.Id)));
                        break;
                    case DoMenuItemElement itemElement:
                        var itemId = itemElement.MenuItem.Id;
                        // Label and price share one row, two spaces apart.
                        AddRow(list, itemElement.MenuItem.Label + "  " + itemElement.MenuItem.FormattedPrice,
                            () => Show(DoMenuItemFragment.NewInstance(itemId)));
                        break;
                }
            }

            // The cart row shows only when the cart holds at least one item; its text is the
            // header, a colon and the formatted summary, and the summary's out value is unused.
            if (order.Cart.ItemCount > 0)
            {
                AddRow(list, I18N.ORDERING_CART_HEADER + ": " + order.Cart.GetFormattedSummary(out _), () => DigitalOrderingModule.Instance.Controller.ShowDoCartScreen());
            }
        }

        /// <summary>
        /// Reports the menu's root or a category's screen to the core.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            // An empty id is reported as Menu, and any other id as MenuCategory.
            var type = string.IsNullOrEmpty(Arguments.GetString(CategoryIdKey)) ? ApplicationScreenType.Menu : ApplicationScreenType.MenuCategory;
            BackendModule.Instance.Controller.OnShownScreen(type);
        }

        private void Show(AndroidX.Fragment.App.Fragment screen)
        {
            // The screen is shown in the container of the current activity, cast to BaseActivity.
            screen.ShowInContainerActivity((BaseActivity) Activity);
        }

        private void AddRow(ViewGroup list, string text, System.Action onClick)
        {
            // The row is inflated with the list as parent but not attached (false), so it takes
            // the list's layout params and AddView adds it exactly once.
            var row = (TextView) LayoutInflater.Inflate(Resource.Layout.list_item, list, false);
            row.Text = text;
            row.Click += (sender, args) => onClick();
            list.AddView(row);
        }

        /// <summary>
        /// The menu's items found for the search field's text, each opening its screen.
        /// </summary>
        private class SearchResults : ISearchAdapter
        {
            private readonly DoMenuFragment _screen;
            private readonly ViewGroup _list;

            public SearchResults(DoMenuFragment screen, ViewGroup list)
            {
                _screen = screen;
                _list = list;
            }

            public void Update(string query)
            {
                // Old results are cleared first, so a query that matches nothing leaves the list
                // empty.
                _list.RemoveAllViews();
                foreach (var item in DigitalOrderingModule.Instance.SearchByMenuElements(query))
                {
                    var itemId = item.Id;
                    // The nested class may call the outer screen's private AddRow and Show on the
                    // screen it holds.
                    _screen.AddRow(_list, item.Label + "  " + item.FormattedPrice, () => _screen.Show(DoMenuItemFragment.NewInstance(itemId)));
                }
            }
        }
    }
}
