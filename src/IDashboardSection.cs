/*
 * Contracts for a dashboard section and for the collection of sections. A section has a name, an
 * order, an optional dashboard id and its rows. The collection can be narrowed with
 * ForDashboardId, and both levels expose WidgetLastModifiedDate.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Renraro.Model
{
    public interface IDashboardSection
    {
        string Name { get; set; }
        int Order { get; set; }
        int? DashboardId { get; set; }
        int? Id { get; }

        DateTime? WidgetLastModifiedDate { get; }

        IDashboardSectionRows SectionRows { get; }
    }

    public interface IDashboardSections : IEnumerable<IDashboardSection>
    {
        DateTime? WidgetLastModifiedDate { get; }

        IDashboardSections ForDashboardId(int dashboardId);
        void Add(IDashboardSection section);
        void Remove(IDashboardSection section);
    }
}
