/*
 * A read-only dashboard section whose widgets are grouped into rows. The full constructor builds
 * the rows from a flat list of widget structures, using only those whose SectionId equals this Id
 * and starting a new row at each line break.
 */
using System;

namespace Renraro.Model
{
    public class DashboardSection : IDashboardSection
    {
        public int? Id { get; protected set; }
        public virtual string Name { get; set; }
        public int? DashboardId { get; set; }
        public int Order { get; set; }
        /// <summary>
        /// This property throws if SectionRows is null, which is the case after the parameterless
        /// constructor unless a subclass sets it.
        /// </summary>
        public DateTime? WidgetLastModifiedDate { get { return this.SectionRows.WidgetLastModifiedDate; } }
        public IDashboardSectionRows SectionRows { get; private set; }

        /// <summary>
        /// DashboardSectionAdmin's constructors call this implicitly, so SectionRows stays null for
        /// admin sections.
        /// </summary>
        public DashboardSection() { }

        public DashboardSection(int id, string name, int dashboardId, int order, IDashboardWidgetStructures widgetStructureList)
        {
            Id = id;
            Name = name;
            DashboardId = dashboardId;
            Order = order;
            // Id was just set from a non-null int, so this cast cannot fail.
            SectionRows = new DashboardSectionRows((int)Id, widgetStructureList);
        }

        public DashboardSection(IDashboardSectionRows sectionRows)
        {
            this.SectionRows = sectionRows;
        }
    }
}
