using System;
using System.Collections.Generic;
using SyveTor.Core.Modules;
using SyveTor.Images.Model;
using SyveTor.Surveys.Model;
using SyveTor.User.Model;

namespace SyveTor.User
{
    [Serializable]
    public class UserModel : IModuleModel
    {
        #region Cached data

        /// <summary>
        /// Version of cached data in this module. Increase it when changing structure of cached data in the model
        /// </summary>
        /// <value>The cache version.</value>
        public int CacheVersion => 11;

        #endregion

        #region IModuleModel implementation

        public string UserDataServerAddress { get; set; }

        #endregion

        /// <summary>
        /// are there any unsent entered answers
        /// </summary>
        public bool HasUnsentPersonalInfo { get; set; } = false;

        public bool NeedToSendUserDataToPersonalInfoServer { get; set; } = false;

        /// <summary>
        /// Starts true so a new model sends user data with the first sync.
        /// </summary>
        public bool NeedToSendUserDataInSync { get; set; } = true;

        readonly List<Device> devices = new List<Device>();

        List<IField> fields = new List<IField>();

        /// <summary>
        /// Exposes the live list, so callers that change it change the model directly.
        /// </summary>
        public List<IField> Fields => fields;

        public List<RestoreAccountCard> RestoreAccountCards => restoreAccountCards;

        List<RestoreAccountCard> restoreAccountCards = new List<RestoreAccountCard>();

        public LPImage Image { get; set; }

        public List<Account> LinkedAccounts { get; } = new List<Account>();
        public List<SocialAccount> SocialAccounts { get; } = new List<SocialAccount>();
        public bool IsNeedToLogin { get; set; }
        public bool IsAccountReadyToTransfer { get; set; }
    }
}
