/*
 * Lists the languages from LanguagesModule under a title, one inflated list item per language. A
 * tap hands that language's id to the module's controller on a background task.
 */
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using Android.Widget;
using SyveTor.Core.UI;
using SyveTor.Languages;
using SyveTor.Texts;
using TorriDor.Droid.Base.Screens;

namespace TorriDor.Droid.Languages
{
    /// <summary>
    /// The partner's languages; a tap on one selects it, and the app goes on in it.
    /// </summary>
    public class SelectLanguageFragment : RootScreenFragment
    {
        protected override int LayoutResource => Resource.Layout.list_fragment;

        public override ApplicationScreenType ScreenType => ApplicationScreenType.LanguagesScreen;

        public static SelectLanguageFragment NewInstance(Bundle arguments)
        {
            return new SelectLanguageFragment { Arguments = arguments };
        }

        protected override void SetupView(View view)
        {
            view.FindViewById<TextView>(Resource.Id.title_text).Text = I18N.SELECT_YOUR_LANGUAGE;
            var list = view.FindViewById<ViewGroup>(Resource.Id.list_container);
            foreach (var language in LanguagesModule.Instance.Languages)
            {
                // Inflated without attaching to the list, because AddView below adds it; attaching
                // here as well would add it twice.
                var item = (TextView) LayoutInflater.Inflate(Resource.Layout.list_item, list, false);
                item.Text = language.Name;
                // Copied so each click handler keeps the id of its own item.
                var languageId = language.Id;
                // OnSelectLanguage runs off the UI thread and is not awaited, so the click handler
                // returns at once.
                item.Click += (sender, args) => Task.Run(() => LanguagesModule.Instance.Controller.OnSelectLanguage(languageId));
                list.AddView(item);
            }
        }
    }
}
