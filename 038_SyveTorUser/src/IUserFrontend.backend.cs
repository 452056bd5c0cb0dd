/*
 * Declares the frontend call that shows the email-only sign-in screen.
 */
namespace SyveTor.User
{
    public partial interface IUserFrontend
    {
        void ShowEmailAuthScreen(bool showLoginButton);
    }
}
