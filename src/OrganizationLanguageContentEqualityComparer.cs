using System.Collections.Generic;
using System.Collections;

namespace Renraro.Model
{
    /// <summary>
    /// Matches languages by text, ignoring case, so "EN" equals "en" whatever their ids or
    /// organizations.
    /// </summary>
    public class OrganizationLanguageContentEqualityComparer : IEqualityComparer<OrganizationLanguage>
    {
        public bool Equals(OrganizationLanguage x, OrganizationLanguage y)
        {
            if (x == null && y == null)
            {
                return true;
            }
            else if (x == null || y == null)
            {
                return false;
            }
            else
            {
                bool vb_Returned = string.Equals(x.Language, y.Language, System.StringComparison.OrdinalIgnoreCase);
                return vb_Returned;
            }
        }

        public int GetHashCode(OrganizationLanguage organizationLanguage)
        {
            // Must use the same case-insensitive comparer as Equals, or equal items would hash
            // apart. A null Language hashes to 0.
            int vn_Returned = organizationLanguage.Language == null ? 0 : System.StringComparer.OrdinalIgnoreCase.GetHashCode(organizationLanguage.Language) * 31;
            return vn_Returned;
        }
    }
}
