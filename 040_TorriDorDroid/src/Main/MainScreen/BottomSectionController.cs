/*
 * Looks up the linked bottom section from the content module singleton, inflates one section view
 * into the bottom container, and sets the attached main list's bottom padding to that view's
 * layout height, or to zero when no section exists. AttachRecyclerView has to run before Update
 * for any padding to change, because both padding calls skip a null list.
 */
using System;
using Android.Content;
using Android.Views;
using SyveTor.Content;
using SyveTor.Content.Model;
using SyveTor.Backend.UI;
using SyveTor.Content.Model.Customization;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using TorriDor.Droid.Main.MainScreen.ViewHolders;
using Object = Java.Lang.Object;
using Exception = System.Exception;
using TorriDor.Droid.Utils.Androidextensions;

namespace TorriDor.Droid.Main.MainScreen
{
  public class BottomSectionController
  {
    private readonly ViewGroup _container;
    private ParentSection _section;
    private AndroidX.RecyclerView.Widget.RecyclerView _mainScreenList;

    public BottomSectionController(ViewGroup root)
    {
      _container = root.FindViewById<ViewGroup>(Resource.Id.bottom_section_container);
    }

    public void Update()
    {
      _section = BaseModule<ContentModule, ContentModel>.Instance.GetLinkedBottomSection();
      if (_section == null)
      {
        _container.RemoveAllViews();
        _mainScreenList?.SetBottomPadding(0);
        return;
      }
      // Views are built only while the container is empty, so repeated Update calls keep the
      // existing view rather than inflating another.
      if(_container.ChildCount == 0) SetupSectionView();
    }

    private void SetupSectionView()
    {
      var layoutId = SectionViewHolder.GetLayoutId(_section.ParentSectionCustomization.SectionStyle);
      var itemView = LayoutInflater.From(_container.Context).Inflate(layoutId, _container, false);
      SectionViewHolder viewHolder;
      
      // Only the Default style gets a holder; any other style is logged and nothing is added, so
      // the container stays empty and the next Update tries again.
      if(_section.ParentSectionCustomization.SectionStyle == ParentSectionCustomization.SectionStyles.Default)
        viewHolder = new DefaultSectionViewHolder (itemView, _section);
      else
      {
        LpLogger.LOG_E($"Must be only default section style: {_section}", null);
        return;
      }
      viewHolder.Bind(0, new ParentSectionElement(_section));
      _container.AddView(itemView);
      _mainScreenList?.SetBottomPadding(viewHolder.ItemView.LayoutParameters.Height);
    }

    public void AttachRecyclerView(AndroidX.RecyclerView.Widget.RecyclerView mainScreenList)
    {
      _mainScreenList = mainScreenList;
    }
  }
}
