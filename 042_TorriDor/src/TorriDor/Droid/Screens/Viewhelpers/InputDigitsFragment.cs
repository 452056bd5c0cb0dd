/*
 * Base fragment for a screen where the user types a digit code or a money amount into a single
 * edit field. SetupView sets the allowed keys, the length limit and the hint, and attaches an
 * LpKeyboardWatcher. On each edit the watcher notes the typed character, passes it with the
 * current Code to LpKeyboard.OnKeyPressed, and hands the result to SetDigits. SetDigits then
 * rebuilds the whole field text from that code. SetDigits detaches the watcher while it rewrites
 * the text and reattaches it at the end, so its own edits are not fed back as keystrokes.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Android.Animation;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using JetBrains.Annotations;
using SyveTor.Core.Logger;
using Java.Lang;
using SyveTor.Backend.UI;
using SyveTor.Core.Utils;
using SyveTor.Core.Utils.Actions;
using Android.Support.V4.Content;
using SyveTor.Core.Utils.Extensions;
using TorriDor.Droid.Customviews;
using TorriDor.Droid.Utils.Androidextensions;
using TorriDor.Droid.Utils.Androidupdateui;
using Object = Java.Lang.Object;

namespace TorriDor.Droid.Screens.Viewhelpers
{
    public abstract class InputDigitsFragment : RootScreenFragment, global::Utils.IShowableEditTextError
    {
        protected StyledEditText EditInputView { get; private set; }
        protected TextView Subtitle { get; private set; }
        /// <summary>
        /// The value that counts. The field text is always rebuilt from it by SetDigits rather than
        /// read back from the view.
        /// </summary>
        protected string Code = "";
        private TextView _errorText;
        private ColorStateList _defaultTextTintColor;
        private ColorStateList _defaultTextColor;
        protected virtual string HintParrtern { get; } = "";
        protected virtual bool BackButton { get; } = true;
        protected override int LayoutResourse => Resource.Layout.InputAmount;
        protected virtual bool IsMoney { get; } = true;
        protected CommonAction Action;

        protected override void SetupAction(BundleAction bundleAction)
        {
           Action = new CommonAction(bundleAction);
        }

        protected override void SetupView(View root)
        {
            // Separator keys are allowed only for money input whose action flag is set.
            var withSeparator = IsMoney && Action.Flag;
         
            SupportActionBar.SetDisplayHomeAsUpEnabled(BackButton);
            EditInputView = root.FindViewById<StyledEditText>(Resource.Id.editAput);
            _errorText = root.FindViewById<TextView>(Resource.Id.tvErrorMessge);
            if (_errorText != null)
                _errorText.Visibility = ViewStates.Invisible;
            Subtitle = root.FindViewById<TextView>(Resource.Id.tvSubtitle);
            Subtitle.SetTextAndVisibility(Action.Description);
            Toolbar.Title = Action.Header;
            EditInputView.DisableSelection = true;
            // The original tint and text colors are kept so HideTextError can restore them after
            // an error has recolored the field.
            _defaultTextTintColor = EditInputView.SupportBackgroundTintList;
            _defaultTextColor = EditInputView.TextColors;
            // Must exist before SetDigits runs below and before the watcher fires, since both read
            // it.
            _lpKeyboard = new LpKeyboard(IsMoney)
            {
                WithSeparator = withSeparator
            };
            var separator = withSeparator ? ".," : "";
            var currencyString = IsMoney ? _lpKeyboard.CurrencyString : "";
            
            // The accepted characters are the ten digits, then ".," when separators are on, then
            // the currency characters for money input.
            EditInputView.KeyListener =
            DigitsKeyListener.GetInstance($"0123456789{separator}{currencyString}");
            EditInputView.SetRawInputType(withSeparator? InputTypes.ClassNumber| InputTypes.NumberFlagDecimal : InputTypes.ClassNumber);
            // Eight characters for the amount plus room for the currency text. For example, a
            // one-character currency string gives a limit of 9.
            EditInputView.SetFilters(new IInputFilter[]
                { new InputFilterLengthFilter(8 + currencyString.Length) });
            EditInputView.Hint = IsMoney? "0" + currencyString : " ";
            
            // Created before the SetDigits call below, which calls Disable and Enable on it.
            _watcher = new LpKeyboardWatcher(this);
            EditInputView.AddTextChangedListener(_watcher);
            
            EditInputView.EditorAction += (sender, e) =>
            {
                // Pressing Done on the soft keyboard acts like tapping the bottom button.
                if (e.ActionId == ImeAction.Done)
                {
                     BottomButtonClick(sender, e);
                }
            };
            EditInputView.Click += (sender, args) => TouchOnText();
            
            // First render of the field from the initial Code.
            SetDigits(EditInputView.EditableText, Code);
            
            var containers = root.FindViewById<ViewGroup>(Resource.Id.containers);
            containers.LayoutTransition?.EnableTransitionType(LayoutTransitionType.Changing);
            
        }

        public override void OnResume()
        {
            base.OnResume();
            // Focuses the field and opens the keyboard 100 ms after resume.
            RootView.PostDelayed(TouchOnText, 100);
        }

        private void TouchOnText()
        {
            EditInputView.RequestFocus();
            ShowKeyboard(EditInputView);
        }

        private void ShowKeyboard([NotNull] View edit)
        {
            var imm = (InputMethodManager)EditInputView.Context.GetSystemService(Android.Content.Context.InputMethodService);
            imm.ShowSoftInput(edit, default(ShowFlags));
            edit.RequestFocusFromTouch();
        }

        protected void HideTextError()
        {
            // Layouts without an error view skip all error styling.
            if (_errorText == null) return;
            _errorText.Visibility = ViewStates.Invisible;
            EditInputView.SupportBackgroundTintList = _defaultTextTintColor;
            EditInputView.SetTextColor(_defaultTextColor);
        }

        public void OnEditTextError(string errorText, TextFieldErrorType typeError)
        {
            if (_errorText == null) return;
            _errorText.Visibility = ViewStates.Visible;
            _errorText.Text = errorText;
            var colorErrorLine = ColorStateList.ValueOf(Context.GetColorEx(Resource.Color.ErrorFieldTintColor));
            EditInputView.SupportBackgroundTintList = colorErrorLine;
            EditInputView.SetTextColor(Context.GetColorEx(Resource.Color.ErrorFieldTintColor));
        }

        
        protected void SetDigits(IEditable s, string code)
        {
            Code = code;
            // Without this, the Replace and SetText calls below would trigger AfterTextChanged and
            // recurse back into SetDigits.
            _watcher.Disable();
            // Any displayed error is cleared on every redraw, so each keystroke removes it.
            HideTextError();
            s.Replace(0, s.Length(), Code);
            
            if (IsMoney)
            {
                if (string.IsNullOrEmpty(Code))
                {
                    // With a fixed separator position an empty value leaves the field empty with
                    // the caret at 0, so the hint shows.
                    if (_lpKeyboard.DecimalSeparatorPosition == DecimalSeparatorPosition.Fixed)
                    {
                        EditInputView.SetSelection(0);
                    }
                    else
                    {
                        // Otherwise the currency text followed by "0" is shown in the hint color
                        // as a placeholder, with the caret at index 1.
                        var numSpan = new SpannableStringBuilder(_lpKeyboard.CurrencyString + "0");
                        var color = new Color(ContextCompat.GetColor(Context, Resource.Color.add_card_amount_hint));
                        numSpan.SetSpan(new ForegroundColorSpan(color), 0, numSpan.Length(), SpanTypes.ExclusiveExclusive);
                        EditInputView.SetText(numSpan, TextView.BufferType.Normal);
                        EditInputView.SetSelection(1);
                    }
                }
                else if (!string.IsNullOrEmpty(Code))
                {
                    var cur = _lpKeyboard.CurrencyString;
                    if (_lpKeyboard.DecimalSeparatorPosition == DecimalSeparatorPosition.Fixed)
                    {
                        // Fixed layout puts the currency after the digits and the caret before it.
                        // For example, code "12" gives "12" plus the currency, with the caret at
                        // 2.
                        var startForAlign = s.Length();
                        s.Append(cur);
                        EditInputView.SetSelection(startForAlign);
                    }
                    else
                    {
                        // Otherwise the currency comes first and the caret goes to the end of the
                        // text.
                        var text = cur + Code;
                        EditInputView.Text = text;
                        EditInputView.SetSelection(text.Length);
                    }
                }
            }
            else
            {
                // Plain codes show the digits alone, with the caret at the end.
                EditInputView.Text = Code;
                EditInputView.SetSelection(Code.Length);
            }
            _watcher.Enable();
        }

        private LpKeyboard _lpKeyboard;
        private LpKeyboardWatcher _watcher;
        /// <summary>
        /// Turns raw Android text edits into single key presses. Before and On record what changed,
        /// and After commits it through the fragment.
        /// </summary>
        public class LpKeyboardWatcher : Object, ITextWatcher, INoCopySpan
        {
            readonly InputDigitsFragment _fragment;
            char _inputChar;
            int _beforeCount;

            public LpKeyboardWatcher(InputDigitsFragment fragment)
            {
                _fragment = fragment;
            }


            public void BeforeTextChanged(ICharSequence s, int start,
                int count, int after)
            {
                // Length before the edit, compared in OnTextChanged to tell growth from shrinkage.
                _beforeCount = s.Count();
                LpLogger.LOG_I($"[InputDigits] BeforeTextChanged: _beforeCount {_beforeCount}");
            }

            public void OnTextChanged(ICharSequence s, int start,
                int before, int count)
            {
                // A one-character deletion is reported to the keyboard as '\0'.
                if (s.Count() < _beforeCount && before == 1 && count == 0)
                {
                    _inputChar = '\0';
                }
                else
                if (s.Count() > _beforeCount)
                {
                    // On growth, takes the last inserted character, clamped at index 0. For
                    // example, typing "5" after "12" gives start 2 and count 1, so idx is 2 and
                    // the character is '5'.
                    var idx = Math.Max(count - 1 + start,0);
                    _inputChar = s.ElementAt<char>(idx);
                }
                else
                {
                    // Any other change, such as same-length replacements or multi-character
                    // deletions, is reported as '*'.
                    _inputChar = '*';
                }
                LpLogger.LOG_I($"[InputDigits] OnTextChanged: {s} char: {_inputChar}, statrt {start}, before {before}, count {count}");
            }
            
            public void Disable()
            {
                _fragment.EditInputView.RemoveTextChangedListener(this);
            }
            
            public void Enable()
            {
                _fragment.EditInputView.AddTextChangedListener(this);
            }

            public void AfterTextChanged(IEditable s)
            {
                // LpKeyboard computes the new code from the pressed character and the previous
                // Code.
                var code = _fragment._lpKeyboard.OnKeyPressed(_inputChar, _fragment.Code);
                // Cleared once consumed.
                _inputChar = '\0';
                LpLogger.LOG_I($"[InputDigits] AfterTextChanged: {s} code: {code}");
                
                // SetDigits replaces the user's raw edit with the formatted text for the new code.
                if (s != null) _fragment.SetDigits(s, code);
            }
        }
    }
}
