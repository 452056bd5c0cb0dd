/*
 * Called with true when the keyboard opens and false when it closes.
 */
namespace TorriDor.Droid.Utils.Androidextensions
{
	public interface IKeyboardListener
	{
		void OnKeyboardStateChange(bool opened);
	}
}
