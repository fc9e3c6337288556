/*
 * When widget data is refreshed: on a schedule, or on every load.
 */
namespace Renraro.Model
{
    public enum DashboardWidgetRefreshMode
    {
        Scheduled = 0,
        OnEveryLoad = 1
    }
}
