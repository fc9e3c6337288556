/*
 * Compares two organizations on their scalar values, ignoring languages and exposed base features.
 */
using System.Collections.Generic;
using Renraro.Utils;

namespace Renraro.Model
{
    public class OrganizationEqualityComparer : EqualityComparer<Organization>
    {
        public override bool Equals(Organization x, Organization y)
        {
            // Both arguments are read without a null check. Logos are compared with
            // ImageUtil.AreImagesEqual, not by reference.
            if (x.Id == y.Id &&
                x.IsActive == y.IsActive &&
                x.Abbreviation == y.Abbreviation &&
                x.Name == y.Name &&
                ImageUtil.AreImagesEqual(x.Logo, y.Logo) &&
                x.SupplierIdentifierItemId == y.SupplierIdentifierItemId
               )
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override int GetHashCode(Organization o)
        {
            // The logo is left out of the hash. The hash still agrees with Equals, because
            // organizations that are equal match on every hashed value.
            return HashUtil.GetHashCodeForIEnumerable(new List<object>() { o.Id,
                                                                           o.IsActive,
                                                                           o.Abbreviation,
                                                                           o.Name,
                                                                           o.SupplierIdentifierItemId });
        }
    }
}
