/*
 * Obsolete contract for an organization's id, active flag, abbreviation, name, logo image and
 * optional supplier identifier item, all read-only. Only its language list and exposed base
 * features can be replaced through setters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Renraro.Model
{
    [Obsolete("Do not use this interface, use Renraro.Integration.Organisations.Organization instead (GA 5.7)")]
    public interface IOrganization
    {
        int? Id { get; }
        bool IsActive { get; }
        string Abbreviation { get; }
        string Name { get; }
        Image Logo { get; }
        int? SupplierIdentifierItemId { get; }

        IEnumerable<OrganizationLanguage> OrganizationLanguages { get; set; }
        IEnumerable<OrganizationExposedBaseFeature> ExposedBaseFeatures { get; set; }
    }
}
