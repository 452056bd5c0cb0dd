using System.Threading.Tasks;
using Android.Support.V7.App;
using SyveTor.Core;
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

        private Android.App.Dialog _updatedNotice;

        public void ShowLegalDocumentWasUpdatedScreen(UpdateDocumentAction action)
        {
            var type = action.DocumentType;
            ShowUpdatedNotice(action.Header, action.Description, action.ButtonText, () => LegalModule.Instance.Controller.OnClickedToReadEula(type));
        }

        /// <summary>
        /// The updated document's notice: its header and description, and a button that opens the
        /// document to accept. Both the backend's and the legal module's checks ask for it when the
        /// main screen shows: while one notice shows, another is not shown. Closing it ends the
        /// message center's hold (LpBackend sets IsMessageShowing while the notice shows).
        /// </summary>
        public void ShowUpdatedNotice(string header, string description, string buttonText, System.Action read)
        {
            RunOnUiThread(() =>
            {
                if (_updatedNotice?.IsShowing == true)
                {
                    return;
                }

                _updatedNotice = new AlertDialog.Builder(Context)
                    .SetTitle(header)
                    .SetMessage(description)
                    .SetCancelable(false)
                    .SetPositiveButton(buttonText, (sender, args) =>
                    {
                        Engine.Instance.MessageCenter.IsMessageShowing = false;
                        Task.Run(read);
                    })
                    .Show();
            });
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
