/*
 * Carries one organization's settings for an exposed base feature: whether suppliers have access,
 * an optional supplier filter id and supplier options.
 */
using System;
using System.Collections.Generic;

namespace Renraro.Model
{
    public class OrganizationExposedBaseFeature
    {
        /// <summary>
        /// Leaves every nullable value null, SupplierHasAccess false and OrganizationCategories
        /// null.
        /// </summary>
        public OrganizationExposedBaseFeature() { }

        public OrganizationExposedBaseFeature(int? id,
                                              int? organizationId,
                                              int exposedBaseFeatureId,
                                              bool supplierHasAccess,
                                              Guid? supplierFilterId,
                                              SupplierOptions supplierOptions)
        {
            Id = id;
            OrganizationId = organizationId;
            ExposedBaseFeatureId = exposedBaseFeatureId;
            SupplierHasAccess = supplierHasAccess;
            SupplierFilterId = supplierFilterId;
            SupplierOptions = supplierOptions;
        }


        public int? Id { get; set; }
        public int? OrganizationId { get; set; }
        /// <summary>
        /// Nullable here although the constructor takes a plain int, so only the parameterless
        /// constructor or a later assignment leaves it null.
        /// </summary>
        public int? ExposedBaseFeatureId { get; set; }
        public bool SupplierHasAccess { get; set; }
        public Guid? SupplierFilterId { get; set; }
        public SupplierOptions SupplierOptions { get; set; }

        /// <summary>
        /// Neither constructor sets this, so it is null until assigned.
        /// </summary>
        public IEnumerable<OrganizationCategory> OrganizationCategories { get; set; }
    }
}
