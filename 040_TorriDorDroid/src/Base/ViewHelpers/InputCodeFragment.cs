using System;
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
    /// that hands the code on.
    /// </summary>
    public abstract class InputCodeFragment : RootScreenFragment
    {
        protected StyledEditText EditInputView { get; private set; }
        protected string Code = "";
        protected CommonAction Action;

        protected override int LayoutResource => Resource.Layout.input_code_fragment;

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
        }
    }
}
