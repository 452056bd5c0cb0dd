/*
 * Contract for taking and deleting a user's profile photo.
 */
namespace TorriDor.Droid.Fragments
{
    public interface IUserProfilePhoto
    {
        void TakePhoto();
        void DeletePhoto();
    }
}
