/*
 * Requests the digital ordering menu from the phone server and merges the reply into the module's
 * in-memory lists of categories, menu positions, modifier groups and modifiers. GenerateRequest
 * builds the body from the current user and order, and ParseAndApply takes the reply's JSON root.
 * Each array element goes through ParseDOEntity, which either removes the entity or updates it by
 * id, and raises SavedVersion to the highest version seen. ParseAndApply then rebuilds gift
 * positions from the user's shown presents, gives the gifts category the largest priority and
 * saves the module.
 */
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Model;
using SyveTor.Core.Network;
using SyveTor.Core.Tasks;
using SyveTor.Loyalty;
using SyveTor.Loyalty.Model;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;

namespace SyveTor.DigitalOrdering
{
    public class UpdateMenuTask : BaseJsonTask
    {
        public UpdateMenuTask()
            : base(HttpMethod.Post, false)
        {

        }

	    public override string GetUrl()
	    {
		    return Server.GetDOPhoneServerUrl() + "/digitalordering/api/v1/menu";
	    }

        /// <summary>
        /// Sends the locally known menu version with the order context. A delivery order is
        /// identified by its region and any other order by its outlet, never both. For example, a
        /// pickup order gives {"clientId":…, "version":…, "processId":…, "outletId":…}.
        /// </summary>
        public override string GenerateRequest()
        {
			var request = new JObject();
			request.Add("clientId", Engine.Instance.User.ClientId);
			request.Add("version", DigitalOrderingModule.Instance.MenuVersion);
			request.Add("processId", DigitalOrderingModule.Instance.CurrentOrder.ProcessId);
			if (DigitalOrderingModule.Instance.CurrentOrder.IsDelivery())
			{
				request.Add("regionId", DigitalOrderingModule.Instance.CurrentOrder.SelectedRegionId);
			}
			else
			{
				request.Add("outletId", DigitalOrderingModule.Instance.CurrentOrder.OutletId);
			}
			return request.ToString();
        }

        public override void ParseAndApply(JObject root)
        {
            var doEngine = DigitalOrderingModule.Instance;
            // The title is assigned before any array is read. It therefore stays changed even if a
            // later parse throws or the empty-menu check returns early.
            doEngine.MenuTitle = (string)root["title"];
            // If giftsCategoryId is missing or not an integer, the exception is swallowed.
            // PresentsCategoryId then keeps whatever value it held before this reply.
            try
            {
                doEngine.PresentsCategoryId = Int32.Parse((string)root["giftsCategoryId"]);
            }
            catch (Exception)
            {
                // ignore
            }
            // Categories are merged first and modifiers last. Each element is upserted or removed
            // by id inside the module's existing lists, so a reply only needs to carry the changed
            // entities.
            foreach (var dCategory in (JArray)root["categories"])
            {
                ParseDOEntity(dCategory, doEngine.Categories);
            }
            foreach (var dPos in (JArray)root["items"])
            {
                ParseDOEntity(dPos, doEngine.MenuPositions);
            }
            foreach (var dGrMod in (JArray)root["modifiersGroups"])
            {
                ParseDOEntity(dGrMod, doEngine.GroupModifiers);
            }
            foreach (var dMod in (JArray)root["modifiers"])
            {
                ParseDOEntity(dMod, doEngine.Modifiers);
            }

            // This check runs after merging, so it looks at the combined lists, not at the reply
            // alone. Returning here skips the gift rebuild and Save. Changes already merged stay
            // in memory unsaved.
            if (doEngine.Categories.Count == 0 || doEngine.MenuPositions.Count == 0)
            {
                LpLogger.LOG_W("Cannot update DO menu because of empty categories or menu positions");
                return;
            }

            // Gift positions are rebuilt only when the gifts category id matches a known category.
            if (doEngine.Categories.FirstOrDefault(arg => arg.Id == doEngine.PresentsCategoryId) != null)
            {
                // Every gift position from an earlier run is removed first, so repeated updates do
                // not pile up duplicates.
                doEngine.MenuPositions.RemoveAll(obj => obj is DOGiftPosition);
                foreach (var card in Engine.Instance.Content.AllShownCards)
                {
                    if (card is Present && ((Present)card).IsDOLinkedPresent())
                    {
                        // A present with no linked products becomes a single gift entry in the
                        // gifts category. That entry uses the card id in both id slots.
                        if (((Present)card).DigitalOrderingLinkedItems.Count() == 0) // amount of DO products == 0
                        {
                            doEngine.MenuPositions.Add(new DOGiftPosition(card.Id, card.Id, doEngine.PresentsCategoryId, false));
                        }
                        else if (((Present)card).DigitalOrderingLinkedItems.Count() == 1) // amount of DO products == 1
                        {
                            // With exactly one linked product, the gift entry is added only when
                            // that product exists as a menu position. Otherwise the present is
                            // left out of the menu.
                            var oneDoPresent = DigitalOrderingModule.Instance.GetMenuPosition(((Present)card).DigitalOrderingLinkedItems[0].Id);
                            if (oneDoPresent != null)
                            {
                                doEngine.MenuPositions.Add(new DOGiftPosition(card.Id, ((Present)card).DigitalOrderingLinkedItems[0].Id, doEngine.PresentsCategoryId, false));
                            }
                        }
                        else // amount of DO products > 1
                        {
                            // With several linked products, each product that exists gets its own
                            // entry with category 0 and the true flag, copying its title and
                            // image. One more entry in the gifts category then points at the first
                            // product that exists. For example, links [5, 7] where only 7 exists
                            // add (card, 7, 0, true) followed by (card, 7, giftsCategory, false).
                            // If none exist, nothing is added.
                            DOPosition firstDOPosition = null;
                            foreach (var doProduct in ((Present)card).DigitalOrderingLinkedItems)
                            {
                                var doGiftPosition = new DOGiftPosition(card.Id, doProduct.Id, 0, true);

                                var doPosition = DigitalOrderingModule.Instance.GetMenuPosition(doProduct.Id);
                                if (doPosition != null)
                                {
                                    doGiftPosition.Title = doPosition.Title;
                                    doGiftPosition.Image = doPosition.Image;

                                    doEngine.MenuPositions.Add(doGiftPosition);
                                    if (firstDOPosition == null)
                                    {
                                        firstDOPosition = doPosition;
                                    }
                                }
                            }
                            if (firstDOPosition != null)
                            {
                                doEngine.MenuPositions.Add(new DOGiftPosition(card.Id, firstDOPosition.Id, doEngine.PresentsCategoryId, false));
                            }
                        }
                    }
                }
            }

            // The gifts category's priority is set to long.MaxValue so that no other category's
            // priority can exceed it.
            if (doEngine.Categories.Any(s => s.Id == doEngine.PresentsCategoryId))
            {
                doEngine.Categories.FirstOrDefault(s => s.Id == doEngine.PresentsCategoryId).Priority = long.MaxValue;
            }

            DigitalOrderingModule.Instance.Save();
        }

