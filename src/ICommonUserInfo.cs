using System.Collections.Generic;

namespace Renraro.Model
{
    /// <summary>
    /// Exactly one of IsRenraroUser and IsOrganizationUser is expected to select the matching info
    /// object.
    /// </summary>
    public interface ICommonUserInfo
    {
        #region Properties

        /// <summary>
        /// Email is unique
        /// </summary>
        string UserId { get; }

        string Name { get; }

        /// <summary>
        /// Email is unique
        /// </summary>
        string Email { get; }

        /// <summary>
        /// List of all languages that user is member of
        /// </summary>
        List<string> Languages { get; }

        /// <summary>
        /// DataLanguage have to be part of the users Languages
        /// </summary>
        string DataLanguage { get; set; }

        /// <summary>
        /// The interface language is separate from DataLanguage.
        /// </summary>
        UserInterfaceLanguage InterfaceLanguage { get; }

        /// <summary>
        /// True if it's a Renraro user
        /// </summary>
        bool IsRenraroUser { get; }

        /// <summary>
        /// True if it's an organization (supplier) user
        /// </summary>
        bool IsOrganizationUser { get; }

        /// <summary>
        /// The companion of OrganizationUserInfo; which of the two is used depends on the user
        /// kind.
        /// </summary>
        IUserInfo UserInfo { get; }

        IOrganizationUserInfo OrganizationUserInfo { get; }

        #endregion
    }
}
