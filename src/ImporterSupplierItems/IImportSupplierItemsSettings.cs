/*
 * Settings for importing supplier items: the common import settings plus the status new items
 * should get, whether mandatory values are enforced, and the culture of the data.
 * MissingMandatoryOption mirrors MandatoryValuesHandling with implicit values 0 and 1.
 */
using Renraro.Model.SupplierPortal;

namespace Renraro.Model.ImporterSupplierItems
{
    public interface IImportSupplierItemsSettings : ImporterCommon.ICommonImportSettings
    {
        SupplierItemStatus WantedNewItemStatus { get; }
        MandatoryValuesHandling MandatoryValuesHandling { get; }
        System.Globalization.CultureInfo DataCulture { get; }
    }

    public enum MandatoryValuesHandling
    {
        Ignore = 0,
        Enforce = 1,
    }

    public enum MissingMandatoryOption
    {
        Ignore,
        Enforce
    }
}