        private void ParseDOEntity<T>(JToken entityRoot, List<T> entities) where T : BaseDOEntity
        {
            // A missing or non-numeric id, version or state value throws here. That aborts the
            // whole ParseAndApply, because this method has no try block of its own.
            var id = Int32.Parse((string)entityRoot["id"]);
            var version = Int64.Parse((string)entityRoot["version"]);
            var state = ParseState((string)entityRoot["state"]);
            // Deleted entities count too, so SavedVersion ends as the largest version among all
            // elements in the reply, or its previous value if that is larger.
            DigitalOrderingModule.Instance.SavedVersion = Math.Max(DigitalOrderingModule.Instance.SavedVersion, version);
            // ParseState maps anything other than "ACTIVE" to Deleted. A deleted id that is not in
            // the list is simply ignored.
            if (state == DOEntityState.Deleted)
            {
                var ent = entities.FirstOrDefault(obj => obj.Id == id);
                if (ent != null)
                {
                    entities.Remove(ent);
                    // Only categories and positions carry images, so only they have their cached
                    // image file removed from disk.
                    if (typeof(T) == typeof(DOCategory))
                    {
                        Engine.Instance.Images.DiskCache.DeleteImage(((DOCategory)(object)ent).Image);
                    }
                    else if (typeof(T) == typeof(DOMenuPosition))
                    {
                        Engine.Instance.Images.DiskCache.DeleteImage(((DOMenuPosition)(object)ent).Image);
                    }
                }
            }
            else
            {
                // The branch is chosen from the generic type. Only the lists passed in by
                // ParseAndApply match: List<DOPosition> reaches the menu-position update. The
                // state passed on is always Active, since deletions took the other branch.
                if (typeof(T) == typeof(DOCategory))
                {
                    UpdateDOCategory(id, version, state, entityRoot);
                }
                if (typeof(T) == typeof(DOPosition))
                {
                    UpdateDOMenuPosition(id, state, entityRoot);
                }
                if (typeof(T) == typeof(DOGroupModifier))
                {
                    UpdateDOGroupModifier(id, state, entityRoot);
                }
                if (typeof(T) == typeof(DOModifier))
                {
                    UpdateDOModifier(id, state, entityRoot);
                }
            }
        }

