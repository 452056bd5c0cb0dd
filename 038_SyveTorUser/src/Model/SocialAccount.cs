/*
 * Holds a social network account's id, first and last name, email, birth date as text and network
 * type in readonly fields set once by the constructor, with no public accessors.
 */
using System;
using SyveTor.Partner.Model;

namespace SyveTor.User.Model
{
    [Serializable]
    public class SocialAccount
    {
        private readonly string _id;
        private readonly string _firstName;
        private readonly string _lastName;
        private readonly string _email;
        private readonly string _birthDate;
        private readonly LpAuthorizationType _networkType;

        public SocialAccount(string id, string firstName, string lastName, string email, string birthDate, LpAuthorizationType networkType)
        {
            _id = id;
            _firstName = firstName;
            _lastName = lastName;
            _email = email;
            _birthDate = birthDate;
            _networkType = networkType;
        }
    }
}
