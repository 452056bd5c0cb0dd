using System.Threading.Tasks;
using Android.Support.V7.App;
using SyveTor.Legal;
using SyveTor.Legal.Model;
using TorriDor.Droid.Base;
using TorriDor.Droid.Base.Screencontroller.ScreenAction;

namespace TorriDor.Droid.Legal
{
    public class LegalFrontend : AppFrontend, ILegalFrontend
    {
        public void ShowLegalDocumentScreen(EulaScreenAction action)
        {
            Context.StartIntentInRootActivity(
                activity => LegalDocumentFragment.NewInstance(action.ToBundle()).ShowInContainerActivity(activity, action.CanGoBack));
        }

        /// <summary>
        /// The updated document's notice: its header and description, and a button that opens the
        /// document to accept.
        /// </summary>
        public void ShowLegalDocumentWasUpdatedScreen(UpdateDocumentAction action)
        {
            var type = action.DocumentType;
            RunOnUiThread(() => new AlertDialog.Builder(Context)
                .SetTitle(action.Header)
                .SetMessage(action.Description)
                .SetCancelable(false)
                .SetPositiveButton(action.ButtonText, (sender, args) => Task.Run(() => LegalModule.Instance.Controller.OnClickedToReadEula(type)))
                .Show());
        }

        public void CreateConfirmationMessage(EulaConfirmationMessage message)
        {
            RunOnUiThread(() =>
            {
                var builder = new AlertDialog.Builder(Context)
                    .SetTitle(message.Header)
                    .SetMessage(message.Description)
                    .SetOnCancelListener(null);
                // At most two answers: the first goes back, the last confirms.
                if (message.Actions.Count > 0)
                {
                    var first = message.Actions[0];
                    builder.SetNegativeButton(first.Item1, (sender, args) => Task.Run(() => first.Item2?.Invoke()));
                }

                if (message.Actions.Count > 1)
                {
                    var last = message.Actions[message.Actions.Count - 1];
                    builder.SetPositiveButton(last.Item1, (sender, args) => Task.Run(() => last.Item2?.Invoke()));
                }

                builder.Show();
            });
        }

        public void ShowEulaError(string errorText)
        {
            ShowToast(errorText);
        }
    }
}
