using Android.Content;
using AndroidX.Fragment.App;

namespace TorriDor.Droid.User.Utils
{
    /// <summary>
    /// Takes the profile's photo from the gallery (or the camera) for a screen, whose activity
    /// result hands it back through ResultFromActivity.
    /// </summary>
    public class UserProfilePhotoHelper : Helpers.TakePhoto.TakePhotoHelper
    {
        private readonly Fragment _fragment;

        protected override int CapturePhotoRequestCode => 1011;

        protected override int TakePhotoRequestCode => 1012;

        public UserProfilePhotoHelper(Fragment fragment)
        {
            _fragment = fragment;
            SetContext(fragment.Context);
            MaxNeedImageSize = 512;
        }

        public override void TakePhoto()
        {
            _fragment.StartActivityForResult(GetIntentTakePicture(), TakePhotoRequestCode);
        }

        public override void StartCamera()
        {
            _fragment.StartActivityForResult(new Intent("android.media.action.IMAGE_CAPTURE"), CapturePhotoRequestCode);
        }
    }
}
