/*
 * Guesses whether the soft keyboard opened or closed by watching the root view's height on each
 * global layout pass. It compares that height with the screen height from GetScreenHeight.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Views.InputMethods;

namespace TorriDor.Droid.Utils.Androidextensions
{
    public class KeyboardListener
    {
        public enum KeyboardState
        {
            Nothing,
            Show,
            Hide
        }

        /// <summary>
        /// The keyboard counts as shown when the view is shorter than the screen by more than this
        /// share of the screen height.
        /// </summary>
        private const double KeyboardRelativeHeight = 0.15;

        private int _lastScreenHeight;
        private readonly View _rootView;
        private readonly Context _context;

        public KeyboardListener(View view)
        {
            _rootView = view;
            _context = view.Context;
        }

        public void LinkToViewTreeObserver(Action<KeyboardState> callback)
        {
            _rootView.ViewTreeObserver.GlobalLayout += (sender, args) =>
            {
                // Runs on every layout pass, so the callback also receives Nothing when the height
                // did not change.
                callback(GetKeyboardChangeState());
            };
        }
        
        public KeyboardState GetKeyboardChangeState()
        {
            var currentHeight = _rootView.Height;
            // The first call only records the height, so it reports Nothing.
            _lastScreenHeight = _lastScreenHeight == 0 ? currentHeight : _lastScreenHeight;

            if (_lastScreenHeight == _rootView.Height)
            {
                return KeyboardState.Nothing;
            }

            _lastScreenHeight = currentHeight;
            var heightDifference = _context.GetScreenHeight() - currentHeight;

            // Example: with a screen of 2000 and the view dropping to 1200, the difference is 800,
            // which exceeds 300, so Show; back at 1900 the difference is 100, so Hide.
            return heightDifference > _context.GetScreenHeight() * KeyboardRelativeHeight ? KeyboardState.Show : KeyboardState.Hide;
        }
    }
}
