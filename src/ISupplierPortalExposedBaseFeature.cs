/*
 * Obsolete contract for a base feature exposed to the supplier portal. It links optional key,
 * category, filter and views features, a search id and localized display names. Validate receives
 * the available features and the entries already exposed, plus a validateId flag that defaults to
 * true.
 */
using System;
using System.Collections.Generic;

namespace Renraro.Model
{
    [Obsolete("Do not use this interface, use Renraro.Integration.Contracts.SupplierPortalExposedBaseFeature instead (GA 5.7)")]
    public interface ISupplierPortalExposedBaseFeature
    {
        int? BaseFeatureId { get; set; }
        int? CategoryFeatureId { get; set; }
        List<SupplierPortalExposedBaseFeature_txt> DisplayNames { get; set; }
        int? FilterFeatureId { get; set; }
        int? Id { get; }
        int? KeyFeatureId { get; set; }
        Guid? SearchId { get; set; }
        int? ViewsFeatureId { get; set; }

        void Validate(IEnumerable<IFeatureBase> featureIds, IEnumerable<ISupplierPortalExposedBaseFeature> currentExposedBaseFeatureIds, bool validateId = true);
        void ValidateSupplierPortalConfiguration();
    }
}
