using System;
using System.Threading.Tasks;
using Android.Views;
using Android.Widget;
using SyveTor.Backend;
using SyveTor.Core.UI;
using SyveTor.Payment;
using SyveTor.Texts;
using SyveTor.User;
using TorriDor.Droid.Base.Screens;
using TorriDor.Droid.Surveys.Views;

namespace TorriDor.Droid.User
{
    /// <summary>
    /// The guest's profile: the name, the personal (bio) questions to see and edit, saved through
    /// the user controller, and the entries the profile hands on: the personal survey with its
    /// count of answers, linked accounts, payment methods and logging out.
    /// </summary>
    public class UserProfileFragment : RootScreenFragment
    {
        protected override int LayoutResource => Resource.Layout.user_profile_fragment;

        public override ApplicationScreenType ScreenType => ApplicationScreenType.PersonalInfoScreen;

        public static UserProfileFragment NewInstance()
        {
            return new UserProfileFragment();
        }

        protected override void SetupView(View view)
        {
            var user = UserModule.Instance;
            view.FindViewById<TextView>(Resource.Id.user_profile_title).Text = user.GetFullUserName() ?? I18N.NAVIGATION_USER_INFO;
            var fields = view.FindViewById<LpFieldsLayout>(Resource.Id.profile_fields);
            fields.SetFields(user.GetPersonalBioFields());
            var save = view.FindViewById<Button>(Resource.Id.profile_save_button);
            save.Text = I18N.SAVE;
            save.Click += (sender, args) => user.Controller.OnClickedSaveButtonOnProfile(fields.GetAnswers());

            var list = view.FindViewById<ViewGroup>(Resource.Id.list_container);
            if (user.NeedToShowSurveyOnProfileScreen())
            {
                AddItem(list, I18N.APP_SURVEY_PROFILE_HEADER + " " + user.GetFormattedSurveyCounterForUserProfileScreen(), user.Controller.OnClickedToShowSurveyOnPersonalInfoScreen);
            }

            AddItem(list, I18N.LINKED_ACCOUNTS, user.Controller.OnShowLinkedAccounts);
            AddItem(list, I18N.CARDS_AND_PAYMENT_METHODS, () => PaymentModule.Instance.Controller.OnClickedShowPaymentMethodsOnProfileScreen());
            AddItem(list, I18N.LOG_OUT, BackendModule.Instance.Controller.OnClickedToLogout);
        }

        private void AddItem(ViewGroup list, string text, Action action)
        {
            var item = (TextView) LayoutInflater.Inflate(Resource.Layout.list_item, list, false);
            item.Text = text;
            item.Click += (sender, args) => Task.Run(action);
            list.AddView(item);
        }
    }
}
