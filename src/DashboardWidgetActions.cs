namespace Renraro.Model
{
    /// <summary>
    /// Starts at 1, so 0 is not a valid action.
    /// </summary>
    public enum DashboardWidgetActions
    {
        GroupBy = 1,
        HasValue = 2,
        TotalCount = 3
    }
}
