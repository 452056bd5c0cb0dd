using Android.App;
using Android.Views;

namespace TorriDor.Droid.Utils.Androidextensions
{
    public static class ToolbarExtension
    {
        /// <summary>
        /// The guest's points with their icon, as the action view of a toolbar item.
        /// </summary>
        public static View InflatePointsView(Activity activity)
        {
            return activity.LayoutInflater.Inflate(Resource.Layout.toolbar_points, null);
        }
    }
}
