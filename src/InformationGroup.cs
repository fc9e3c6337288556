/*
 * Models a group with a type, two optional orders, per-language captions and optional user and
 * user-group permits. The captions dictionary is always keyed case-insensitively, so "en" and "EN"
 * name the same language. Validate checks id, type, captions and permits in that order and throws
 * InformationGroupValidationException with a localized message at the first failure. User and
 * user-group permits are accepted only on groups of type Main.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Renraro.Localization;

namespace Renraro.Model
{
    public class InformationGroup
    {
        public Guid Id { get; set; }
        public InformationGroupType GroupType { get; set; }
        public int? GroupOrder { get; set; }
        public int? Order { get; set; }

        /// <summary>
        /// Has no setter. Callers fill it through the indexer or Add, or the full constructor
        /// replaces it with its own copy.
        /// </summary>
        public Dictionary<string, string> LanguageCaptions { get; }

        public List<UserInformationGroupPermit> UserInformationGroupPermits { get; set; }
        public List<UserGroupInformationGroupPermit> UserGroupInformationGroupPermits { get; set; }

        public InformationGroup()
        {
            LanguageCaptions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The non-nullable orders passed here are stored into the nullable properties; the permit
        /// lists stay null.
        /// </summary>
        public InformationGroup(Guid id, InformationGroupType groupType, int groupOrder, int order) : this()
        {
            Id = id;
            GroupType = groupType;
            GroupOrder = groupOrder;
            Order = order;
        }

        public InformationGroup(
            Guid id,
            InformationGroupType groupType,
            int? groupOrder,
            int? order,
            Dictionary<string, string> languageCaptions,
            List<UserInformationGroupPermit> userInformationGroupPermits,
            List<UserGroupInformationGroupPermit> userGroupInformationGroupPermits) : this()
        {
            Id = id;
            GroupType = groupType;
            GroupOrder = groupOrder;
            Order = order;
            // Copying through the case-insensitive comparer throws ArgumentException if the input
            // has keys that differ only in case, such as "en" and "EN". A null input throws
            // ArgumentNullException.
            LanguageCaptions = new Dictionary<string, string>(languageCaptions, StringComparer.OrdinalIgnoreCase);
            UserInformationGroupPermits = userInformationGroupPermits;
            UserGroupInformationGroupPermits = userGroupInformationGroupPermits;
        }

        /// <summary>
        /// Passing false skips only the Guid.Empty check; every other check still runs.
        /// </summary>
        public void Validate(bool validateId = true)
        {
            if (validateId)
            {
                if (Id == Guid.Empty)
                {
                    throw new InformationGroupValidationException(LOC.TEXT(LOC.ID.INFORMATION_GROUP__INVALID_ID));
                }
            }

            if (!Enum.IsDefined(typeof(InformationGroupType), GroupType))
            {
                throw new InformationGroupValidationException(LOC.TEXT(LOC.ID.INFORMATION_GROUP__INVALID_GROUP_TYPE_X, GroupType));
            }

            if (LanguageCaptions.Count == 0)
            {
                throw new InformationGroupValidationException(LOC.TEXT(LOC.ID.INFORMATION_GROUP__MUST_CONTAIN_LANGUAGE_CAPTIONS));
            }

            // Dictionary keys can never be null, so this in effect rejects an empty-string
            // language.
            if (LanguageCaptions.Keys.ToList().Exists(key => string.IsNullOrEmpty(key)))
            {
                throw new InformationGroupValidationException(LOC.TEXT(LOC.ID.INFORMATION_GROUP__LANGUAGE_CAPTION_DICTIONARY_CANNOT_CONTAIN_NULL_OR_EMPTY_LANGUAGE));
            }

            // A null permit list counts as no permits; a permit with no user or user group fails
            // like one with an empty id.
            if (UserInformationGroupPermits != null)
            {
                if (UserInformationGroupPermits.Exists(usp => string.IsNullOrEmpty(usp.User?.Id)))
                {
                    throw new InformationGroupValidationException(LOC.TEXT(LOC.ID.INFORMATION_GROUP__USER_PERMITS_CANNOT_CONTAIN_NULL_OR_EMPTY_USER));
                }
            }

            if (UserGroupInformationGroupPermits != null)
            {
                if (UserGroupInformationGroupPermits.Exists(usp => string.IsNullOrEmpty(usp.UserGroup?.Id)))
                {
                    throw new InformationGroupValidationException(LOC.TEXT(LOC.ID.INFORMATION_GROUP__USER_GROUP_PERMITS_CANNOT_CONTAIN_NULL_OR_EMPTY_USER_GROUP));
                }
            }

            // No permits are allowed for non-standard groups
            if (UserInformationGroupPermits != null && UserInformationGroupPermits.Count > 0 && GroupType != InformationGroupType.Main)
            {
                throw new InformationGroupValidationException(LOC.TEXT(LOC.ID.INFORMATION_GROUP__ONLY_A_STANDARD_GROUP_CAN_BE_PERMISSIONS_BASED));
            }

            // No permits are allowed for non-standard groups
            if (UserGroupInformationGroupPermits != null && UserGroupInformationGroupPermits.Count > 0 && GroupType != InformationGroupType.Main)
            {
                throw new InformationGroupValidationException(LOC.TEXT(LOC.ID.INFORMATION_GROUP__ONLY_A_STANDARD_GROUP_CAN_BE_USER_GROUP_PERMISSIONS_BASED));
            }
        }
    }

    public class InformationGroupValidationException : Exception
    {
        public InformationGroupValidationException() { }
        public InformationGroupValidationException(string message) : base(message) { }
        public InformationGroupValidationException(string message, Exception inner) : base(message, inner) { }
    }
}
