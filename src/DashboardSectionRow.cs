/*
 * Holds one row of a dashboard section: its section id, its order and the widget structures placed
 * in it. The row's latest widget change is read from those structures.
 */
using System;

namespace Renraro.Model
{
    public class DashboardSectionRow : IDashboardSectionRow
    {
        public int? SectionId { get; set; }
        public int Order { get; set; }
        public DateTime? WidgetLastModifiedDate { get { return this.WidgetStruckures.WidgetLastModifiedDate; } }
        /// <summary>
        /// The constructor replaces this initializer, so passing null makes WidgetLastModifiedDate
        /// throw.
        /// </summary>
        public IDashboardWidgetStructures WidgetStruckures { get; private set; } = new DashboardWidgetStructures();

        public DashboardSectionRow(int? sectionId, int order, IDashboardWidgetStructures widgetStruckures)
        {
            SectionId = sectionId;
            Order = order;
            this.WidgetStruckures = widgetStruckures;
        }
    }
}
