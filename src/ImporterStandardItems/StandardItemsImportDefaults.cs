/*
 * Default settings for a standard-items import: where the header and data rows are, a timeout, and
 * the handling chosen for each kind of problem or special case. Every value is a public static
 * field that isn't readonly, so a change anywhere in the process affects every import that reads
 * these defaults afterwards.
 */
namespace Renraro.Model.ImporterStandardItems
{
    public static class StandardItemsImportDefaults
    {
        /// <summary>
        /// FirstDataRow is one more than HeaderRow, so the data starts on the row right after the
        /// header. Changing one of them usually means changing the other.
        /// </summary>
        public static int HeaderRow = 1;
        public static int FirstDataRow = 2;
        public static int CommandTimeout = 300;

        public static ValidationViolationHandling ValidationViolationHandling = ValidationViolationHandling.Fail;
        public static NewItemHandling NewItemHandling = NewItemHandling.CreateItem;
        public static EmptyCellHandling EmptyCellHandling = EmptyCellHandling.KeepValues;
        public static UnknownSelectableValueHandling UnknownSelectableValueHandling = UnknownSelectableValueHandling.Create;
        public static AmbiguousSelectableValueHandling AmbiguousSelectableValueHandling = AmbiguousSelectableValueHandling.Fail;
        public static MultiValueHandling MultiValueHandling = MultiValueHandling.Merge;
        public static BinaryCantRetrieveHandling BinaryCantRetrieveHandling = BinaryCantRetrieveHandling.Skip;
        public static AlreadyExistingBinariesHandling AlreadyExistingBinariesHandling = AlreadyExistingBinariesHandling.DoUseExistingBinaries;
        public static ReadExistingSelectableValuesHandling ReadExistingSelectableValuesHandling = ReadExistingSelectableValuesHandling.Automatic;
        public static ImportDateFormat DateFormat = ImportDateFormat.yyyyMMdd;
        /// <summary>
        /// Both separator strings are passed in constructor-parameter order, and the same
        /// NumberFormatParams instance is shared by every reader of this field.
        /// </summary>
        public static NumberFormatParams NumberFormat = new NumberFormatParams(".", ",");
        public static EmptyDataTableHandling EmptyDataTableHandling = EmptyDataTableHandling.Ignore;

        /// <summary>
        /// The type name is fully qualified here because the field has the same name as its type.
        /// </summary>
        public static OperatingMode OperatingMode = Model.ImporterStandardItems.OperatingMode.Normal;
    }
}
