/*
 * One row of a dashboard section, holding its order, its section id and the widget structures
 * placed in it.
 */
using System;

namespace Renraro.Model
{
    public interface IDashboardSectionRow
    {
        int Order { get; set; }

        int? SectionId { get; set; }

        DateTime? WidgetLastModifiedDate { get; }

        IDashboardWidgetStructures WidgetStruckures { get; }
    }
}
