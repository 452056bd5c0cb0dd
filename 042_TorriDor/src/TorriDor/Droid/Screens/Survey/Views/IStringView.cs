/*
 * Exposes the EditText that a string survey view uses for input.
 */
using Android.Widget;

namespace TorriDor.Droid.Screens.Survey.Views
{
	public interface IStringView
	{
		EditText EditText { get; }
	}
}
