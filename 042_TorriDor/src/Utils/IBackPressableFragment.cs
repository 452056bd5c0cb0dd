/*
 * Back-press hook for fragments, answering with a bool result.
 */
namespace Utils
{
    public interface IBackPressableFragment
    {
        bool OnBackPressed();
    }
}
