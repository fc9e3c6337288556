/*
 * Extends the common import settings with three supplier-item values: the status to give new
 * items, how mandatory values are handled, and the culture for reading data. The constructor
 * forwards the eleven shared options to CommonImportSettings in the base's own order and then
 * stores the three extra values. Unlike the standard-item settings, this class declares no Clone
 * method.
 */
using System.Globalization;
using Renraro.Model.ImporterCommon;
using Renraro.Model.ImporterStandardItems;
using Renraro.Model.SupplierPortal;
using Renraro.Utils;

namespace Renraro.Model.ImporterSupplierItems
{
    /// <summary>
    /// Settings for importing supplier items. The properties are get-only and keep the values given
    /// to the constructor.
    /// </summary>
    public class ImportSupplierItemsSettings: CommonImportSettings, IImportSupplierItemsSettings
    {
        public SupplierItemStatus WantedNewItemStatus { get; }
        public MandatoryValuesHandling MandatoryValuesHandling { get; }
        public CultureInfo DataCulture { get; }

        public ImportSupplierItemsSettings(string baseFeatureName, int commandTimeout, NewItemHandling newItemHandling,
            EmptyCellHandling emptyCellHandling, UnknownSelectableValueHandling unknownSelectableValueHandling,
            AmbiguousSelectableValueHandling ambiguousSelectableValueHandling, MultiValueHandling multiValueHandling,
            ValidationViolationHandling validationViolationHandling, BinaryCantRetrieveHandling binaryCantRetrieveHandling,
            AlreadyExistingBinariesHandling alreadyExistingBinariesHandling,
            ReadExistingSelectableValuesHandling readExistingSelectableValuesHandling,
            SupplierItemStatus wantedNewItemStatus, MandatoryValuesHandling mandatoryValuesHandling, CultureInfo dataCulture)
            : base(baseFeatureName, commandTimeout, newItemHandling, emptyCellHandling, unknownSelectableValueHandling,
                ambiguousSelectableValueHandling, multiValueHandling, validationViolationHandling,
                binaryCantRetrieveHandling, alreadyExistingBinariesHandling, readExistingSelectableValuesHandling)
        {
            WantedNewItemStatus = wantedNewItemStatus;
            MandatoryValuesHandling = mandatoryValuesHandling;
            // The CultureInfo is stored as given; a null culture is not replaced with a default.
            DataCulture = dataCulture;
        }
    }
}
