/*
 * Tells DiffUtil how the main screen's old and new adapter item lists relate: items match when
 * their type ids are equal, and they hold the same content when their content hashes are equal.
 */
using System.Collections.Generic;
using SyveTor.Backend.UI;

namespace TorriDor.Droid.Main.MainScreen
{
  public class MainScreenDiffUtils : AndroidX.RecyclerView.Widget.DiffUtil.Callback
  {
    private readonly IList<CustomMainScreenAdapter.AdapterItem> _oldList;
    private readonly IList<CustomMainScreenAdapter.AdapterItem> _newList;

    public MainScreenDiffUtils(IList<CustomMainScreenAdapter.AdapterItem> oldList, 
                               IList<CustomMainScreenAdapter.AdapterItem> newList)
    {
      _oldList = oldList;
      _newList = newList;
    }

    public override bool AreContentsTheSame(int oldItemPosition, int newItemPosition)
    {
      var oldItem = _oldList[oldItemPosition];
      var newItem = _newList[newItemPosition];

      var sameContent = oldItem.ContentHash == newItem.ContentHash;
      // DiffUtil calls this only for pairs already matched by AreItemsTheSame, so NeedUpdate is
      // set only on those new items, and it is true when the hashes differ.
      newItem.NeedUpdate = !sameContent;
      return sameContent;
    }
    
    public override bool AreItemsTheSame(int oldItemPosition, int newItemPosition)
    {
      var oldItem = _oldList[oldItemPosition];
      var newItem = _newList[newItemPosition];
      
      return oldItem.ItemTypeId == newItem.ItemTypeId;
    }

    public override int NewListSize => _newList.Count;

    public override int OldListSize => _oldList.Count;
  }
}