		/// <summary>
		/// Finds the position by id, or creates and appends a DOMenuPosition. If any field fails to
		/// parse, the entity is removed from the list, even if it existed before. A bad update
		/// therefore drops the position rather than leaving it half-filled.
		/// </summary>
		private void UpdateDOMenuPosition(int id, DOEntityState state, JToken entityRoot)
        {
            List<DOPosition> entities = DigitalOrderingModule.Instance.MenuPositions;
            DOPosition entity = entities.FirstOrDefault(arg => arg.Id == id);
            if (entity == null)
            {
                entity = new DOMenuPosition
                {
                    Id = id,
                    State = state
                };
                entities.Add(entity);
            }
            try
            {
                entity.Title = (string)entityRoot["title"];
                // The priority, category id and price fields are required. If any is absent or
                // malformed, the parse throws and the position is removed.
                entity.Priority = Int64.Parse((string)entityRoot["priority"]);
                entity.Description = (string)entityRoot["description"];
                if (!string.IsNullOrWhiteSpace(entity.Description))
                {
                    // Server line breaks become HTML breaks. For example, "Hot\nSpicy" becomes
                    // "Hot<br/>Spicy".
                    entity.Description = entity.Description.Replace("\n", "<br/>");
                }
                entity.CategoryId = Int32.Parse((string)entityRoot["categoryId"]);
                // Invariant culture makes "12.50" parse as twelve and a half whatever the device
                // locale.
                entity.Price = decimal.Parse((string)entityRoot["price"], CultureInfo.InvariantCulture);
                // Tax and giftOnly are only written when present. An absent field keeps the value
                // from an earlier update.
                if (entityRoot["tax"] != null)
                {
                    entity.Tax = decimal.Parse((string)entityRoot["tax"], CultureInfo.InvariantCulture);
                }
                if (entityRoot["giftOnly"] != null)
                {
                    entity.IsGiftOnly = entityRoot["giftOnly"] != null && Convert.ToBoolean((string)entityRoot["giftOnly"]);
                }

                // Modifier group settings are replaced wholesale on every update, so groups
                // dropped by the server disappear.
                entity.GroupModifiersSettings = new List<DOGroupModifierSetting>();
                if (entityRoot["modifiersGroups"] != null)
                {
                    foreach (var grModRoot in (JArray)entityRoot["modifiersGroups"])
                    {
                        DOGroupModifierSetting setting = new DOGroupModifierSetting();
                        setting.Id = Int32.Parse((string)grModRoot["id"]);
                        setting.Priority = Int64.Parse((string)grModRoot["priority"]);
                        setting.FreeType = DOGroupModifierSetting.FreeTypes.None;
                        // A positive freePrice takes precedence over freeQuantity. For example,
                        // freePrice "0" with freeQuantity "2" yields Quantity with 2, and neither
                        // field present leaves None.
                        if (grModRoot["freePrice"] != null
                            && decimal.Parse((string)grModRoot["freePrice"], CultureInfo.InvariantCulture) > decimal.Zero)
                        {
                            setting.FreeType = DOGroupModifierSetting.FreeTypes.Price;
                            setting.FreePrice = decimal.Parse((string)grModRoot["freePrice"], CultureInfo.InvariantCulture);
                        }
                        else if (grModRoot["freeQuantity"] != null
                            && int.Parse((string)grModRoot["freeQuantity"]) > 0)
                        {
                            setting.FreeType = DOGroupModifierSetting.FreeTypes.Quantity;
                            setting.FreeQuantity = int.Parse((string)grModRoot["freeQuantity"]);
                        }
                        // An absent collapsible flag maps to Default, which keeps it distinct from
                        // an explicit false (Off).
                        if (grModRoot["collapsible"] != null)
                        {
                            setting.CollapsibleType = Convert.ToBoolean((string)grModRoot["collapsible"]) ?
                                DOGroupModifierSetting.Collapsible.On :
                                DOGroupModifierSetting.Collapsible.Off;
                        }
                        else
                        {
                            setting.CollapsibleType = DOGroupModifierSetting.Collapsible.Default;
                        }
                        entity.GroupModifiersSettings.Add(setting);
                    }
                }

                // The disk cache receives the new image together with the previous one, so
                // entity.Image is overwritten only after that call.
                LPImage image = DigitalOrderingModule.Instance.CreateDOMenuPositionImage((string)entityRoot["imageUrl"]);
                Engine.Instance.Images.DiskCache.UpdateImage(image, entity.Image);

                entity.Image = image;
            }
            catch (Exception e)
            {
                LpLogger.LOG_W("UpdateDOMenuPosition error for " + id, e);
                entities.Remove(entity);
            }
        }

