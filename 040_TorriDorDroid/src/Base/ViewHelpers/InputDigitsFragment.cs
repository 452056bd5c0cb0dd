/*
 * Turns a code-entry field into a digit keypad, with an optional money mode that shows a currency
 * string. A text watcher records which character each edit added, or whether one was deleted. It
 * passes that to the keypad object, which returns the new code. SetDigits then rewrites the field
 * from that code. The watcher is detached while the text is rewritten, so that rewrite does not
 * trigger a second keypad step.
 */
using System;
using System.Linq;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Partner;
using SyveTor.View;
using Color = Android.Graphics.Color;

namespace TorriDor.Droid.Base.ViewHelpers;

public abstract class InputDigitsFragment : InputCodeFragment
{
    protected override void SetupView(View root)
    {
        base.SetupView(root);
        
        // A decimal separator is allowed only in money mode with the action flag set. This choice
        // controls the accepted keys, the input type and the keypad.
        bool withSeparator = IsMoney && Action.Flag;

        EditInputView.DisableSelection = true;

        _lpKeyboard = new LpKeyboard(IsMoney, BaseModule<PartnerModule, PartnerModel>.Instance.CurrencyString)
        {
            WithSeparator = withSeparator
        };

        string acceptedSymbols = withSeparator ? ".," : "";
        string extCurrency     = IsMoney ? _lpKeyboard.CurrencyString : "";

        EditInputView.KeyListener = DigitsKeyListener.GetInstance("0123456789" + acceptedSymbols + extCurrency);
        EditInputView.SetRawInputType(withSeparator ? InputTypes.NumberFlagDecimal : InputTypes.NumberVariationNormal);
        // Allows up to 8 characters plus room for the currency string.
        EditInputView.SetFilters(new IInputFilter[] {new InputFilterLengthFilter(8 + extCurrency.Length)});
        EditInputView.Hint = IsMoney ? "0" + extCurrency : " ";

        _watcher = new LpKeyboardWatcher(this);
        EditInputView.AddTextChangedListener(_watcher);

        SetDigits(((TextView)EditInputView).EditableText, Code);
    }

    /// <summary>
    /// SetupView must run first, because this method relies on the keypad and watcher it creates.
    /// </summary>
    protected void SetDigits(IEditable? s, string code)
    {
        Code = code;

        _watcher.Disable();

        // The editable is replaced with the bare code first. The currency and caret position are
        // applied afterwards.
        s.Replace(0, s.Length(), Code);

        if (IsMoney)
        {
            if (string.IsNullOrEmpty(Code))
            {
                // With an empty code, a right-side currency only needs the caret at the start.
                // Otherwise a greyed currency followed by "0" is shown, with the caret after the
                // first character.
                if (_lpKeyboard.DecimalSeparatorPosition == DecimalSeparatorPosition.Right)
                {
                    EditInputView.SetSelection(0);
                }
                else
                {
                    var              simplePrice      = new SpannableStringBuilder(_lpKeyboard.CurrencyString + "0");
                    var              currencyTextColor = new Color(ContextCompat.GetColor(Context, Resource.Color.n3Grey));
                    ForegroundColorSpan styleColorSpan = new ForegroundColorSpan(currencyTextColor);
                    simplePrice.SetSpan(styleColorSpan, 0, simplePrice.Length(), SpanTypes.ExclusiveExclusive);
                    EditInputView.SetText(simplePrice, TextView.BufferType.Normal);
                    EditInputView.SetSelection(1);
                }
            }
            else if (!string.IsNullOrEmpty(Code))
            {
                string currency = _lpKeyboard.CurrencyString;
                if (_lpKeyboard.DecimalSeparatorPosition == DecimalSeparatorPosition.Right)
                {
                    // The length is taken before appending, so the caret sits between the digits
                    // and the trailing currency.
                    int codeLength = s.Length();
                    s.Append(currency);
                    EditInputView.SetSelection(codeLength);
                }
                else
                {
                    var newCodeText = currency + Code;
                    EditInputView.Text = newCodeText;
                    EditInputView.SetSelection(newCodeText.Length);
                }
            }
        }
        else
        {
            EditInputView.Text = Code;
            EditInputView.SetSelection(Code.Length);
        }

        _watcher.Enable();
    }

    protected void DisabledWatcher()
    {
        // Also removes the listener from the field, so later edits no longer reach the keypad.
        _watcher.Disable();
        EditInputView.RemoveTextChangedListener(_watcher);
    }

    public class LpKeyboardWatcher : Java.Lang.Object, ITextWatcher, INoCopySpan
    {
        private readonly InputDigitsFragment _fragment;

        private char _inputChar;

        private int _beforeCount;

        public LpKeyboardWatcher(InputDigitsFragment fragment)
        {
            _fragment = fragment;
        }

        public void BeforeTextChanged(Java.Lang.ICharSequence? s, int start, int count, int after)
        {
            _beforeCount = s.Count();
            LpLogger.LOG_I($"[InputDigits] BeforeTextChanged: _beforeCount {_beforeCount}");
        }

        public void OnTextChanged(Java.Lang.ICharSequence? s, int start, int before, int count)
        {
            // A single-character deletion is marked with '\0'. Growth takes the last inserted
            // character. Any other change, such as a same-length replacement, is marked '*'.
            if (s.Count() < _beforeCount && before == 1 && count == 0)
            {
                _inputChar = '\0';
            }
            else if (s.Count() > _beforeCount)
            {
                // For example, typing "3" at index 2 gives start 2 and count 1. That reads the
                // character at index 2.
                int inputCharPos = count - 1 + start;
                inputCharPos = Math.Max(inputCharPos, 0);
                _inputChar = s.ElementAt(inputCharPos);
            }
            else
            {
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

        public void AfterTextChanged(IEditable? s)
        {
            // The keypad combines the captured character with the current code. The character is
            // then cleared so a stale value is not reused.
            var code = _fragment._lpKeyboard.OnKeyPressed(_inputChar, _fragment.Code);
            _inputChar = '\0';
            LpLogger.LOG_I($"[InputDigits] AfterTextChanged: {s} code: {code}");

            if (s != null)
            {
                _fragment.SetDigits(s, code);
            }
        }
    }

    /// <summary>
    /// Created in SetupView, along with the watcher below.
    /// </summary>
    private LpKeyboard _lpKeyboard;

    private LpKeyboardWatcher _watcher;

    /// <summary>
    /// Money mode is the default. Subclasses override this to get plain digit entry with no
    /// currency or separator.
    /// </summary>
    protected virtual bool IsMoney => true;
}
