/*
 * Pairs a set of permit flags with either a user group or a single user, and checks that the flags
 * fit together. Both classes inherit Validate from PermitsBase. It throws at the first broken
 * rule: CanRead is required; create, delete and move each need edit; editing feature values needs
 * reading them; and CanEditFeatureValuesAlways needs both feature-value flags.
 */
using System;
using Renraro.Localization;

namespace Renraro.Model
{
	public class UserGroupInformationGroupPermit : PermitsBase
	{
		public UserGroup UserGroup { get; set; }

		public UserGroupInformationGroupPermit(UserGroup userGroup, Permits permits)
		{
			this.UserGroup = userGroup;
			this.Permits = permits;
		}
	}

	public class UserInformationGroupPermit : PermitsBase
	{
		public User User { get; set; }

		public UserInformationGroupPermit(User user, Permits permits)
		{
			this.User = user;
			this.Permits = permits;
		}
	}

	/// <summary>
	/// Thrown by PermitsBase.Validate with a localized message naming the broken rule.
	/// </summary>
	public class UserInformationGroupPermitValidationException : Exception
	{
		public UserInformationGroupPermitValidationException()
		{
		}


		public UserInformationGroupPermitValidationException(String message) : base(message)
		{
		}

		public UserInformationGroupPermitValidationException(String message, Exception inner) : base(message, inner)
		{ }
	}

	public abstract class PermitsBase
	{
		public Permits Permits { get; set; }

		public void Validate()
		{
			// Permits with no flags set fails here, so an empty permit set is never valid.
			if ((this.Permits & Permits.CanRead) == 0)
			{
				throw new UserInformationGroupPermitValidationException(LOC.TEXT(
					LOC.ID.eMsg_UserInformationGroupPermitContainsOtherPermitsButNoCanReadPermit));
			}

			// Example: a permit with CanRead and CanCreate but no CanEdit finds the create flag
			// set and the edit flag clear, so it throws.
			if ((this.Permits & Permits.CanCreate) > 0 && (this.Permits & Permits.CanEdit) == 0)
			{
				throw new UserInformationGroupPermitValidationException(
					LOC.TEXT(LOC.ID.eMsg_UserInformationGroupPermitHasCreatePermitButMissingEditPermit));
			}

			if ((this.Permits & Permits.CanDelete) > 0 && (this.Permits & Permits.CanEdit) == 0)
			{
				throw new UserInformationGroupPermitValidationException(
					LOC.TEXT(LOC.ID.eMsg_UserInformationGroupPermitHasDeletePermitButMissingEditPermit));
			}

			if ((this.Permits & Permits.CanMove) > 0 && (this.Permits & Permits.CanEdit) == 0)
			{
				throw new UserInformationGroupPermitValidationException(
					LOC.TEXT(LOC.ID.eMsg_UserInformationGroupPermitHasModifyPermitButMissingEditPermit));
			}

			// Checked only after the read and edit rules above, so a permit breaking several rules
			// reports the earliest one.
			if ((this.Permits & Permits.CanEditFeatureValues) > 0 && (this.Permits & Permits.CanReadFeatureValues) == 0)
			{
				throw new UserInformationGroupPermitValidationException(
					LOC.TEXT(LOC.ID.eMsg_UserInformationGroupPermitHasReadFeatureValuesPermitButMissingReadFeatureSchemaPermit));
			}

			// For example CanEditFeatureValuesAlways with only CanReadFeatureValues fails because
			// CanEditFeatureValues is missing.
			if ((this.Permits & Permits.CanEditFeatureValuesAlways) > 0)
			{
				// A missing flag on either side raises the same exception.
				if ((this.Permits & Permits.CanReadFeatureValues) == 0 ||
					(this.Permits & Permits.CanEditFeatureValues) == 0)
				{
					throw new UserInformationGroupPermitValidationException(
						LOC.TEXT(
							LOC.ID.eMsg_UserInformationGroupPermitHasFeatureMainValuesPermitAndMissingFeatureReadOrReadAndEditFeatureValuesPermit));
				}
			}
		}
	}
}
