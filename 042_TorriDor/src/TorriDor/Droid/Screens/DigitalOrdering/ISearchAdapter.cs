/*
 * Contract for adapters that refresh their results from a query string.
 */
namespace TorriDor.Droid.Screens.DigitalOrdering
{
	interface ISearchAdapter
	{
		void Update(string query);
	}
}
