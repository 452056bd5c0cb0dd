using System;
using System.Linq;
using Android.OS;
using Android.Views;
using Android.Widget;
using SyveTor.Core.Utils;
using SyveTor.Texts;
using TorriDor.Droid.Base.Screencontroller.ScreenAction;
using TorriDor.Droid.Base.Screens;
using TorriDor.Droid.Customviews;

namespace TorriDor.Droid.Base.ViewHelpers
{
    /// <summary>
    /// A screen to enter a code: the action's header and description, the field and the button
    /// that hands the code on. A screen with a pattern ('X' for each symbol of the code, any other
    /// character kept as it is) hands each key typed or deleted to TextChanged, which keeps Code;
    /// the field then shows Code on the pattern.
    /// </summary>
    public abstract class InputCodeFragment : RootScreenFragment
    {
        protected StyledEditText EditInputView { get; private set; }
        protected string Code = "";
        protected CommonAction Action;

        private bool _printing;

        protected virtual int LayoutResourse => Resource.Layout.input_code_fragment;

        protected override int LayoutResource => LayoutResourse;

        protected EditText InputView => EditInputView;

        protected virtual string HintParrtern => "";

        /// <summary>
        /// The arguments of a code screen opened without an action of its own: its header and
        /// description.
        /// </summary>
        protected static Bundle GetKeyboardParams(string header = null, string description = null)
        {
            return new CommonAction { Header = header, Description = description }.ToBundle();
        }

        protected virtual void TextChanged(string text, string symbol, bool delete)
        {
        }

        protected abstract void MainButtonClick(object sender, EventArgs eventArgs);

        /// <summary>
        /// The action is read here, as the views are set up from it.
        /// </summary>
        protected override void SetupView(View root)
        {
            Action = new CommonAction(Arguments.ToBundleAction());
            root.FindViewById<TextView>(Resource.Id.title_text).Text = Action.Header;
            root.FindViewById<TextView>(Resource.Id.subtitle_text).Text = Action.Description;
            EditInputView = root.FindViewById<StyledEditText>(Resource.Id.code_input);
            var next = root.FindViewById<Button>(Resource.Id.next_button);
            next.Text = I18N.CONTINUE;
            next.Click += MainButtonClick;
            if (HintParrtern.Length > 0)
            {
                EditInputView.Hint = HintParrtern;
                EditInputView.AfterTextChanged += (sender, args) => OnInputChanged(EditInputView.Text);
            }
        }

        /// <summary>
        /// Hands each key to TextChanged: the field's symbols are its text less the pattern's
        /// separators; fewer of them than the code is one delete, the symbols after the code so far
        /// are added one by one (a field typed over anew starts from an empty code).
        /// </summary>
        private void OnInputChanged(string text)
        {
            if (_printing)
            {
                return;
            }

            var symbols = new string(text.Where(symbol => symbol == 'X' || !HintParrtern.Contains(symbol)).ToArray());
            if (symbols.Length < Code.Length && Code.StartsWith(symbols, StringComparison.Ordinal))
            {
                TextChanged(text, "", true);
                return;
            }

            if (!symbols.StartsWith(Code, StringComparison.Ordinal))
            {
                Code = "";
            }

            foreach (var symbol in symbols.Substring(Code.Length))
            {
                TextChanged(text, symbol.ToString(), false);
            }
        }

        /// <summary>
        /// Shows Code on the pattern, up to its last symbol.
        /// </summary>
        protected void PrintCodeWithPattern()
        {
            var printed = "";
            var index = 0;
            foreach (var symbol in HintParrtern)
            {
                if (index == Code.Length)
                {
                    break;
                }

                printed += symbol == 'X' ? Code[index++] : symbol;
            }

            _printing = true;
            InputView.Text = printed + Code.Substring(index);
            _printing = false;
        }
    }
}
