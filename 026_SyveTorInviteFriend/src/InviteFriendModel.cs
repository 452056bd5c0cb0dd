/*
 * Persisted state for the invite-friend feature: the received cards plus the personal promo code
 * and its expiry, which the controller compares against server UTC milliseconds.
 */
using SyveTor.Core.Modules;
using System;
using SyveTor.Core.Utils;
using SyveTor.Core.Logger;
using SyveTor.InviteFriend.Model;
using System.Collections.Generic;

namespace SyveTor.InviteFriend
{
	[Serializable]
	public class InviteFriendModel : IModuleModel
	{
		private readonly List<InviteFriendCard> _inviteFriendCards = new List<InviteFriendCard>();
		public List<InviteFriendCard> InviteFriendCards => _inviteFriendCards;

		public int CacheVersion => 8;

		public string PersonalPromocode
		{
			get;
			set;
		}

		public long PersonalPromocodeExp
		{
			get;
			set;
		}
	}
}
