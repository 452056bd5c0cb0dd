namespace SyveTor.User
{
    public partial class UserController
    {
        /// <summary>
        /// Shows the screen where the user signs in with an email only; the login button is shown
        /// when asked for.
        /// </summary>
        public void ShowEmailAuthScreen(bool showLoginButton)
        {
            Frontend.ShowEmailAuthScreen(showLoginButton);
        }
    }
}
