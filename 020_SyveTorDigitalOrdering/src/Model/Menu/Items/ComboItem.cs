/*
 * Splits a combo menu item into stages by the prefix of its group labels, making one empty
 * ComboStageItem per stage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTor.DigitalOrdering.Model.Cart;
using SyveTor.DigitalOrdering.Utils;

namespace SyveTor.DigitalOrdering.Model.Menu.Items
{
    public class ComboItem
    {
        private MenuItem _menuItem;
        private List<string> _stageNames = new List<string>();
        private List<ComboStageItem> _stageModels = new List<ComboStageItem>();

        public ComboItem(MenuItem menuItem)
        {
            _menuItem = menuItem;
            // A stage name is the label text before the first ':'. A label without a colon becomes
            // a stage by itself. Duplicates are dropped and the first-seen order is kept.
            _stageNames = _menuItem.GroupModifiers.Select(group => group.Label.Split(':').First()).Distinct().ToList();
            _stageModels = _stageNames.Select(name => new ComboStageItem {StageName = name}).ToList();
        }

        public List<ComboStageItem> StageModels => _stageModels;
    }

    public class ComboStageItem
    {
        /// <summary>
        /// GroupModifiers and the status callbacks are not filled by ComboItem and are assigned by
        /// whoever uses the stage.
        /// </summary>
        public string StageName { get; set; }
        public List<CartGroupModifier> GroupModifiers { get; set; }
        public bool IsCompleted = false;
        public Action SetStatusNotStarted;
        public Action SetStatusReady;
        public Action<bool> SetStatusCompleted;
    }
}
