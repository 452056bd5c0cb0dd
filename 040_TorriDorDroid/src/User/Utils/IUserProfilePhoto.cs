namespace TorriDor.Droid.User.Utils
{
    /// <summary>
    /// Interface for interaction with user personal photo.
    /// </summary>
    public interface IUserProfilePhoto
    {
        /// <summary>
        /// Start photo shooting.
        /// </summary>
        void TakePhoto();

        /// <summary>
        /// Delete photo from server.
        /// </summary>
        void DeletePhoto();
    }
}
