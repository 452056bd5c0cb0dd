using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using SyveTor.Core;
using SyveTor.Core.Messages;
using SyveTor.Texts;
using AlertDialog = Android.Support.V7.App.AlertDialog;

namespace TorriDor.Droid.Messages
{
    /// <summary>
    /// The leave-feedback message: its text, one to five stars and a comment. Its positive button
    /// hands them to the message only with stars, and with a comment when the rating is below the
    /// one that needs none; otherwise the dialog stays and says what is missing.
    /// </summary>
    public class LeaveFeedbackMessageDialogFragment : MessageDialogFragment, IMessageWithStarsAndTextField
    {
        private RadioGroup _stars;
        private EditText _comment;
        private TextView _error;

        public static LeaveFeedbackMessageDialogFragment NewInstance(long messageId)
        {
            var fragment = new LeaveFeedbackMessageDialogFragment();
            var args = new Bundle();
            args.PutLong(MessageId, messageId);
            fragment.Arguments = args;
            return fragment;
        }

        public override void PopulateDialogContentWithMessage(AlertDialog.Builder builder, SyveTor.Core.Messages.Message message)
        {
            var view = Activity.LayoutInflater.Inflate(Resource.Layout.dialog_leave_feedback, null);
            view.FindViewById<TextView>(Resource.Id.message_text).Text = message.Text;
            _stars = view.FindViewById<RadioGroup>(Resource.Id.custom_rating);
            _comment = view.FindViewById<EditText>(Resource.Id.feedback_text_input);
            _comment.Hint = I18N.FEEDBACK_PLACEHOLDER;
            _error = view.FindViewById<TextView>(Resource.Id.feedback_hint_text);
            builder.SetTitle(message.Header).SetView(view);
        }

        /// <summary>
        /// Once shown, the positive button checks the answer before handing it to the message.
        /// </summary>
        public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var dialog = (AndroidX.AppCompat.App.AlertDialog)base.OnCreateDialog(savedInstanceState);
            var message = Message;
            dialog.ShowEvent += (sender, args) => dialog.GetButton((int)DialogButtonType.Positive)?.SetOnClickListener(new ClickListener(() =>
            {
                var error = GetRatingNumber() == 0
                    ? I18N.PLEASE_ENTER_FEEDBACK_RATING
                    : GetRatingNumber() < LpBackend.Instance.MinimalFeedbackAfterBCRatingWithoutComment && string.IsNullOrWhiteSpace(GetTextFieldAnswer())
                        ? I18N.PLEASE_ENTER_FEEDBACK_COMMENT
                        : null;
                _error.Text = error;
                _error.Visibility = error == null ? ViewStates.Gone : ViewStates.Visible;
                if (error == null)
                {
                    Task.Run(() => message.PositiveButtonClicked());
                }
            }));
            return dialog;
        }

        /// <summary>
        /// The number of the checked star, 0 while none is checked.
        /// </summary>
        public int GetRatingNumber()
        {
            for (var i = 0; i < _stars.ChildCount; i++)
            {
                if (_stars.GetChildAt(i) is RadioButton star && star.Checked)
                {
                    return i + 1;
                }
            }

            return 0;
        }

        public string GetTextFieldAnswer()
        {
            return _comment.Text;
        }

        /// <summary>
        /// The app has no outlet chooser in this dialog: the outlet the message was made for.
        /// </summary>
        public int GetSelectedOutletId()
        {
            return (Message as LeaveFeedbackMessage)?.LastOutletId ?? 0;
        }

        private class ClickListener : Java.Lang.Object, View.IOnClickListener
        {
            private readonly System.Action _action;

            public ClickListener(System.Action action)
            {
                _action = action;
            }

            public void OnClick(View v)
            {
                _action();
            }
        }
    }
}
