/*
 * Defines the exception thrown when user validation fails, plus four subclasses that each name one
 * failed rule and pass only a message to the base. A handler for UserValidationException also
 * catches every subclass. User.Validate throws the base type, and UserExtended.Validate throws
 * three of the subclasses.
 */
using System;

namespace Renraro.Model
{
    public class UserValidationException : Exception
    {
        public UserValidationException(String message) : base(message)
        { }
    }

    /// <summary>
    /// Thrown when the service account's ID is paired with any access type other than ServiceUser.
    /// </summary>
    public class UserValidationServiceAccountException : UserValidationException
    {
        public UserValidationServiceAccountException(String message) : base (message)
        { }
    }

    /// <summary>
    /// Thrown when a user has no languages at all.
    /// </summary>
    public class UserValidationUserLanguagesException : UserValidationException
    {
        public UserValidationUserLanguagesException(String message) : base(message)
        { }
    }

    /// <summary>
    /// Thrown when the data language is not among the user's languages.
    /// </summary>
    public class UserValidationDataLanguageException : UserValidationException
    {
        public UserValidationDataLanguageException(String message) : base(message)
        { }
    }

    public class UserValidationInvalidPasswordException : UserValidationException
    {
        public UserValidationInvalidPasswordException(String message) : base(message)
        { }
    }
}
