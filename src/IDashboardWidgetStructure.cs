/*
 * Places a widget, or a line break when IsLineBreak is set, at an order within a section, with its
 * own title and subtitle.
 */
namespace Renraro.Model
{
    public interface IDashboardWidgetStructure
    {
        int? Id { get; }
        bool IsLineBreak { get; }
        int? Order { get; set; }
        int? SectionId { get; set; }
        string SubTitle { get; set; }
        string Title { get; set; }
        IDashboardWidget Widget { get; set; }
        int? WidgetId { get; }
    }
}
