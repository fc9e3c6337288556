/*
 * Exception that carries the existing user who already has the email address in question.
 */
using System;

namespace Renraro.Model
{
    public class OrganizationUserMailAddressIsNotUniqueException : Exception
    {
        public readonly OrganizationUser UserHavingSameEmailAddress;
        public OrganizationUserMailAddressIsNotUniqueException(OrganizationUser userHavingSameEmailAddress)
        {
            UserHavingSameEmailAddress = userHavingSameEmailAddress;
        }
    }
}
