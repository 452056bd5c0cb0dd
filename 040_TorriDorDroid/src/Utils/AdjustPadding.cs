/*
 * Plain holder for four pixel offsets, one per view edge.
 */
namespace TorriDor.Droid.Utils
{
    public class AdjustPadding
    {
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int Left { get; set; }
        public int Right { get; set; }
    }
}
