using Android.Widget;

namespace TorriDor.Droid.Surveys.Views
{
    /// <summary>
    /// The interface combining required properties of view for <see cref="SyveTor.Surveys.Model.StringField"/> and <see cref="SyveTor.Surveys.Model.TextField"/>.
    /// </summary>
    public interface IStringView
    {
        /// <summary>
        /// Shared access to the text input for string and text field views.
        /// </summary>
        EditText EditText { get; }
    }
}
