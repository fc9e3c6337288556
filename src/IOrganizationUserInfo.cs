/*
 * Obsolete user-info contract that adds an organization id and the organization object itself to
 * the common user info.
 */
using System;

namespace Renraro.Model
{
    [Obsolete("Do not use this interface, use Renraro.Integration.Contracts.OrganizationUserInfo instead (GA 5.7)")]
    public interface IOrganizationUserInfo : ICommonUserInfo
    {
        int? Id { get; }
        IOrganization OrganizationExtended { get; }
        int? OrganizationId { get; }
    }
}
