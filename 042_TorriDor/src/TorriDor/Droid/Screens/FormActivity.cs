/*
 * An Android activity that shows a native form in a fragment, with a bottom submit button.
 * OnCreate picks how to load the form from the screen type carried by the intent. CardForm loads a
 * form model by id and version. SimpleFormCard loads a FormCard by card id, and the activity
 * closes if that card is not found. Each branch fills _doneButtonText and _onDoneButtonAction. The
 * shared code after the switch then wires these to the bottom button. At click time, the action
 * reads the answers from the fragment and passes them to LpBackend. Back presses are ignored while
 * _canGoBack is false, and saved state is never restored.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Support.Design.Widget;
using Android.Views;
using Android.Widget;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Model;
using SyveTor.Core.UI;
using TorriDor.Droid.Customviews;
using TorriDor.Droid.Fragments;
using System;
using TorriDor.Droid.Helpers;
using Android.Animation;
using Android.Content.Res;
using Android.Graphics.Drawables;

namespace TorriDor.Droid.Screens
{
    [Activity(Theme = "@style/SyveTorTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class FormActivity : BaseActivity
    {
        public override ApplicationScreenType ScreenType => IntentApplicaitonScreenType;

        /// <summary>
        /// Intent extra key for the form id. A missing extra reads as -1, and FormVersion works the
        /// same way.
        /// </summary>
        public const string FormId = "FORM_ID";

        public const string FormVersion = "FORM_VERSION";

        private bool _canGoBack = true;

        private string _headerText;

        private string _doneButtonText;

        private Action _onDoneButtonAction;

        private FormCard _formCard;

        private NativeFormFragment _formFragment;

        private BottomButton _bottomButton;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.FormFull);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.Title = "";
            switch (IntentApplicaitonScreenType)
            {
                case ApplicationScreenType.CardForm:
                    // Missing extras fall back to -1, and these values go to GetFormFromModel and
                    // the fragment unchanged.
                    int formId = Intent.GetIntExtra(FormId, -1);
                    long version = Intent.GetLongExtra(FormVersion, -1);
                    var form = LpBackend.Instance.GetFormFromModel(formId, version);
                    var formFragment = NativeFormFragment.NewInstance(NativeFormFragment.Type.FormCard, formId, version);
                    SupportFragmentManager.BeginTransaction().Replace(Resource.Id.NativeFormFragment, formFragment).Commit();
                    // The action bar title is set only for a non-empty header. Otherwise it keeps
                    // the empty title set above.
                    if (!String.IsNullOrEmpty(form.Header))
                    {
                        SupportActionBar.Title = form.Header;
                    }
                    _doneButtonText = form.SubmitButton;
                    // This closure captures formFragment and form. GetAnswers runs when the button
                    // is clicked, so it returns the answers as they stand at that moment.
                    _onDoneButtonAction = () =>
                    {
                        LpBackend.Instance.OnClickedNextButtonOnFormScreen(formFragment.GetAnswers(), form);
                    };
                    break;
                case ApplicationScreenType.SimpleFormCard:
                    SupportActionBar.Hide();
                    // The default is 0, and only positive ids are looked up. A missing extra
                    // therefore leaves _formCard null and ends in the Finish branch below.
                    int cardId = Intent.GetIntExtra("CARD_ID", 0);
                    if (cardId > 0)
                    {
                        // This is a direct cast, so a card of any other type throws
                        // InvalidCastException instead of becoming null.
                        _formCard = (FormCard)LpBackend.Instance.GetCard(cardId);
                    }
                    if (_formCard == null)
                    {
                        LpLogger.LOG_W("FormCard is null");
                        Finish();
                        // Returning here stops the shared setup below, which needs the button text
                        // and the action.
                        return;
                    }
                    _formFragment = NativeFormFragment.NewInstance(NativeFormFragment.Type.OldFormCard, _formCard.Id);
                    SupportFragmentManager.BeginTransaction().Replace(Resource.Id.NativeFormFragment, _formFragment).Commit();
                    _headerText = _formCard.Header;
                    _doneButtonText = _formCard.SubmitButtonText;
                    _onDoneButtonAction = () =>
                    {
                        LpBackend.Instance.OnClickedSubmitButtonOnFormCardScreen(_formCard, _formFragment.GetAnswers());
                    };
                    break;
                default:
                    LpLogger.LOG_W("Unsupported screen type");
                    Finish();
                    return;
            }

            // _headerText is set only by the SimpleFormCard branch. In the CardForm case this view
            // stays Gone and the header appears in the action bar instead.
            var headerView = FindViewById<TextView>(Resource.Id.FormHeader);
            if (!String.IsNullOrEmpty(_headerText))
            {
                headerView.Text = _headerText;
                headerView.Visibility = ViewStates.Visible;
            }
            else
            {
                headerView.Visibility = ViewStates.Gone;
            }

            _bottomButton = FindViewById<BottomButton>(Resource.Id.FormBottomButton);
            // The lambda calls _onDoneButtonAction when the click happens, so it uses whatever the
            // field holds at that time.
            _bottomButton.SetActionButtonClick((sender, args) => _onDoneButtonAction());

            _bottomButton.ActionText.Text = _doneButtonText;
            _bottomButton.ActionButtonInvalidate();

            // support old API level
            if (Build.VERSION.SdkInt < BuildVersionCodes.JellyBean)
            {
                return;
            }
            LayoutTransition transition = _bottomButton.LayoutTransition;
            // The null-conditional skips this step when no LayoutTransition is set on the button.
            transition?.EnableTransitionType(LayoutTransitionType.Changing);
        }

        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            // this method does nothing to disable restoring state objects
        }

        public override void OnBackPressed()
        {
            if (!_canGoBack)
            {
                return;
            }
            base.OnBackPressed();
        }
    }
}
