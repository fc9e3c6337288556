namespace Renraro.Model
{
    /// <summary>
    /// None, 0, is a new widget's action until one is chosen; Validate rejects it.
    /// </summary>
    public enum DashboardWidgetActions
    {
        None = 0,
        GroupBy = 1,
        HasValue = 2,
        TotalCount = 3
    }
}
