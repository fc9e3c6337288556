/*
 * Keeps the user access entries of a dashboard in a list. Copy returns a new list whose entries
 * share their User objects but carry no Id or DashboardId.
 */
using System.Collections.Generic;
using System.Linq;

namespace Renraro.Model {
    public class DashboardUserAccessList : IDashboardUserAccessList {
        List<DashboardUserAccess> list = new List<DashboardUserAccess>();

        public DashboardUserAccessList() {
        }

        public DashboardUserAccessList(IEnumerable<DashboardUserAccess> userAccess) {
            list.AddRange(userAccess);
        }

        public DashboardUserAccessList Copy() {
            return new DashboardUserAccessList(list.Select(x => x.Copy()));
        }

        /// <summary>
        /// No duplicate check is made, so the same user can be added more than once.
        /// </summary>
        public void Add(DashboardUserAccess userAccess) => list.Add(userAccess);

        /// <summary>
        /// Only the first matching entry is removed; an absent entry leaves the list unchanged.
        /// </summary>
        public void Remove(DashboardUserAccess userAccess) => list.Remove(userAccess);

        public IEnumerator<DashboardUserAccess> GetEnumerator() => list.GetEnumerator();

        private void AddRange(IEnumerable<DashboardUserAccess> userAccess) => list.AddRange(userAccess);

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => list.GetEnumerator();
    }
}
