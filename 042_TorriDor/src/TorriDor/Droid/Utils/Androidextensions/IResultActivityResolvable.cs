/*
 * Lets an object receive an activity result: request code, result code and Intent.
 */
namespace TorriDor.Droid.Utils.Androidextensions
{
	public interface IResultActivityResolvable
	{
		void OnActivityResult(int requestCode, int resultCode, Android.Content.Intent data);
    }
}
