/*
 * Chart kinds for a widget: bar, horizontal bar, pie, doughnut, or a plain count.
 */
namespace Renraro.Model
{
    public enum DashboardWidgetTypes
    {
        BarChart,
        HorizontalBarChart,
        PieChart,
        DoughnutChart,
        Count
    }
}
