/*
 * Extends the base user with password, company, group, role, language and client-settings data,
 * and answers the IUserInfo questions about it. Client settings stay a raw string until first
 * read. They are then parsed once into a ClientSettings object, which later reads and
 * GetClientSettingsAsString share. Admin and super-user status come from the groups and are cached
 * on first read, and CanEditNonLocalizableFeatures and IsEditor build on them. Validate checks the
 * language and service-account rules before the base checks.
 */
using Renraro.Localization;
using Renraro.Lib.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Renraro.Model
{
	public class UserExtended : User, IUserInfo
	{
		public string Description { get; set; }
		public string Password { get; set; }
		public string WindowsDomainUser { get; set; }
		private string _defaultCompany;

		public string DefaultCompany
		{
			get
			{
				// A value set through OverrideDefaultCompany wins until it is set back to null;
				// this setter changes only the stored value underneath.
				return _overrideDefaultCompany ?? _defaultCompany;
			}
			set
			{
				_defaultCompany = value;
			}
		}

		public Guid DefaultInfoGroup { get; set; }
		private string _clientSettingsString;
		private ClientSettings _clientSettings;

		public ClientSettings ClientSettings
		{
			get
			{
				if (_clientSettings == null)
				{
					// Parsing happens on first access. A malformed string makes XDocument.Parse
					// throw XmlException, and because the field stays null, every later access
					// tries again.
					_clientSettings = string.IsNullOrEmpty(_clientSettingsString)
						? new ClientSettings(null)
						: new ClientSettings(XDocument.Parse(_clientSettingsString));
				}
				return _clientSettings;
			}
		}

		public List<UserGroup> UserGroups { get; set; }
		public UserRoles Roles { get; set; }
		public List<UserLanguage> UserLanguages { get; set; }
		private bool canEditNonLocalizableFeatures;

		public bool CanEditNonLocalizableFeatures
		{
			get
			{
				// Admins and super users get true whatever the stored flag says, so setting false
				// does not take the right away from them.
				return canEditNonLocalizableFeatures || IsAdminOrSuper;
			}
			set
			{
				canEditNonLocalizableFeatures = value;
			}
		}


		public UserExtended()
		{
			// Roles is not set here and stays null, unlike the lists, which start empty.
			this.UserGroups = new List<UserGroup>();
			this.UserLanguages = new List<UserLanguage>();
			this.Password = "";
			this.Email = "";
			this.IsActive = true;
			this.AccessType = UserAccessType.ClientUser;
			this.DefaultCompany = "";
		}

		public UserExtended(string id, string name, string description, string password, string email,
			string windowsDomainUser, bool isActive,
			string defaultCompany, Guid defaultInfoGroup, string clientSettingsString, bool fromAD, bool _canEditNonLocalizableFeatures, bool isEditor,
			List<UserGroup> userGroups, UserRoles userRoles, List<UserLanguage> userLanguages,
			UserAccessType accessType, DateTimeOffset? lastLogon,
			UserInterfaceLanguage interfaceLanguage, string dataLanguage) :
			base(id, name, email, isActive, fromAD, isEditor, accessType, lastLogon, interfaceLanguage, dataLanguage)
		{
			this.Description = description;
			this.Password = password;
			// Null domain user and company become ""; description, password, groups, roles and
			// languages are stored as given and may be null.
			this.WindowsDomainUser = windowsDomainUser ?? "";
			this.DefaultCompany = defaultCompany ?? "";
			this.DefaultInfoGroup = defaultInfoGroup;
			_clientSettingsString = clientSettingsString;
			this.canEditNonLocalizableFeatures = _canEditNonLocalizableFeatures;
			this.UserGroups = userGroups;
			this.Roles = userRoles;
			this.UserLanguages = userLanguages;
		}

		public bool IsRenraroUser
		{
			get { return true; }
		}

		public bool IsOrganizationUser
		{
			get { return false; }
		}

		public IUserInfo UserInfo
		{
			get { return this; }
		}

		public IOrganizationUserInfo OrganizationUserInfo
		{
			// Throws on every read; IsOrganizationUser returns false to tell callers this user has
			// no organization data.
			get { throw new Exception("Can't access OrganizationUserInfo on a Renraro User"); }
		}

		public string UserId
		{
			get { return Id; }
		}

		public List<string> Languages
		{
			// Builds a new list of language codes in UserLanguages order on each read, and throws
			// when UserLanguages is null.
			get { return UserLanguages.Select(ul => ul.Language.Language).ToList(); }
		}

		public string GetClientSettingsAsString()
		{
			// Once ClientSettings has been read, the parsed object is serialized again; otherwise
			// the raw string, possibly null, is returned unchanged.
			if (_clientSettings != null)
			{
				return _clientSettings.AsXDocument().ToString();
			}

			return _clientSettingsString;
		}

		private string _overrideDefaultCompany;

		public string OverrideDefaultCompany
		{
			set { _overrideDefaultCompany = value; }
		}

		public string LanguageAlternative
		{
			// Gives the second language if there is one, else the first. Example: ["EN","DE"]
			// gives "DE" and ["EN"] gives "EN"; an empty list makes First throw
			// InvalidOperationException.
			get { return Languages.Skip(1).FirstOrDefault() ?? Languages.First(); }
		}

		public bool CanEditLanguage(string language)
		{
			// The comparison ignores case because both sides are upper-cased; a null language
			// argument throws NullReferenceException.
			return UserLanguages.Any(ul =>
				ul.Language.Language.ToUpper() == language.ToUpper() &&
				ul.CanEdit);
		}

		public override void Validate()
		{
			if (UserLanguages == null || !UserLanguages.Any())
			{
				throw new UserValidationUserLanguagesException(LOC.TEXT(LOC.ID.eMsg_UserMustHaveAtLeastOneLanguage,
					Id));
			}

			// Compares ignoring case. A null DataLanguage matches no entry and throws here, before
			// the base check for a missing data language is reached.
			if (!UserLanguages.Any(l => l.Language.Language.Equals(this.DataLanguage, StringComparison.InvariantCultureIgnoreCase)))
			{
				throw new UserValidationDataLanguageException(LOC.TEXT(LOC.ID.eMsg_UserDataLanguageIsNotOnHisUserLanguages));
			}

			// A null Id passes here, so base.Validate reports it as missing.
			if (string.Equals(this.Id, UserID.ServiceAccountUserName, StringComparison.InvariantCultureIgnoreCase) && this.AccessType != UserAccessType.ServiceUser)
			{
				throw new UserValidationServiceAccountException(LOC.TEXT(LOC.ID.eMsg_UserAccessTypeOfServiceAccountMustBeServiceUser));
			}

			// The base ID and language checks run only after the checks above pass.
			base.Validate();
		}

		/// <summary>
		/// Reduces to CanEditNonLocalizableFeatures or any editable language. It hides the base
		/// IsEditor, so code holding a User reference reads the stored flag, not this computed
		/// value.
		/// </summary>
		public bool IsEditor => !this.CanEditNonLocalizableFeatures && this.UserLanguages?.Any(ul => ul.CanEdit) == true
								|| this.CanEditNonLocalizableFeatures;

		// due to speed - cache the results instead of doing .Any:
		public bool IsAdmin
		{
			get
			{
				// Once computed, the value does not follow later changes to UserGroups; a null
				// UserGroups throws on first read.
				if (!this._isAdmin.HasValue)
				{
					this._isAdmin = UserGroups.Any(ug => UserID.IsGroupIdAdminsGroup(ug.Id));
				}

				return this._isAdmin.Value;
			}
		}

		// due to speed - cache the results instead of doing .Any:
		public bool IsSuper
		{
			get
			{
				// Cached the same way as IsAdmin, with the same lack of refresh after group
				// changes.
				if (!this._isSuper.HasValue)
				{
					this._isSuper = UserGroups.Any(ug => UserID.IsGroupIdSuperUsersGroup(ug.Id));
				}

				return this._isSuper.Value;
			}
		}

		/// <summary>
		/// Reading this can fill both caches, since IsSuper runs only when IsAdmin is false.
		/// </summary>
		public bool IsAdminOrSuper => this.IsAdmin || this.IsSuper;

        public bool IsMainLanguagesChangedForSameUser(ICommonUserInfo compareUser)
        {
            if (compareUser == null)
            {
                throw new ArgumentNullException(nameof(compareUser));
            }

            // Different users give false even when their languages differ.
            if (this.Id != compareUser.UserId)
            {
                return false;
            }

            if (this.DataLanguage != compareUser.DataLanguage)
            {
                return true;
            }

            // A null InterfaceLanguage on either side throws NullReferenceException here.
            if (this.InterfaceLanguage.Culture != compareUser.InterfaceLanguage.Culture)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Null means not yet computed; the first read fills the value.
        /// </summary>
        private bool? _isAdmin;
		private bool? _isSuper;
	}
}
