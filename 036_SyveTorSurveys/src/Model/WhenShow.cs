using SyveTor.Texts;

namespace SyveTor.Surveys.Model
{
    /// <summary>
    /// When a question is shown.
    /// </summary>
    public enum WhenShow
    {
        Default = 0,
        FirstLaunch = 1,
        SecondLaunch = 2,
        AfterValidation = 3
    }
}
