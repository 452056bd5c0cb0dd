/*
 * Shows the single first-launch question on an authorization screen and sends the chosen answer
 * back to LpBackend. OnCreate fetches the question, and SetupView builds the matching native form
 * field from it, restyles the field's description and places the field in the items container. The
 * bottom button starts disabled and, for a radio field, follows whether an answer is selected. A
 * click hands the field's answer and the question back to the backend.
 */
using System;
using Android.Views;
using Android.Widget;
using SyveTor.Core;
using SyveTor.Core.Model;
using SyveTor.Core.UI;
using TorriDor.Droid.Fragments;
using TorriDor.Droid.Modules.NativeForms;
using TorriDor.Droid.Customviews;
using TorriDor.Droid.Screens.Viewhelpers;

namespace TorriDor.Droid.Screens.Authorization
{
    public class QuestionarySelectionFragment : RootScreenFragment
    {
        protected override int LayoutResourse => Resource.Layout.Questionary;
        private QuestionField _question;
        private View _fieldView;

        public override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // SetupView passes this question to GetFieldView, so the field view is built from
            // whatever the backend returns here.
            _question = LpBackend.Instance.GetFistLaunchQuestion();
        }

        protected override void SetupView(View rootView)
        {
            this.SupportActionBar.Title = "";

            var containter = rootView.FindViewById<LinearLayout>(Resource.Id.ll_items_container);

            _fieldView = NativeFormFragment.GetFieldView(Context, _question);
            var text = _fieldView.FindViewById<StyledTextView>(Resource.Id.Description);
            if (text != null)
            {
                text.SetFont("medium");
                text.SetTextSize(Android.Util.ComplexUnitType.Dip, 16);
                var bottomMargin = Resources.GetDimensionPixelSize(Resource.Dimension.size_10);
                // Wrap-content height lets the description grow to fit its text, and the size_10
                // dimension becomes its bottom margin.
                var layoutParams = text.LayoutParameters as ViewGroup.MarginLayoutParams;
                layoutParams.Height = ViewGroup.LayoutParams.WrapContent;
                layoutParams.BottomMargin = bottomMargin;
            }
            // Nothing in this method re-enables the button for a field that is not a
            // FormSelectRadio.
            BottomButton.EnableButton = false;
            var radioSelect = _fieldView as FormSelectRadio;
            if (radioSelect != null)
            {
                radioSelect.OnCheckedChange = (button, b) =>
                {
                    // The answer is re-read on every change instead of the button simply being
                    // enabled, so a null answer keeps it disabled.
                    BottomButton.EnableButton = radioSelect.GetAnswer() != null;
                };
            }
            containter.AddView(_fieldView);
        }

        protected override void BottomButtonClick(object sender, EventArgs e)
        {
            base.BottomButtonClick(sender, e);
            // Only a field view that implements IFormProxy yields an answer; any other view gets
            // the base click handling and sends nothing.
            var proxy = _fieldView as IFormProxy;
            if (proxy != null)
            {
                LpBackend.Instance.OnEnterAnswerOnQuestionarySelectionScreen(proxy.GetAnswer(), _question);
            }
        }
    }
}
