using Android.Views;
using Android.Widget;
using SyveTor.Core.UI;
using SyveTor.Texts;
using SyveTor.User;
using TorriDor.Droid.Base.Screens;
using TorriDor.Droid.Surveys.Views;

namespace TorriDor.Droid.User
{
    /// <summary>
    /// The start bio screen: the personal (bio) questions the core asks before the guest goes on,
    /// handed to the user controller's OnSaveStartBio.
    /// </summary>
    public class BioFragment : RootScreenFragment
    {
        protected override int LayoutResource => Resource.Layout.user_profile_fragment;

        public override ApplicationScreenType ScreenType => ApplicationScreenType.PersonalInfoScreen;

        protected override void SetupView(View view)
        {
            view.FindViewById<TextView>(Resource.Id.user_profile_title).Text = I18N.NAVIGATION_USER_INFO;
            var fields = view.FindViewById<LpFieldsLayout>(Resource.Id.profile_fields);
            fields.SetFields(UserModule.Instance.GetPersonalBioFields());
            var next = view.FindViewById<Button>(Resource.Id.profile_save_button);
            next.Text = I18N.NEXT;
            next.Click += async (sender, args) => await UserModule.Instance.Controller.OnSaveStartBio(fields.GetAnswers());
        }
    }
}
