/*
 * Authorization option for the login UI that adds a background colour or a click action, chosen
 * from its authorization type.
 */
using System;
using SyveTor.Content.Model;
using SyveTor.Core.Modules;
using SyveTor.Partner.Model;
using SyveTor.Texts;

namespace SyveTor.Backend.UI.LpViews
{
    public class  AuthType : LpAuthorization
    {
        public LpColor BackgroundColor { get; }
        
        public Action Action { get; set; }

        /// <summary>
        /// Facebook, Google and Belmemex get a background colour and no click action; Email and
        /// Phone get an action and a null colour.
        /// </summary>
        public AuthType(LpAuthorizationType type) : base(type)
        {
            // Any type not listed here leaves both BackgroundColor and Action null; Action has a
            // public setter, so a caller can still assign one after construction.
            switch (type)
            {
                case LpAuthorizationType.Facebook:
                    BackgroundColor = new LpColor(57, 87, 154);
                    break;
                case LpAuthorizationType.Google:
                    BackgroundColor = new LpColor(255, 255, 255);
                    break;
                case LpAuthorizationType.Belmemex:
                    BackgroundColor = new LpColor(80, 114, 153);
                    break;
                case LpAuthorizationType.Email:
                    // The lambda looks up BackendModule.Instance when clicked, not when the option
                    // is built.
                    Action = () => BackendModule.Instance.Controller.OnClickedToLoginWithEmail();
                    break;
                case LpAuthorizationType.Phone:
                    Action = () => BackendModule.Instance.Controller.OnClickedToLoginWithPhone();
                    break;
            }
        }
    }
}
