using Android.OS;
using Android.Widget;
using SyveTor.Core.Messages;
using AlertDialog = Android.Support.V7.App.AlertDialog;

namespace TorriDor.Droid.Messages
{
    /// <summary>
    /// A selection message: its text over one radio button per answer; the message reads the
    /// checked answer when its button is pressed.
    /// </summary>
    public class SelectorMessageDialogFragment : MessageDialogFragment, IMessageSelectAnswer
    {
        private RadioGroup _answers;

        public static SelectorMessageDialogFragment NewInstance(long messageId)
        {
            var fragment = new SelectorMessageDialogFragment();
            var args = new Bundle();
            args.PutLong(MessageId, messageId);
            fragment.Arguments = args;
            return fragment;
        }

        public override void PopulateDialogContentWithMessage(AlertDialog.Builder builder, SyveTor.Core.Messages.Message message)
        {
            builder.SetTitle(message.Header).SetMessage(message.Text);
            _answers = new RadioGroup(Activity) { Orientation = Orientation.Vertical };
            foreach (var answer in ((PlainSelectorMessage)message).Objects)
            {
                _answers.AddView(new RadioButton(Activity) { Text = answer.GetTitle() });
            }

            builder.SetView(_answers);
        }

        /// <summary>
        /// The checked answer's text; null while none is checked.
        /// </summary>
        public string GetSelectorAnswer()
        {
            for (var i = 0; i < _answers.ChildCount; i++)
            {
                if (_answers.GetChildAt(i) is RadioButton answer && answer.Checked)
                {
                    return answer.Text;
                }
            }

            return null;
        }
    }
}
