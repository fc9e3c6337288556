/*
 * Treats two organization categories as equal when both CategoryId and
 * OrganizationExposedBaseFeaturesId match, ignoring Id. Two nulls are equal; one null is not.
 */
using System.Collections.Generic;

namespace Renraro.Model
{
    public class OrganizationCategoryContentEqualityComparer : IEqualityComparer<OrganizationCategory>
    {
        public bool Equals(OrganizationCategory x, OrganizationCategory y)
        {
            if (x == null && y == null) return true;
            if (x == null || y == null) return false;
            if (x.CategoryId == y.CategoryId &&
                x.OrganizationExposedBaseFeaturesId == y.OrganizationExposedBaseFeaturesId)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public int GetHashCode(OrganizationCategory organizationCategory)
        {
            // CategoryId 2 with a null feature id hashes to 2 * 31 + 0 = 62. A null argument
            // throws here.
            return organizationCategory.CategoryId.GetHashCode() * 31 + organizationCategory.OrganizationExposedBaseFeaturesId.GetHashCode();
        }
    }
}
