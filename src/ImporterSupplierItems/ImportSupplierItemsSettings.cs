using System.Globalization;
using Renraro.Model.ImporterCommon;
using Renraro.Model.ImporterStandardItems;
using Renraro.Model.SupplierPortal;
using Renraro.Utils;

namespace Renraro.Model.ImporterSupplierItems
{
    /// <summary>
    /// Settings for importing supplier items. The properties are get-only with no setters shown, so
    /// they keep their default values.
    /// </summary>
    public class ImportSupplierItemsSettings: CommonImportSettings, IImportSupplierItemsSettings
    {
        public SupplierItemStatus WantedNewItemStatus { get; }
        public MandatoryValuesHandling MandatoryValuesHandling { get; }
        public CultureInfo DataCulture { get; }
    }
}
