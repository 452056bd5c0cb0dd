using Android.Content;

namespace TorriDor.Droid.Utils.Androidextensions
{
    /// <summary>
    /// Interface that need to be implemented for Custom Fragments registration in base Activity.
    /// </summary>
    public interface IResultActivityResolvable
    {
        /// <summary>
        /// Function to override <see cref="Android.App.ActivityResult"/> function and call from <c>Fragment</c> that implements <see cref="IResultActivityResolvable"/>.
        /// </summary>
        /// <param name="requestCode"><inheritdoc cref="Android.App.Activity.OnActivityResult(int, Result, Intent)"/></param>
        /// <param name="resultCode"><inheritdoc cref="Android.App.Activity.OnActivityResult(int, Result, Intent)"/></param>
        /// <param name="data"><inheritdoc cref="Android.App.Activity.OnActivityResult(int, Result, Intent)"/></param>
        void OnActivityResult(int requestCode, int resultCode, Intent data);
    }
}
