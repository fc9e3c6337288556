/*
 * Keeps the group access entries of a dashboard in a list. Copy returns a new list whose entries
 * share their UserGroup objects but have a null Id and DashboardId.
 */
using System.Collections.Generic;
using System.Linq;

namespace Renraro.Model {
    public class DashboardUserGroupAccessList : IDashboardUserGroupAccessList {
        List<DashboardUserGroupAccess> list = new List<DashboardUserGroupAccess>();

        public DashboardUserGroupAccessList() {
        }

        public DashboardUserGroupAccessList(IEnumerable<DashboardUserGroupAccess> groupAccess) {
            list.AddRange(groupAccess);
        }

        public DashboardUserGroupAccessList Copy() {
            return new DashboardUserGroupAccessList(list.Select(x => x.Copy()));
        }

        /// <summary>
        /// No duplicate check is made, so the same group can be added more than once.
        /// </summary>
        public void Add(DashboardUserGroupAccess groupAccess) => list.Add(groupAccess);

        /// <summary>
        /// Only the first matching entry is removed; an absent entry leaves the list unchanged.
        /// </summary>
        public void Remove(DashboardUserGroupAccess groupAccess) => list.Remove(groupAccess);

        public IEnumerator<DashboardUserGroupAccess> GetEnumerator() => list.GetEnumerator();

        private void AddRange(IEnumerable<DashboardUserGroupAccess> groupAccess) => list.AddRange(groupAccess);

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => list.GetEnumerator();
    }
}
