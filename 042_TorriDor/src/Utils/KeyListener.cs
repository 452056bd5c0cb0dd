/*
 * Adapts a back-handling fragment to both view and dialog key listeners, so one class turns the
 * Back key into a single OnBackPressed call.
 */
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Views;
using SyveTor.Core;

namespace Utils
{
	public class KeyListener : Java.Lang.Object, View.IOnKeyListener, IDialogInterfaceOnKeyListener
	{
		private readonly IBackPressableFragment _fragment;

		public KeyListener(IBackPressableFragment fragment)
		{
			_fragment = fragment;
		}

		private bool DispatchKeyCode(Keycode keyCode)
		{
			// Back is consumed on both key-down and key-up, and dispatched on key-up only.
			// Other keys are passed through.
			if (keyCode == Keycode.Back)
			{
				_fragment.OnBackPressed();
				return true;
			}
			return false;
		}

		public bool OnKey(View v, Keycode keyCode, KeyEvent e)
		{
			// Trace: Back down returns true and calls nothing. Back up calls OnBackPressed and
			// returns true. Enter up returns false. The dialog overload below applies the same
			// rule.
			return e.Action == KeyEventActions.Up ? DispatchKeyCode(keyCode) : keyCode == Keycode.Back;
		}

		public bool OnKey(IDialogInterface dialog, Keycode keyCode, KeyEvent e)
		{
			return e.Action == KeyEventActions.Up ? DispatchKeyCode(keyCode) : keyCode == Keycode.Back;
		}
	}
}
