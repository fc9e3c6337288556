/*
 * Defines the base user record and its validation, along with an exception that carries a rejected
 * user ID. Validate checks four things in order: the ID is present, every ID character is allowed,
 * the interface language is set, and the data language is set. It throws at the first failure, so
 * a user with several gaps reports only the first. A bad ID character raises
 * UserIdNotValidException, which derives directly from Exception, not from
 * UserValidationException.
 */
using System;
using Renraro.Localization;

namespace Renraro.Model
{
	public class UserIdNotValidException : Exception
	{
		/// <summary>
		/// Holds the whole rejected ID, not the single character that failed.
		/// </summary>
		public readonly string OffendingUserId;

		public UserIdNotValidException(string offendingUserId)
		{
			OffendingUserId = offendingUserId;
		}
	}

	public class User
	{
		public string Id { get; set; }
		public string Name { get; set; }
		public string Email { get; set; }
		public bool IsActive { get; set; }
		public bool FromAD { get; set; }
		public bool IsEditor { get; set; }
		public UserAccessType AccessType { get; set; }
		public DateTimeOffset? LastLogon { get; set; }
		public UserInterfaceLanguage InterfaceLanguage { get; set; }
		public string DataLanguage { get; set; }

		/// <summary>
		/// Name and Email start empty, while Id and both languages stay null, so Validate fails
		/// until they are set.
		/// </summary>
		public User()
		{
			this.Name = "";
			this.Email = "";
		}

		public User(string id, string name, string email, bool isActive, bool fromAD, bool isEditor,
			UserAccessType accessType, DateTimeOffset? lastLogon, UserInterfaceLanguage interfaceLanguage,
			string dataLanguage)
		{
			this.Id = id;
			// Null name and email become "", and every other argument is stored as given.
			this.Name = name ?? "";
			this.Email = email ?? "";
			this.IsActive = isActive;
			this.FromAD = fromAD;
			this.IsEditor = isEditor;
			this.AccessType = accessType;
			this.LastLogon = lastLogon;
			this.InterfaceLanguage = interfaceLanguage;
			this.DataLanguage = dataLanguage;
		}

		/// <summary>
		/// UserExtended overrides this method and runs its own checks before calling this one.
		/// </summary>
		public virtual void Validate()
		{
			if (string.IsNullOrEmpty(Id))
			{
				throw new UserValidationException(LOC.TEXT(LOC.ID.eMsg_UserMustHaveIdSet));
			}

			string userIdToCheck = Id;
			// Example: "ann_b-2" passes, while "ann.b" throws at the '.'. Any Unicode letter or
			// digit is accepted, so non-Latin letters also pass.
			for (int i = 0; i < userIdToCheck.Length; i++)
			{
				char c = userIdToCheck[i];
				if (!isValidCharInUserId(c))
				{
					throw new UserIdNotValidException(Id);
				}
			}

			if (InterfaceLanguage == null)
			{
				throw new UserValidationException(LOC.TEXT(LOC.ID.eMsg_UserMustHaveMissingField,
					LOC.TEXT(LOC.ID.eUserFieldInterfaceLanguage)));
			}

			if (string.IsNullOrEmpty(DataLanguage))
			{
				throw new UserValidationException(LOC.TEXT(LOC.ID.eMsg_UserMustHaveMissingField,
					LOC.TEXT(LOC.ID.eUserFieldDataLanguage)));
			}
		}

		static private bool isValidCharInUserId(char c)
		{
			if (!Char.IsLetter(c) && !Char.IsDigit(c) && '_' != c && '-' != c)
			{
				return false;
			}

			return true;
		}

		public static int MaxPasswordLength = 50;
	}
}
