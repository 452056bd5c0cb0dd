using Android.App;
using Android.OS;
using Android.Support.V7.App;
using SyveTor.Core;
using SyveTor.Core.Messages;
using TorriDor.Droid.Base.Utils;
using AlertDialog = Android.Support.V7.App.AlertDialog;

namespace TorriDor.Droid.Messages
{
    /// <summary>
    /// A core message shown as a dialog fragment. Only the message id travels in the arguments;
    /// the message is looked up again when the dialog is built, the subclass fills the dialog's
    /// content and each of the message's buttons hands its click back to the message.
    /// </summary>
    public abstract class MessageDialogFragment : SafeDialogFragment, IMessage, IMessageDialogFragment
    {
        protected const string MessageId = "MessageId";

        protected SyveTor.Core.Messages.Message Message { get; private set; }

        public abstract void PopulateDialogContentWithMessage(AlertDialog.Builder builder, SyveTor.Core.Messages.Message message);

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            Cancelable = false;
            Message = LpBackend.Instance.GetMessageById(Arguments.GetLong(MessageId));
            var builder = new AlertDialog.Builder(Activity);
            if (Message == null)
            {
                Dismiss();
                return builder.Create();
            }

            PopulateDialogContentWithMessage(builder, Message);
            AlertMessage.SetButtons(builder, Message);
            return builder.Create();
        }

        /// <summary>
        /// The core dismisses a message from the thread its button ran on.
        /// </summary>
        public override void Dismiss()
        {
            new Handler(Looper.MainLooper).Post(() => base.Dismiss());
        }

        public void Show()
        {
            ShowFragment();
        }

        public bool ReadyToBeShown()
        {
            return IsReadyToBeShown();
        }

        public bool TryShowMessage(long messageId)
        {
            if (LpBackend.Instance.GetMessageById(messageId) == null || !IsReadyToBeShown())
            {
                return false;
            }

            Arguments = Arguments ?? new Bundle();
            Arguments.PutLong(MessageId, messageId);
            ShowFragment();
            return true;
        }
    }
}
