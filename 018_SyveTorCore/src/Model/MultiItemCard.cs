/*
 * Abstract coupon carrying a Buttons list that subclasses fill, plus ButtonItem, an immutable
 * entry with priority, preview text, action text and an optional group id.
 */
using System;
using System.Collections.Generic;

namespace SyveTor.Core.Model
{
	[Serializable]
	public abstract class MultiItemCard : Coupon
	{
		/// <summary>
		/// Null until a subclass assigns it, as MakeCallCard.Create does.
		/// </summary>
		public List<ButtonItem> Buttons;

		public MultiItemCard(int id, long version, string previewText, int sectionId, long priority, string imageUrl) : base(id, version, previewText, sectionId, priority, imageUrl, null, null)
		{ }
	}
	
	[Serializable]
	public class ButtonItem
	{
		public readonly int Priority;
		public readonly string PreviewText;
		public readonly string ActionText;
		public readonly string GroupId;

		public ButtonItem(int priority, string previewText, string actionText, string groupId = null)
		{
			Priority = priority;
			PreviewText = previewText;
			ActionText = actionText;
			GroupId = groupId;
		}
	}
}
