/*
 * Treats two organization categories as equal when their CategoryId matches, whatever their Id and
 * feature id. Two nulls are equal; one null is not.
 */
using System.Collections.Generic;

namespace Renraro.Model
{
    public class OrganizationCategoryCategoryIdEqualityComparer : IEqualityComparer<OrganizationCategory>
    {
        public bool Equals(OrganizationCategory x, OrganizationCategory y)
        {
            if (x == null && y == null) return true;
            if (x == null || y == null) return false;
            return x.CategoryId == y.CategoryId;
        }

        public int GetHashCode(OrganizationCategory organizationCategory)
        {
            return organizationCategory.CategoryId.GetHashCode();
        }
    }
}
