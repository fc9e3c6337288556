/*
 * Collects admin-side dashboard sections with add, remove and enumeration, and builds a copy in
 * which each element comes from that section's own Copy.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Renraro.Model {
    public class DashboardSectionsAdmin : IDashboardSectionsAdmin {
        List<DashboardSectionAdmin> list = new List<DashboardSectionAdmin>();

        public DashboardSectionsAdmin() {
        }

        public DashboardSectionsAdmin(IEnumerable<DashboardSectionAdmin> sections) {
            list.AddRange(sections);
        }

        public DashboardSectionsAdmin Copy() {
            // Each element's Copy decides what the new element keeps; the new list shares no list
            // instance with this one.
            return new DashboardSectionsAdmin(list.Select(x => x.Copy()));
        }

        public void Add(DashboardSectionAdmin section) => list.Add(section);

        /// <summary>
        /// List.Remove drops only the first matching element and does nothing when none matches.
        /// </summary>
        public void Remove(DashboardSectionAdmin section) => list.Remove(section);

        public IEnumerator<DashboardSectionAdmin> GetEnumerator() => list.GetEnumerator();

        private void AddRange(IEnumerable<DashboardSectionAdmin> sections) => list.AddRange(sections);

        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }
}
