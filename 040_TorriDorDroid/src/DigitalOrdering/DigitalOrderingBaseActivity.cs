using Android.Views;
using TorriDor.Droid.Base.Screens;

namespace TorriDor.Droid.DigitalOrdering
{
	/// <summary>
	/// Base of the ordering screens that are activities: the toolbar's up button goes back.
	/// </summary>
	public abstract class DigitalOrderingBaseActivity : BaseActivity
	{
		/// <summary>
		/// Whether the toolbar offers the guest's points.
		/// </summary>
		protected bool ShowPointsAction { get; set; }

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			if (item.ItemId == Android.Resource.Id.Home)
			{
				OnBackPressed();
				return true;
			}

			return base.OnOptionsItemSelected(item);
		}
	}
}
