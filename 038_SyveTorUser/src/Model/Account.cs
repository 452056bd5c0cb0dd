/*
 * Serializable account model that exposes its screen name and authorization type as read-only
 * properties and turns the type into a label for display.
 */
using System;
using SyveTor.Partner.Model;
using SyveTor.Texts;

namespace SyveTor.User.Model
{
    [Serializable]
    public class Account
    {
        private string _screenName;
        private LpAuthorizationType _type;

        public string ScreenName
        {
            get { return _screenName; }
        }

        public LpAuthorizationType Type
        {
            get { return _type; }
        }

        public string GetAccountStringType()
        {
            switch (Type)
            {
                // Email and phone labels come from the localized I18N strings; the social network
                // labels are fixed literals and are not translated.
                case LpAuthorizationType.Email:
                    return I18N.LINK_EMAIL;
                case LpAuthorizationType.Phone:
                    return I18N.PHONE;
                case LpAuthorizationType.Facebook:
                    return "Facebook";
                case LpAuthorizationType.Belmemex:
                    return "Vk";
                case LpAuthorizationType.Google:
                    return "Google";
                // Any authorization type not listed here yields an empty label rather than an
                // exception.
                default:
                    return "";
            }
        }
    }
}
