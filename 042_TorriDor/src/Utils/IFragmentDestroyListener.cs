/*
 * Parameterless callback for a fragment that the user has finished.
 */
namespace Utils
{
    public interface IFragmentDestroyListener
    {
        void FramgentFinishedByUser();
    }
}
