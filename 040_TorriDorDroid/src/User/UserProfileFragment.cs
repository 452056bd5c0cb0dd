/*
 * Builds the profile screen with a title from the user's full name, the bio fields in an
 * LpFieldsLayout, and a list of action rows. The Save button saves the bio fields. AddItem runs
 * each row's action on a background task, so rows that touch views post back with RunOnUiThread.
 * The photo row creates a UserProfilePhotoHelper. Its result comes in through OnActivityResult and
 * is compressed to JPEG and handed to UserModule.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using SyveTor.Backend;
using SyveTor.Core.UI;
using SyveTor.Payment;
using SyveTor.Texts;
using SyveTor.User;
using TorriDor.Droid.Base.Screens;
using TorriDor.Droid.Surveys.Views;
using TorriDor.Droid.User.Utils;

namespace TorriDor.Droid.User
{
    /// <summary>
    /// The guest's profile: the name, the personal (bio) questions to see and edit, saved through
    /// the user controller, and the entries the profile hands on: the personal survey with its
    /// count of answers, linked accounts, payment methods, gift cards and logging out; the photo is taken from
    /// the gallery or deleted.
    /// </summary>
    public class UserProfileFragment : RootScreenFragment, IUserProfilePhoto
    {
        private UserProfilePhotoHelper _photoHelper;

        protected override int LayoutResource => Resource.Layout.user_profile_fragment;

        public override ApplicationScreenType ScreenType => ApplicationScreenType.PersonalInfoScreen;

        public static UserProfileFragment NewInstance()
        {
            return new UserProfileFragment();
        }

        protected override void SetupView(View view)
        {
            var user = UserModule.Instance;
            // The generic title is used only when GetFullUserName returns null. An empty string
            // would still be shown.
            view.FindViewById<TextView>(Resource.Id.user_profile_title).Text = user.GetFullUserName() ?? I18N.NAVIGATION_USER_INFO;
            var fields = view.FindViewById<LpFieldsLayout>(Resource.Id.profile_fields);
            fields.SetFields(user.GetPersonalBioFields());
            var save = view.FindViewById<Button>(Resource.Id.profile_save_button);
            save.Text = I18N.SAVE;
            // GetAnswers first pushes each view's current input into its field, then hands the
            // field list to the controller.
            save.Click += (sender, args) => user.Controller.OnClickedSaveButtonOnProfile(fields.GetAnswers());

            var list = view.FindViewById<ViewGroup>(Resource.Id.list_container);
            if (user.NeedToShowSurveyOnProfileScreen())
            {
                // The survey row's label is the header followed by the user's formatted survey
                // count.
                AddItem(list, I18N.APP_SURVEY_PROFILE_HEADER + " " + user.GetFormattedSurveyCounterForUserProfileScreen(), user.Controller.OnClickedToShowSurveyOnPersonalInfoScreen);
            }

            // TakePhoto starts the helper from the fragment, so it is posted to the UI thread from
            // AddItem's background task.
            AddItem(list, I18N.UPLOAD_PHOTO, () => Activity.RunOnUiThread(TakePhoto));
            AddItem(list, I18N.DELETE_PHOTO_ACTION, DeletePhoto);
            AddItem(list, I18N.LINKED_ACCOUNTS, user.Controller.OnShowLinkedAccounts);
            AddItem(list, I18N.CARDS_AND_PAYMENT_METHODS, () => PaymentModule.Instance.Controller.OnClickedShowPaymentMethodsOnProfileScreen());
            AddItem(list, SyveTor.GiftCertificates.Utils.GiftCertificatesTexts.GIFT_CARDS_HEADER,
                () => Activity.RunOnUiThread(() => StartActivity(new Intent(Activity, typeof(Modules.GiftCertificates.GiftCertificatesListProfileActivity)))));
            AddItem(list, I18N.LOG_OUT, BackendModule.Instance.Controller.OnClickedToLogout);
        }

        public void TakePhoto()
        {
            // Each tap makes a new helper. _photoHelper keeps the latest one, so the next activity
            // result goes to it.
            _photoHelper = new UserProfilePhotoHelper(this);
            _photoHelper.SetCallBacks(bitmap =>
            {
                using (var stream = new MemoryStream())
                {
                    // JPEG quality 90 on a 0–100 scale. The whole compressed stream is copied to
                    // an array before upload.
                    bitmap.Compress(Bitmap.CompressFormat.Jpeg, 90, stream);
                    UserModule.Instance.SetProfileImageAsync(stream.ToArray());
                }
            });
            _photoHelper.TakePhoto();
        }

        public void DeletePhoto()
        {
            UserModule.Instance.DeleteUserProfileImage();
        }

        public override void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // When no photo has been requested, _photoHelper is null and only the base handling
            // runs.
            _photoHelper?.ResultFromActivity(requestCode, (Android.App.Result) resultCode, data);
        }

        private void AddItem(ViewGroup list, string text, Action action)
        {
            var item = (TextView) LayoutInflater.Inflate(Resource.Layout.list_item, list, false);
            item.Text = text;
            // Task.Run moves every row action off the UI thread. An action that touches views must
            // post back itself.
            item.Click += (sender, args) => Task.Run(action);
            list.AddView(item);
        }
    }
}
