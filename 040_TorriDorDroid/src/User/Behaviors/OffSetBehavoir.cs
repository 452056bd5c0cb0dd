/*
 * Hooks a CoordinatorLayout child to an AppBarLayout's scrolling and turns each new vertical
 * offset into a fraction of the bar's scroll range, which goes to a subclass hook with the child.
 * The first dependent-view change registers the listener and captures the child and the scroll
 * range.
 */
using Android.Views;
using AndroidX.CoordinatorLayout.Widget;
using Google.Android.Material.AppBar;
using OffSetBase = AndroidX.CoordinatorLayout.Widget.CoordinatorLayout.Behavior;

namespace TorriDor.Droid.User.Behaviors
{
    public abstract class OffSetBehavoir : OffSetBase, AppBarLayout.IOnOffsetChangedListener
    {
        float _maxAppBarLayoutHeight;

        bool _addedOffSetListener;

        int _lastVerticalOffSet;

        View _child;

        protected abstract void OnOffsetChanged(AppBarLayout appBarLayout, View child, float percentFactor);

        public override bool LayoutDependsOn(CoordinatorLayout parent, Java.Lang.Object child, View dependency) =>
            dependency is AppBarLayout;

        public override bool OnDependentViewChanged(CoordinatorLayout parent, Java.Lang.Object childObj, View dependency)
        {
            // Only the first call registers, so the listener is added once.
            if (!_addedOffSetListener)
            {
                _child = childObj as View;

                var appBarLayout = dependency as AppBarLayout;

                appBarLayout.AddOnOffsetChangedListener(this);

                // Read only once, so later changes to the scroll range are not picked up.
                _maxAppBarLayoutHeight = GetMaxOffSetPosition(appBarLayout);

                _addedOffSetListener = true;
            }

            return true;
        }

        int GetMaxOffSetPosition(AppBarLayout appBarLayout) => appBarLayout.TotalScrollRange;

        public void OnOffsetChanged(AppBarLayout appBarLayout, int verticalOffset)
        {
            // The stored offset starts at 0, so an initial offset of 0 produces no callback.
            if (_lastVerticalOffSet == verticalOffset)
            {
                return;
            }

            _lastVerticalOffSet = verticalOffset;

            // Offsets run from 0 down to minus the range: with range 200, offset -50 gives 150/200
            // = 0.75, 0 gives 1 and -200 gives 0.
            var percentFactor = (_maxAppBarLayoutHeight + verticalOffset) / _maxAppBarLayoutHeight;

            OnOffsetChanged(appBarLayout, _child, percentFactor);
        }
    }
}