        /// <summary>
        /// Uses the same find-or-create and remove-on-failure pattern as the position update. A
        /// missing modifiersIds array throws and so drops the group.
        /// </summary>
        private void UpdateDOGroupModifier(int id, DOEntityState state, JToken entityRoot)
        {
            List<DOGroupModifier> entities = DigitalOrderingModule.Instance.GroupModifiers;
            DOGroupModifier entity = entities.FirstOrDefault(arg => arg.Id == id);
            if (entity == null)
            {
                entity = new DOGroupModifier
                {
                    Id = id,
                    State = state
                };
                entities.Add(entity);
            }
            try
            {
                entity.Title = (string)entityRoot["title"];
                // A missing min means no lower bound (0), and a missing max means effectively
                // unbounded (Int32.MaxValue).
                entity.MinModifiersCount = entityRoot["min"] != null ? Int32.Parse((string)entityRoot["min"]) : 0;
                entity.MaxModifiersCount = entityRoot["max"] != null ? Int32.Parse((string)entityRoot["max"]) : Int32.MaxValue;

                entity.ModifierIds = entityRoot["modifiersIds"].Values<int>().ToList();
                // Default modifier ids are only replaced when sent. Otherwise the previous
                // defaults are kept.
                if (entityRoot["defaultModifierIds"] != null)
                {
                    entity.DefaultModifierIds = entityRoot["defaultModifierIds"].Values<int>().ToList();
                }
            }
            catch (Exception e)
            {
                LpLogger.LOG_W("UpdateDOGroupModifier error for " + id, e);
                entities.Remove(entity);
            }
        }

        /// <summary>
        /// Title and a required invariant-culture price are the only fields. A bad or missing price
        /// removes the modifier.
        /// </summary>
        private void UpdateDOModifier(int id, DOEntityState state, JToken entityRoot)
        {
            List<DOModifier> entities = DigitalOrderingModule.Instance.Modifiers;
            DOModifier entity = entities.FirstOrDefault(arg => arg.Id == id);
            if (entity == null)
            {
                entity = new DOModifier
                {
                    Id = id,
                    State = state
                };
                entities.Add(entity);
            }
            try
            {
                entity.Title = (string)entityRoot["title"];
                entity.Price = decimal.Parse((string)entityRoot["price"], CultureInfo.InvariantCulture);
            }
            catch (Exception e)
            {
                LpLogger.LOG_W("UpdateDOModifier error for " + id, e);
                entities.Remove(entity);
            }
        }

		/// <summary>
		/// Uses the same find-or-create and remove-on-failure pattern as the other updates. This is
		/// the only entity that stores its version.
		/// </summary>
		private void UpdateDOCategory(int id, long version, DOEntityState state, JToken entityRoot)
        {
            List<DOCategory> entities = DigitalOrderingModule.Instance.Categories;
            DOCategory entity = entities.FirstOrDefault(arg => arg.Id == id);
            if (entity == null)
            {
                entity = new DOCategory
                {
                    Id = id,
                    State = state
                };
                entities.Add(entity);
            }

            try
            {
                entity.Version = version;
                entity.Priority = Int32.Parse((string)entityRoot["priority"]);
                entity.Title = (string)entityRoot["title"];
                entity.Description = (string)entityRoot["description"];
                // A missing parentCategoryId becomes -1.
                entity.ParentCategoryId = entityRoot["parentCategoryId"]?.ToObject<int>() ?? -1;
                if (entityRoot["categoryView"] != null)
                {
                    // Only "POPUP_NO_IMAGES_SHOW_PRICE" selects the popup view. Any other value,
                    // or a missing field, gives DefaultCards.
                    switch ((string) entityRoot["categoryView"])
                    {
                        case "POPUP_NO_IMAGES_SHOW_PRICE":
                            entity.ViewType = DOCategory.CategoryViewType.PopupNoImagesShowPrice;
                            break;
                        default:
                            entity.ViewType = DOCategory.CategoryViewType.DefaultCards;
                            break;
                    }
                }
                else
                {
                    entity.ViewType = DOCategory.CategoryViewType.DefaultCards;
                }

                // As with positions, the old image is handed to the disk cache before it is
                // replaced.
                LPImage image = DigitalOrderingModule.Instance.CreateDOCategoryImage((string)entityRoot["imageUrl"]);
                Engine.Instance.Images.DiskCache.UpdateImage(image, entity.Image);

                entity.Image = image;
            }
            catch (Exception e)
            {
                LpLogger.LOG_W("UpdateDOCategory error for " + id, e);
                entities.Remove(entity);
            }
        }

        /// <summary>
        /// The match is exact and case-sensitive. "active", null or any unknown value is treated as
        /// Deleted.
        /// </summary>
        private DOEntityState ParseState(string state)
        {
            switch (state)
            {
                case "ACTIVE":
                    return DOEntityState.Active;
                default:
                    return DOEntityState.Deleted;
            }
        }

        /// <summary>
        /// The menu request needs an authorized session, and its body is encrypted before sending.
        /// </summary>
        public override bool IsAuthorizationNeeded()
        {
            return true;
        }

        public override bool ShouldEncryptRequest()
        {
            return true;
        }
    }
}
