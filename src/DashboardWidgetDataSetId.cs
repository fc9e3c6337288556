namespace Renraro.Model
{
    /// <summary>
    /// Aliases share values: -1, 0 and 1 each mean several things depending on the widget action.
    /// </summary>
    public enum DashboardWidgetDataSetId
    {
        Untagged = -1, // To GroupBy's Untagged
        BooleanNotSet = -1, // To GroupBy's Untagged

        UntagedTotalCount = 0, // To GroupBy's Untagged
        /// <summary>
        /// TotalCount and WithValue are both 0, so a switch over this enum cannot list both.
        /// </summary>
        TotalCount = 0, // To HasValues's TotalCount & TotalNumberOfItems & NumberOfItemsWithoutError & PieChart... => Not Set
        WithValue = 0,
        BooleanFalse = 0,

        BooleanTrue = 1,
        WithoutValue = 1
    }
}
