/*
 * Network task that posts a sync-menu request and merges the reply into the menu model.
 * ParseAndApply builds a SyncMenuResponse and applies item and category changes under a lock on
 * MenuModule.Instance. It then merges and priority-sorts the form questions, saves the module and
 * the engine content, and only then starts image downloads.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Model;
using SyveTor.Core.Network;
using SyveTor.Core.Tasks;
// ReSharper disable ForCanBeConvertedToForeach

namespace SyveTor.Menu.Tasks
{
	public class SyncMenuTask : BaseXmlTask
	{
		public SyncMenuTask(bool isNecessaryTask = false)
			: base(isNecessaryTask)
		{ }

		public override string GetUrl()
		{
			// The server is chosen by the stored server URL, and the request goes to its UrlPost
			// address plus "/sync-menu".
			Server server = Server.GetServerByUrl(Engine.Instance.PersistenceFields.ServerUrl);
			return server.UrlPost + "/sync-menu";
		}

		public override string GenerateRequest()
		{
			var request = new SyncMenuRequest();
			return request.GenerateRequestAndCatchExceptions();
		}

		public override void ParseAndApply(XElement root)
		{
			var response = new SyncMenuResponse(root);
			// Model changes are applied before the engine content is saved. Downloads start last,
			// after the merged menu is in place.
			ApplyResponseToModel(response);
			Engine.Instance.Content.Save();

			MenuModule.Instance.DownloadImages();
		}

		private void ApplyResponseToModel(SyncMenuResponse response)
		{
			// Locking the module instance keeps the item and category changes together for other
			// code that locks the same object. Items are applied before categories.
			lock (MenuModule.Instance)
			{
				ApplyMenuItems(response);
				ApplyCategories(response);
			}

			// Runs before the new question lists are applied, so it works on the questions left
			// from the previous sync.
			MenuModule.Instance.ApplyAnswersFromModelQuestions();
			MenuModule.Instance.ApplyPickUpQuestions(response.PickUpFormQuestions);
			MenuModule.Instance.ApplyDeliveryQuestions(response.DeliveryQuestions);

			// Both lists are re-sorted after merging, so their display order follows
			// QuestionField.PriorityComparator.
			MenuModule.Instance.DeliveryQuestions.Sort(QuestionField.PriorityComparator);
			MenuModule.Instance.PickUpFormQuestions.Sort(QuestionField.PriorityComparator);

			// The module is saved only after the questions are merged and sorted.
			MenuModule.Instance.Save();
		}

		 /// <summary>
		 /// A failed check skips only that entry, so later entries
		 /// and the following lists are still applied.
		 /// </summary>
		 private void ApplyMenuItems(SyncMenuResponse response)
		{
			LpLogger.LOG_D("Applying menu items to menu");
			// A null list becomes empty, so a first sync can add items.
			if(MenuModule.Instance.MenuItems == null)
			{
				MenuModule.Instance.MenuItems = new List<MenuCard>();
			}
			 foreach (MenuCard menuItem in response.MenuItemsToRemove)
			 {
				 // Removal needs both id and version to match. If the model holds id 7 at version
				 // 3, a remove entry for id 7 at version 2 is skipped.
				 if (!MenuModule.Instance.MenuItems.Any(card => card.Id == menuItem.Id && card.Version == menuItem.Version))
				 {
					 continue;
				 }
				 MenuModule.Instance.RemoveMenuItem(menuItem);
			 }

			 foreach (MenuCard menuItem in response.MenuItemsToAdd)
			 {
				 // An entry is added unless an item with the same id and version exists. The same
				 // id with another version is added.
				 if (MenuModule.Instance.MenuItems.Any(card => card.Id == menuItem.Id && card.Version == menuItem.Version))
				 {
					 continue;
				 }
				 MenuModule.Instance.AddMenuItem(menuItem);
			 }

			 foreach (MenuCard menuItem in response.MenuItemsToUpdate)
			 {
				 // An update needs only an existing id, at any version.
				 if (MenuModule.Instance.MenuItems.All(card => card.Id != menuItem.Id))
				 {
					 continue;
				 }
				 MenuModule.Instance.UpdateMenuItem(menuItem);
			 }
		 }

		 /// <summary>
		 /// Same per-entry rules as ApplyMenuItems; SortCategories runs after
		 /// all three lists.
		 /// </summary>
		 private static void ApplyCategories(SyncMenuResponse response)
		 {
			 LpLogger.LOG_D("Applying categories to menu");
			 // A null list becomes empty, so a first sync can add categories.
			 if(MenuModule.Instance.Categories == null)
			 {
				 MenuModule.Instance.Categories = new List<MenuCategory>();
			 }

			 foreach (MenuCategory category in response.CategoriesToRemove)
			 {
				 if (!MenuModule.Instance.Categories.Any(c => c.Id == category.Id && c.Version == category.Version))
				 {
					 continue;
				 }
				 MenuModule.Instance.RemoveCategory(category);
			 }

			 foreach (MenuCategory category in response.CategoriesToAdd)
			 {
				 if (MenuModule.Instance.Categories.Any(c => c.Id == category.Id && c.Version == category.Version))
				 {
					 continue;
				 }
				 MenuModule.Instance.AddCategory(category);
			 }

			 foreach (MenuCategory category in response.CategoriesToUpdate)
			 {
				 if (MenuModule.Instance.Categories.All(c => c.Id != category.Id))
				 {
					 continue;
				 }
				 MenuModule.Instance.UpdateCategory(category);
			 }
			 MenuModule.Instance.SortCategories();
		 }
	}
}
