/*
 * Defines two widget-structure collections. The read-side one holds IDashboardWidgetStructure
 * items, supports add and remove, and exposes a widget last-modified date. The admin one holds
 * DashboardWidgetStructureAdmin items and adds AddRange for bulk insertion and Copy into a
 * concrete list.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Renraro.Model
{
    public interface IDashboardWidgetStructures : IEnumerable<IDashboardWidgetStructure>
    {
        DateTime? WidgetLastModifiedDate { get; }

        void Add(IDashboardWidgetStructure section);

        void Remove(IDashboardWidgetStructure section);
    }


    public interface IDashboardWidgetStructuresAdmin : IEnumerable<DashboardWidgetStructureAdmin>
    {
        void Add(DashboardWidgetStructureAdmin widgetStructure);

        void AddRange(IEnumerable<DashboardWidgetStructureAdmin> widgetStructures);

        void Remove(DashboardWidgetStructureAdmin widgetStructure);

        DashboardWidgetStructuresAdmin Copy();
    }
}
