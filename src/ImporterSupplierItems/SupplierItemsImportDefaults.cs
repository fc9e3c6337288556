/*
 * Gathers the default option values for supplier-item imports in one static class, one field per
 * option.
 */
using System.Globalization;
using Renraro.Model.ImporterStandardItems;
using Renraro.Model.SupplierPortal;

namespace Renraro.Model.ImporterSupplierItems
{
    public static class SupplierItemsImportDefaults
    {
        /// <summary>
        /// These are mutable static fields, not constants, so assigning one at runtime changes the
        /// default for every later reader.
        /// </summary>
        public static int CommandTimeout = 300;
        public static ValidationViolationHandling ValidationViolationHandling = ValidationViolationHandling.Fail;
        public static NewItemHandling NewItemHandling = NewItemHandling.CreateItem;
        public static EmptyCellHandling EmptyCellHandling = EmptyCellHandling.KeepValues;
        public static UnknownSelectableValueHandling UnknownSelectableValueHandling =
            UnknownSelectableValueHandling.Fail;
        public static AmbiguousSelectableValueHandling AmbiguousSelectableValueHandling =
            AmbiguousSelectableValueHandling.Fail;
        public static MultiValueHandling MultiValueHandling = MultiValueHandling.Replace;
        public static BinaryCantRetrieveHandling BinaryCantRetrieveHandling = BinaryCantRetrieveHandling.Skip;
        public static AlreadyExistingBinariesHandling AlreadyExistingBinariesHandling =
            AlreadyExistingBinariesHandling.DoNotUseExistingBinaries;
        public static ReadExistingSelectableValuesHandling ReadExistingSelectableValuesHandling =
            ReadExistingSelectableValuesHandling.Automatic;
        public static SupplierItemStatus SupplierItemStatus = SupplierItemStatus.Draft;
        public static MandatoryValuesHandling MandatoryValuesHandling = MandatoryValuesHandling.Enforce;

        /// <summary>
        /// The invariant culture makes the default independent of the machine's regional settings.
        /// </summary>
        public static CultureInfo DataCulture = CultureInfo.InvariantCulture;
    }
}
