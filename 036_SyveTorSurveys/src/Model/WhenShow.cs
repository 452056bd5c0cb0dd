using SyveTor.Texts;

namespace SyveTor.Surveys.Model
{
    /// <summary>
    /// When a question is shown; the values are not consecutive, since 2 is unused.
    /// </summary>
    public enum WhenShow
    {
        Default = 0,
        FirstLaunch = 1,
        AfterValidation = 3
    }
}
