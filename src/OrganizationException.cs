/*
 * Exceptions for organization and organization user checks. Apart from
 * OrganizationValidationException, they pass no message to Exception and so carry the framework's
 * default text. The details sit in readonly public fields, such as the rejected value or the id
 * and name of the record it clashes with, for the catching code to read.
 */
using System;

namespace Renraro.Model
{
    public class OrganizationAbbreviationNotValidException : Exception
    {
        /// <summary>
        /// The abbreviation that failed the check, stored as given.
        /// </summary>
        public readonly string OffendingAbbreviation;

        public OrganizationAbbreviationNotValidException(string offendingAbbreviation)
        {
            OffendingAbbreviation = offendingAbbreviation;
        }
    }

    public class OrganizationAbbreviationNotUniqueException : Exception
    {
        public readonly string NonUniqueAbbreviation;
        /// <summary>
        /// Id and name of the organization that already holds the abbreviation, so the error can
        /// point at it.
        /// </summary>
        public readonly int IdOfOtherOganization;
        public readonly string NameOfOtherOrganization;

        public OrganizationAbbreviationNotUniqueException(string nonUniqueAbbreviation, int idOfOtherOganization, string nameOfOtherOrganization)
        {
            NonUniqueAbbreviation = nonUniqueAbbreviation;
            IdOfOtherOganization = idOfOtherOganization;
            NameOfOtherOrganization = nameOfOtherOrganization;
        }
    }

    /// <summary>
    /// Carries no data; the type alone says the name was missing.
    /// </summary>
    public class OrganizationNameIsEmptyException : Exception
    {
        public OrganizationNameIsEmptyException()
        {}
    }

    public class OrganizationSupplierIdentifierMustBeFilledOutForASupplierException : Exception
    {
        public OrganizationSupplierIdentifierMustBeFilledOutForASupplierException()
        {}
    }

    public class OrganizationSupplierIdentifierNotUniqueException : Exception
    {
        /// <summary>
        /// The clashing identifier is an int here, unlike the string values of the abbreviation and
        /// user id exceptions.
        /// </summary>
        public readonly int NonUniqueSupplierIdentifierItemId;
        public readonly int IdOfOtherOganization;
        public readonly string NameOfOtherOrganization;

        public OrganizationSupplierIdentifierNotUniqueException(int nonUniqueSupplierIdentifierItemId, int idOfOtherOganization, string nameOfOtherOrganization)
        {
            NonUniqueSupplierIdentifierItemId = nonUniqueSupplierIdentifierItemId;
            IdOfOtherOganization = idOfOtherOganization;
            NameOfOtherOrganization = nameOfOtherOrganization;
        }
    }

    public class OrganizationAtLeastOneLanguageMustBePickedForASupplier : Exception
    {
        public OrganizationAtLeastOneLanguageMustBePickedForASupplier()
        {}
    }

    public class OrganizationMaxNumberOfActiveSuppliersExceeded : Exception
    {

        /// <summary>
        /// The limit from the license, not the current count of active suppliers.
        /// </summary>
        public readonly int LicenseMaxNoOfSuppliers;
        public OrganizationMaxNumberOfActiveSuppliersExceeded(int licenseMaxNoOfSuppliers)
        {
            LicenseMaxNoOfSuppliers = licenseMaxNoOfSuppliers;
        }
    }

    public class OrganizationUserIdNotValidException : Exception
    {
        /// <summary>
        /// The user id that failed the check, as given.
        /// </summary>
        public readonly string OffendingUserId;

        public OrganizationUserIdNotValidException(string offendingUserId)
        {
            OffendingUserId = offendingUserId;
        }
    }

    public class OrganizationUserIdNotUniqueException : Exception
    {
        public readonly string NonUniqueUserId;
        /// <summary>
        /// Id and display name of the other user that already has this user id.
        /// </summary>
        public readonly int IdOfOtherOrganizationUser;
        public readonly string NameOfOtherOrganizationUserWithSameUserId;

        public OrganizationUserIdNotUniqueException(string nonUniqueUserId, int idOfOtherOrganizationUser, string nameOfOtherOrganizationUserWithSameUserId)
        {
            NonUniqueUserId = nonUniqueUserId;
            IdOfOtherOrganizationUser = idOfOtherOrganizationUser;
            NameOfOtherOrganizationUserWithSameUserId = nameOfOtherOrganizationUserWithSameUserId;
        }
    }

    public class OrganizationUserNameIsEmptyException : Exception
    {
        public OrganizationUserNameIsEmptyException()
        {}
    }

    public class OrganizationUserMustBelongToAnOrganizationException : Exception
    {
        public OrganizationUserMustBelongToAnOrganizationException()
        {}
    }

    public class OrganizationUserMustHaveALanguageSelected : Exception
    {
        /// <summary>
        /// A string naming which language setting is missing.
        /// </summary>
        public readonly string LanguageType;

        public OrganizationUserMustHaveALanguageSelected(string languageType)
        {
            LanguageType = languageType;
        }
    }

// higher-order (higher level than just a single exception)
	public class OrganizationValidationException : Exception
	{
		/// <summary>
		/// The only exception here that carries a caller-supplied message.
		/// </summary>
		public OrganizationValidationException(string message) : base(message)
		{ }
	}

    public class OrganizationDoesNotExistException : Exception
    {
        /// <summary>
        /// The id that was looked up and not found.
        /// </summary>
        public readonly int OrganizationId;

        public OrganizationDoesNotExistException(int organizationId)
        {
            OrganizationId = organizationId;
        }
    }
}
