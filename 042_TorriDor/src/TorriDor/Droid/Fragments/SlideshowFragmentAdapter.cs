/*
 * Pages a slideshow in which every position but the last shows a numbered slide and the last shows
 * the authorization screen.
 */
using Android.Support.V4.App;
using TorriDor.Droid.Screens.Authorization;
using Java.Lang;

namespace TorriDor.Droid.Fragments
{
    public class SlideshowFragmentAdapter : FragmentPagerAdapter
    {
        public SlideshowFragmentAdapter(FragmentManager fm, int count) : base(fm)
        {
            Count = count;
        }

        public override Android.Support.V4.App.Fragment GetItem(int position)
        {
            // With count 3, positions 0 and 1 give slides 0 and 1, and position 2 gives the
            // authorization fragment.
            if (position == Count-1)
            {
                return AuthorizationFragment.NewInstance();
            }
            return SlideFragment.NewInstance(position);
        }

        public override int Count { get; }
    }
}
