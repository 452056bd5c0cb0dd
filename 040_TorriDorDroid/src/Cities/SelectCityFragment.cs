/*
 * Builds one tappable text row for each city in the cities module and hands the tapped city's id
 * to the module's controller.
 */
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using Android.Widget;
using SyveTor.Cities;
using SyveTor.Core.UI;
using SyveTor.Texts;
using TorriDor.Droid.Base.Screens;

namespace TorriDor.Droid.Cities
{
    /// <summary>
    /// The partner's cities; a tap on one selects it, and the app goes on from there.
    /// </summary>
    public class SelectCityFragment : RootScreenFragment
    {
        protected override int LayoutResource => Resource.Layout.select_city_fragment;

        public override ApplicationScreenType ScreenType => ApplicationScreenType.SelectCityScreen;

        public static SelectCityFragment NewInstance(Bundle arguments)
        {
            return new SelectCityFragment { Arguments = arguments };
        }

        protected override void SetupView(View view)
        {
            view.FindViewById<TextView>(Resource.Id.select_city_title).Text = I18N.SELECT_YOUR_CITY;
            var citiesView = view.FindViewById<ViewGroup>(Resource.Id.cities_list);
            // The rows are built once, when the view is set up, so cities added to the module
            // later appear only after the view is created again.
            foreach (var city in CitiesModule.Instance.CitiesObjects)
            {
                var cityView = (TextView) LayoutInflater.Inflate(Resource.Layout.city_item, citiesView, false);
                cityView.Text = city.Name;
                var cityId = city.Id;
                // The id is copied into a local so each row's handler keeps its own city; the
                // selection runs on a pool thread, off the UI thread.
                cityView.Click += (sender, args) => Task.Run(() => CitiesModule.Instance.Controller.OnSelectCity(cityId));
                citiesView.AddView(cityView);
            }
        }
    }
}
