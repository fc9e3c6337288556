/*
 * Two-valued import options: whether feature ids are converted to names, and whether values are
 * written with or without quotes.
 */
using Renraro.Model.ImporterStandardItems;
using Renraro.Model.ImporterSupplierItems;
using Renraro.Model.SupplierPortal;

namespace Renraro.Model.ImporterCommon
{
    public enum FeatureIdConversion
    {
        DoConvertIdToName, 
        DoNotConvertIdToName,
    }

    public enum Quotes
    {
        WithQuotes,
        WithoutQuotes,
    }
}
