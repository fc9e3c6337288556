/*
 * Groups dashboard sections in a list. It reports the latest widget change among them and can
 * narrow the list to a single dashboard.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Renraro.Model {
    public class DashboardSections : IDashboardSections {
        List<IDashboardSection> list = new List<IDashboardSection>();

        /// <summary>
        /// An empty list yields null; otherwise Max over nullable dates skips null values and
        /// returns null only when no section has a date.
        /// </summary>
        public DateTime? WidgetLastModifiedDate => list.Count > 0 ? list.Max(sl => sl.WidgetLastModifiedDate) : (DateTime?)null;

        public IDashboardSections ForDashboardId(int dashboardId) {
            var sections = new DashboardSections();
            // The new collection holds the same section objects, not copies, so edits show through
            // both.
            sections.AddRange(list.Where(s => s.DashboardId == dashboardId));
            return sections;
        }

        public void Add(IDashboardSection section) => list.Add(section);

        public void Remove(IDashboardSection section) => list.Remove(section);

        public IEnumerator<IDashboardSection> GetEnumerator() => list.GetEnumerator();

        private void AddRange(IEnumerable<IDashboardSection> sections) => list.AddRange(sections);

        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }
}
