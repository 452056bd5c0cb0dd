using Android.OS;
using Android.Views;
using Android.Widget;
using SyveTor.Core.UI;
using SyveTor.Core.Utils;
using SyveTor.Surveys;
using SyveTor.Surveys.Model;
using SyveTor.Texts;
using SyveTor.User.Model;
using TorriDor.Droid.Base.Screencontroller.ScreenAction;
using TorriDor.Droid.Base.Screens;
using TorriDor.Droid.Surveys.Views;

namespace TorriDor.Droid.Surveys
{
    /// <summary>
    /// A survey: its header, its fields through the form's field views, how many are answered, and
    /// the button that hands the answers to the core (the surveys controller, or the user module for
    /// the personal survey).
    /// </summary>
    public class SurveyFragment : RootScreenFragment
    {
        private ShowSurveyScreenAction _action;
        private View _view;
        private LpFieldsLayout _fieldsLayout;

        protected override int LayoutResource => Resource.Layout.survey_fragment;

        public override ApplicationScreenType ScreenType => ApplicationScreenType.SurveyScreen;

        public static SurveyFragment NewInstance(Bundle arguments)
        {
            return new SurveyFragment { Arguments = arguments };
        }

        protected override void SetupView(View view)
        {
            _view = view;
            _fieldsLayout = view.FindViewById<LpFieldsLayout>(Resource.Id.survey_fields);
        }

        protected override void SetupAction(BundleAction bundleAction)
        {
            // The personal survey's action marks itself in Bool1 (IsPersonalSurveyInfo).
            _action = bundleAction.Bool1 ? Arguments.ToAction<PersonalSurveyScreenAction>() : Arguments.ToAction<ShowSurveyScreenAction>();
            var header = _view.FindViewById<TextView>(Resource.Id.survey_header);
            header.Text = _action.Header;
            header.Visibility = string.IsNullOrEmpty(_action.Header) ? ViewStates.Gone : ViewStates.Visible;

            var fields = _action.Fields;
            _fieldsLayout.SetFields(fields);
            var counter = _view.FindViewById<TextView>(Resource.Id.survey_counter);
            counter.Text = SurveysModule.Instance.Controller.GetFormattedSurveyCounter(fields);
            _fieldsLayout.AnswersChanged += () => counter.Text = SurveysModule.Instance.Controller.GetFormattedSurveyCounter(fields);

            var submit = _view.FindViewById<Button>(Resource.Id.survey_submit);
            submit.Text = string.IsNullOrEmpty(_action.ButtonText) ? I18N.SUBMIT : _action.ButtonText;
            submit.Click += (sender, args) => _action.OnClickNextButton(_fieldsLayout.GetAnswers());
        }
    }
}
