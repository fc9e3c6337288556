/*
 * Obsolete user-info contract extending the common user info with default company, languages,
 * client settings and role flags. OverrideDefaultCompany has only a setter, separate from the
 * DefaultCompany getter. Editing rights per language are checked through CanEditLanguage.
 */
using System.Collections.Generic;
using System;


namespace Renraro.Model
{
    [Obsolete("Do not use this interface, use Renraro.Integration.Contracts.UserInfo instead (GA 5.7)")]
    public interface IUserInfo : ICommonUserInfo
    {
        string DefaultCompany { get; }
        string OverrideDefaultCompany { set; }
        List<UserLanguage> UserLanguages { get; }
        string LanguageAlternative { get; }

        bool CanEditNonLocalizableFeatures { get; }
        bool CanEditLanguage(string language);
        ClientSettings ClientSettings { get; }
        Guid DefaultInfoGroup { get; set; }
        bool FromAD { get; }

        bool IsEditor { get; }

        bool IsAdmin { get; }
        bool IsSuper { get; }
        bool IsAdminOrSuper { get; }
    }
}
