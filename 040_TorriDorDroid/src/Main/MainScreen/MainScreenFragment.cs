using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using SyveTor.Backend;
using SyveTor.Backend.UI.Factories;
using SyveTor.Core;
using SyveTor.Core.UI;
using TorriDor.Droid.Base.Screens;

namespace TorriDor.Droid.Main.MainScreen
{
    /// <summary>
    /// The main screen: the content's sections in their order, each in the view holder of its
    /// style (CustomMainScreenAdapter), the section linked to the bottom pinned under the list, and
    /// the side menu.
    /// </summary>
    public class MainScreenFragment : RootScreenFragment
    {
        private CustomMainScreenAdapter _adapter;
        private BottomSectionController _bottomSectionController;
        private View _sidebar;
        private ViewGroup _sidebarItems;

        protected override int LayoutResource => Resource.Layout.main_screen_fragment;

        public override ApplicationScreenType ScreenType => ApplicationScreenType.HomeScreen;

        public static MainScreenFragment NewInstance()
        {
            return new MainScreenFragment();
        }

        protected override void SetupView(View view)
        {
            var list = view.FindViewById<RecyclerView>(Resource.Id.main_screen_list);
            list.SetLayoutManager(new LinearLayoutManager(view.Context));
            _adapter = new CustomMainScreenAdapter(Activity);
            list.SetAdapter(_adapter);
            _bottomSectionController = new BottomSectionController((ViewGroup) view);
            _bottomSectionController.AttachRecyclerView(list);
            _sidebar = view.FindViewById(Resource.Id.drawer_container);
            _sidebarItems = view.FindViewById<ViewGroup>(Resource.Id.sidebar_top_items_container);
            view.FindViewById(Resource.Id.view_menu_button).Click += (sender, args) => ToggleSidebar();
            view.FindViewById(Resource.Id.view_profile_text).Click += (sender, args) =>
            {
                _sidebar.Visibility = ViewStates.Gone;
                Task.Run(BackendModule.Instance.Controller.OnClickedToViewProfile);
            };
            UpdateContent();
        }

        public override void OnStart()
        {
            base.OnStart();
            _adapter?.OnStart();
        }

        public override void OnStop()
        {
            _adapter?.OnStop();
            base.OnStop();
        }

        /// <summary>
        /// Shows the sections as the content module holds them now.
        /// </summary>
        public void UpdateContent()
        {
            if (_adapter == null || BackendModule.Instance == null)
            {
                return;
            }

            _adapter.Update();
            _bottomSectionController.Update();
        }

        /// <summary>
        /// Tells the core the main screen shows: the backend asks for the geofences' permission and
        /// loads the images, and the screen reports itself (orders, hints, the legal check, the
        /// pending initial action, the next message), off the UI thread as it waits for the server.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            LpBackend.Instance.OnMainScreenOpened();
            Task.Run(() => BackendModule.Instance.Controller.OnShownScreen(ApplicationScreenType.MainScreen));
        }

        /// <summary>
        /// Opens the side menu with the items the core gives now, in their order, or closes it; a
        /// tap on an item closes the menu and runs the item's action.
        /// </summary>
        private void ToggleSidebar()
        {
            if (_sidebar.Visibility == ViewStates.Visible)
            {
                _sidebar.Visibility = ViewStates.Gone;
                return;
            }

            _sidebar.FindViewById<TextView>(Resource.Id.view_profile_text).Text = SyveTor.Texts.I18N.VIEW_PROFILE;
            _sidebarItems.RemoveAllViews();
            var inflater = LayoutInflater.From(_sidebarItems.Context);
            foreach (var item in SidebarViewFactory.GenerateSidebarOptions())
            {
                var row = (TextView) inflater.Inflate(Resource.Layout.sidebar_item, _sidebarItems, false);
                row.Text = item.Title;
                row.Click += (sender, args) =>
                {
                    _sidebar.Visibility = ViewStates.Gone;
                    Task.Run(item.ClickAction);
                };
                _sidebarItems.AddView(row);
            }

            _sidebar.Visibility = ViewStates.Visible;
        }
    }
}
