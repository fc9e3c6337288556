/*
 * Compares organization users on identity, login ids, password, contact data, roles, status,
 * activation token and organization id. It leaves out OrganizationName and both languages.
 */
using System;
using System.Collections.Generic;

using Renraro.Utils;

namespace Renraro.Model
{
    public class OrganizationUserEqualityComparer : EqualityComparer<OrganizationUser>
    {
        public override bool Equals(OrganizationUser x, OrganizationUser y)
        {
            // Neither argument is checked for null. object.Equals treats two null passwords as
            // equal; otherwise it calls HashedPassword.Equals, which matches salt and key.
            if (x.Id == y.Id &&
                x.IsActive == y.IsActive &&
                x.OrgUserId == y.OrgUserId &&
                object.Equals(x.HashedPassword, y.HashedPassword) &&
                x.Name == y.Name &&
                x.Email == y.Email &&
                x.UserId == y.UserId &&
                x.Roles == y.Roles &&
                x.Status == y.Status &&
                x.ActivationGuid == y.ActivationGuid &&
                x.ActivationGuidExpiry == y.ActivationGuidExpiry &&
                x.OrganizationId == y.OrganizationId)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override int GetHashCode(OrganizationUser o)
        {
            // Hashes the password through its joined salt-and-key string, so equal passwords hash
            // alike. Status is left out, which still agrees with Equals because equal users share
            // every hashed value.
            return HashUtil.GetHashCodeForIEnumerable(
                new List<object>
                    {o.Id,
                        o.IsActive,
                        o.OrgUserId,
                        o.HashedPassword?.AsSeparatedString(),
                        o.Name,
                        o.Email,
                        o.UserId,
                        o.Roles,
                        o.ActivationGuid,
                        o.ActivationGuidExpiry,
                        o.OrganizationId});
        }
    }
}
