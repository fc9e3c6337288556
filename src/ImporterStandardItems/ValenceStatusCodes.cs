/*
 * Enumerations for how a standard item import reacts to each situation. These include new items,
 * empty cells, unknown or ambiguous selectable values, multiple values, validation violations,
 * binaries that cannot be fetched or already exist, and how existing selectable values are read.
 * Others cover the operating mode, empty data tables, matching by value or item id, and number
 * formats. Every enum here has explicit integer values starting at 0, so an unset setting holds
 * its first member, such as CreateItem, KeepValues or Normal.
 */
namespace Renraro.Model.ImporterStandardItems
{
    public enum NewItemHandling
    {
        CreateItem = 0,
        IgnoreItem = 1,
        Fail = 2,
    }

    public enum EmptyCellHandling
    {
        KeepValues = 0,
        DeleteValues = 1,
    }

    public enum UnknownSelectableValueHandling
    {
        Create = 0,
        Ignore = 1,
        Fail = 2,
    }

    public enum AmbiguousSelectableValueHandling
    {
        Create = 0,
        Ignore = 1,
        Fail = 2,
    }

    public enum MultiValueHandling {
		Merge = 0,
		Replace = 1,
	}

    public enum ValidationViolationHandling {
		CreateValue = 0,
		IgnoreValue = 1,
		Fail = 2,
	}

    public enum BinaryCantRetrieveHandling
    {
        Fail = 0,
        Skip = 1
    }

    public enum AlreadyExistingBinariesHandling
    {
        DoNotUseExistingBinaries = 0,
        DoUseExistingBinaries = 1
    }

    public enum ReadExistingSelectableValuesHandling
    {
        Automatic = 0,
        ForceReadOnlyImportedValues = 1,
        ForceReadAllItems = 2
    }

    public enum OperatingMode
    {
        Normal = 0,
        QuickValidate = 1,
        FullValidate = 2,
        ValidateOnly = 3
    }

    public enum EmptyDataTableHandling
    {
        Succeed = 0,
        Ignore = 1,
        Fail = 2
    }

    public enum ByValueOrItemId
    {
        ByValue = 0,
        ByItemId = 1
    }

    public enum ClientNumberFormat
    {
        None = 0,
        CommaAsDecSepDotAsGroupSep = 1,
        DotAsDecSepCommaAsGroupSep = 2
    }
}
