using Android.OS;
using Android.Views;
using Android.Widget;
using SyveTor.Core;
using SyveTor.Core.Modules;
using SyveTor.Loyalty;
using SyveTor.Loyalty.Model;
using TorriDor.Droid.Base.Screens;
using TorriDor.Droid.Loyalty.Viewhelpers;
using TorriDor.Droid.Utils.Androidextensions;

namespace TorriDor.Droid.DigitalOrdering
{
	/// <summary>
	/// Base of the ordering screens that are activities: the toolbar's up button goes back, and
	/// where <see cref="ShowPointsAction"/> is set the toolbar shows the guest's points as the card
	/// screen's does.
	/// </summary>
	public abstract class DigitalOrderingBaseActivity : BaseActivity, IPointsUpdatable
	{
		private View _topPointsView;
		private TextView _topPointsTextView;

		/// <summary>
		/// Whether the toolbar offers the guest's points.
		/// </summary>
		protected bool ShowPointsAction { get; set; }

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			_topPointsView = ToolbarExtension.InflatePointsView(this);
			_topPointsTextView = _topPointsView.FindViewById<TextView>(Resource.Id.points_count);
		}

		protected override void OnResume()
		{
			base.OnResume();
			UpdatePoints(BaseModule<LoyaltyModule, LoyaltyModel>.Instance.GetPointsAmount().ToString());
		}

		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			MenuInflater.Inflate(Resource.Menu.app_toolbar_menu, menu);
			menu.FindItem(Resource.Id.action_share).SetVisible(false);
			menu.FindItem(Resource.Id.action_points).SetActionView(_topPointsView);
			menu.FindItem(Resource.Id.action_points).SetVisible(!Engine.Instance.IsFeatureActive("hide_points_everywhere") && ShowPointsAction);
			return base.OnCreateOptionsMenu(menu);
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			if (item.ItemId == Android.Resource.Id.Home)
			{
				OnBackPressed();
				return true;
			}

			return base.OnOptionsItemSelected(item);
		}

		public void UpdatePoints(string amount)
		{
			_topPointsTextView.Text = amount;
		}
	}
}
