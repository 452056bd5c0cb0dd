/*
 * Shows the backend's linked bottom section inside the bottomSectionController container. Update
 * re-reads the section on each call and clears the container when there is none. It inflates and
 * binds a view only while the container is empty, so an existing view is kept instead of rebuilt.
 * Only the Default section style gets a view holder; any other style is logged and no view is
 * added.
 */
using Android.Support.V7.Widget;
using Android.Views;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Model;
using TorriDor.Droid.Utils.Adapters.Customization.ViewHolders;
using static SyveTor.Core.Model.ParentSectionCustomization;

namespace TorriDor.Droid.Screens.Viewhelpers
{
    public class BottomSectionController
    {
        private readonly ViewGroup _container;
        private ParentSection _section;

        public BottomSectionController(ViewGroup root)
        {
            _container = root.FindViewById<ViewGroup>(Resource.Id.bottomSectionController);
        }

        public void Update()
        {
            _section = LpBackend.Instance.GetLinkedBottomSection();

            if (_section == null)
            {
                _container.RemoveAllViews();
                return;
            }
            else
            {
                // If the linked section changes while a child is present, the old view stays,
                // because only an empty container is refilled.
                if (_container.ChildCount == 0)
                {
                    SetupSectionView();
                }
            }
        }

        private void SetupSectionView()
        {
            int layoutId = SectionViewHolder.GetLayouId(_section.ParentSectionCustomization.SectionStyle);
            // Inflated without attaching to the container, so the view is added only after a view
            // holder is chosen and bound.
            View child = LayoutInflater.From(_container.Context).Inflate(layoutId, _container, false);
            SectionViewHolder vh;

            switch(_section.ParentSectionCustomization.SectionStyle)
            {
                case SectionStyles.Default:
                    vh = new DefaultSectionViewHolder(child, _section);
                    break;
                default:
                    // Returning here leaves the container empty, so the next Update tries to set
                    // up the view again.
                    LpLogger.LOG_E_OR_CRUSH($"Must be only default section style: {_section}");
                    return;
            }

            vh.Bind(0, _section);
            _container.AddView(child);
        }
    }
}
