/*
 * Builds a list screen from the core's view models. A subclass supplies the title and the items,
 * and SetupView inflates one row per item into the list container. Each row's tap or toggle is
 * wired back to that item's own handler.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Views;
using Android.Widget;
using SyveTor.Core.UI;
using LpSwitcher = SyveTor.View.LpSwitcher;
using LpView = SyveTor.View.LpView;
using SyveTor.View;
using TorriDor.Droid.Base.Screens;

namespace TorriDor.Droid.Settings
{
    /// <summary>
    /// A screen of the core's views: a button or a switch for each, handing the tap back to the
    /// core.
    /// </summary>
    public abstract class LpViewsFragment : RootScreenFragment
    {
        protected override int LayoutResource => Resource.Layout.list_fragment;

        protected abstract string Title { get; }

        protected abstract IList<LpView> GetViews();

        protected override void SetupView(View view)
        {
            view.FindViewById<TextView>(Resource.Id.title_text).Text = Title;
            var list = view.FindViewById<ViewGroup>(Resource.Id.list_container);
            // GetViews is called once per SetupView. An item that is neither an LpButton nor an
            // LpSwitcher matches no case and gets no row.
            foreach (var lpView in GetViews())
            {
                switch (lpView)
                {
                    case LpButton button:
                        var buttonView = (TextView) LayoutInflater.Inflate(Resource.Layout.list_item, list, false);
                        // Title "Sound" with SubTitle "On" shows "Sound (On)". A null or empty
                        // SubTitle shows the title alone.
                        buttonView.Text = string.IsNullOrEmpty(button.SubTitle) ? button.Title : button.Title + " (" + button.SubTitle + ")";
                        // ClickAction runs on a thread-pool task, not on the UI thread.
                        buttonView.Click += (sender, args) => Task.Run(button.ClickAction);
                        list.AddView(buttonView);
                        break;
                    case LpSwitcher switcher:
                        var switchView = (CompoundButton) LayoutInflater.Inflate(Resource.Layout.list_switch, list, false);
                        switchView.Text = switcher.Label;
                        // Checked is set before CheckedChange is subscribed, so setting the
                        // starting state does not fire the callback.
                        switchView.Checked = switcher.DefaultValue;
                        switchView.CheckedChange += (sender, args) => switcher.CheckedChange?.Invoke(args.IsChecked);
                        list.AddView(switchView);
                        break;
                }
            }
        }
    }
}
