/*
 * Treats two organization languages as equal when their Language strings match ignoring case,
 * whatever their ids. Two nulls are equal; one null is not.
 */
using System.Collections.Generic;
using System.Collections;

namespace Renraro.Model
{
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
                return string.Equals(x.Language, y.Language, System.StringComparison.OrdinalIgnoreCase);
            }
        }

        public int GetHashCode(OrganizationLanguage organizationLanguage)
        {
            // Uses the same case-insensitive comparison as Equals, so equal languages hash alike.
            // A null Language hashes to 0, and a null argument throws.
            return organizationLanguage.Language == null ? 0 : System.StringComparer.OrdinalIgnoreCase.GetHashCode(organizationLanguage.Language) * 31;
        }
    }
}
