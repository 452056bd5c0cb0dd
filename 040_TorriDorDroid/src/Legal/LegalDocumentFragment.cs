/*
 * Shows one legal document described by the EulaScreenAction in the arguments: a title chosen by
 * document type, the URL as a tappable link, and agree and disagree buttons that report the type
 * to the legal controller. As on other screens, SetupAction reads the view that SetupView stored.
 */
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using SyveTor.Core;
using SyveTor.Core.UI;
using SyveTor.Core.Utils;
using SyveTor.Legal;
using SyveTor.Legal.Model;
using SyveTor.Texts;
using TorriDor.Droid.Base.Screencontroller.ScreenAction;
using TorriDor.Droid.Base.Screens;

namespace TorriDor.Droid.Legal
{
    /// <summary>
    /// A legal document to accept: its name, its address to read it at, and the answers accept
    /// (the app goes on) and decline (the core asks whether to delete the account).
    /// </summary>
    public class LegalDocumentFragment : RootScreenFragment
    {
        /// <summary>
        /// Kept in a field so the link's click handler reads the URL when it is tapped.
        /// </summary>
        private EulaScreenAction _action;
        private View _view;

        protected override int LayoutResource => Resource.Layout.legal_document_fragment;

        public override ApplicationScreenType ScreenType => ApplicationScreenType.EulaScreen;

        public static LegalDocumentFragment NewInstance(Bundle arguments)
        {
            return new LegalDocumentFragment { Arguments = arguments };
        }

        protected override void SetupView(View view)
        {
            _view = view;
        }

        protected override void SetupAction(BundleAction bundleAction)
        {
            _action = Arguments.ToAction<EulaScreenAction>();
            var type = _action.DocumentType;
            _view.FindViewById<TextView>(Resource.Id.title_text).Text =
                type == DocumentType.TermsOfUse ? I18N.TERMS_OF_USE : I18N.PRIVACY_POLICY;

            var link = _view.FindViewById<TextView>(Resource.Id.description);
            link.Text = _action.Url;
            // Opens the URL with ACTION_VIEW, so the app that handles such addresses shows the
            // document.
            link.Click += (sender, args) =>
                StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(_action.Url)));

            // ProceedApp waits until the controller has handled the agreement; both run off the UI
            // thread.
            _view.FindViewById(Resource.Id.agree).Click += (sender, args) => Task.Run(async () =>
            {
                await LegalModule.Instance.Controller.OnAgreeWithEulaChecked(type);
                Engine.Instance.ProceedApp();
            });
            // Declining only informs the controller, on the UI thread; this screen does not move
            // the app on.
            _view.FindViewById(Resource.Id.disagree).Click += (sender, args) =>
                LegalModule.Instance.Controller.DisagreeWithDocument(type);
        }
    }
}
