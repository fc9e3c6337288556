/*
 * Exception that carries the email address that failed validation and the exception caught while
 * checking it.
 */
using System;

namespace Renraro.Model
{
    public class OrganizationUserMailAddressIsInvalidException : Exception
    {
        public readonly string OffendingEmail;
        public readonly Exception CaughtException;
        public OrganizationUserMailAddressIsInvalidException(string offendingEmail, Exception caughtException)
        {
            OffendingEmail = offendingEmail;
            CaughtException = caughtException;
        }
    }
}
