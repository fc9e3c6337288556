/*
 * Two list wrappers for the widget placements of a dashboard. One is a read collection over the
 * interface type that can report when its widgets last changed. The other is an admin collection
 * of concrete placements that can be deep-copied. Both keep insertion order, accept duplicates and
 * enumerate straight over their inner list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Renraro.Model {
    public class DashboardWidgetStructures : IDashboardWidgetStructures {
        List<IDashboardWidgetStructure> list = new List<IDashboardWidgetStructure>();

        /// <summary>
        /// The latest ModifiedDate of the widgets held; null when there is none.
        /// </summary>
        public DateTime? WidgetLastModifiedDate => list.Where(ws => ws.Widget != null).Select(ws => (DateTime?)ws.Widget.ModifiedDate).Max();

        public void Add(IDashboardWidgetStructure section) => list.Add(section);

        /// <summary>
        /// Only the first entry that matches by the item's own Equals is removed, and an item that
        /// is not held is ignored.
        /// </summary>
        public void Remove(IDashboardWidgetStructure section) => list.Remove(section);

        public IEnumerator<IDashboardWidgetStructure> GetEnumerator() => list.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    public class DashboardWidgetStructuresAdmin : IDashboardWidgetStructuresAdmin {
        List<DashboardWidgetStructureAdmin> list = new List<DashboardWidgetStructureAdmin>();

        public DashboardWidgetStructuresAdmin() {
        }

        public DashboardWidgetStructuresAdmin(IEnumerable<DashboardWidgetStructureAdmin> widgetStructures) {
            // The sequence is enumerated once here, so the lazy Select passed in by Copy makes its
            // copies at this point.
            list.AddRange(widgetStructures);
        }

        /// <summary>
        /// Deep copy: each placement is copied through its own Copy.
        /// </summary>
        public DashboardWidgetStructuresAdmin Copy() => new DashboardWidgetStructuresAdmin(list.Select(x => x.Copy()));

        public void Add(DashboardWidgetStructureAdmin widgetStructure) => list.Add(widgetStructure);

        public void AddRange(IEnumerable<DashboardWidgetStructureAdmin> widgetStructures) => list.AddRange(widgetStructures);

        /// <summary>
        /// As in the read collection, only the first equal entry goes, and a missing one is
        /// ignored.
        /// </summary>
        public void Remove(DashboardWidgetStructureAdmin widgetStructure) => list.Remove(widgetStructure);

        public IEnumerator<DashboardWidgetStructureAdmin> GetEnumerator() => list.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }
}
