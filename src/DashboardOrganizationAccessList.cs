/*
 * Wraps a private list of organization access entries with Add, Remove, enumeration and Copy. Copy
 * builds a new list of copied entries, each with a null Id and DashboardId.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Renraro.Model
{
    public class DashboardOrganizationAccessList : IEnumerable<DashboardOrganizationAccess>
    {
        /// <summary>
        /// The list is private, so Add, Remove and the constructors are the only ways to change it.
        /// </summary>
        private List<DashboardOrganizationAccess> list = new List<DashboardOrganizationAccess>();

        public DashboardOrganizationAccessList() { }

        /// <summary>
        /// Entries are added as given, not copied. A null argument makes AddRange throw.
        /// </summary>
        public DashboardOrganizationAccessList(IEnumerable<DashboardOrganizationAccess> supplierAccess)
        {
            this.list.AddRange(supplierAccess);
        }

        public DashboardOrganizationAccessList Copy()
        {
            // Select is lazy, but the constructor's AddRange enumerates it at once, so every entry
            // is copied before Copy returns.
            return new DashboardOrganizationAccessList(this.list.Select(x => x.Copy()));
        }

        public void Add(DashboardOrganizationAccess groupAccess)
        {
            this.list.Add(groupAccess);
        }

        public void Remove(DashboardOrganizationAccess groupAccess)
        {
            // DashboardOrganizationAccess does not override Equals, so this removes the first
            // entry that is the same object. If that object is absent, nothing happens.
            this.list.Remove(groupAccess);
        }

        public IEnumerator<DashboardOrganizationAccess> GetEnumerator()
        {
            return this.list.GetEnumerator();
        }

        private void AddRange(IEnumerable<DashboardOrganizationAccess> supplierAccess)
        {
            this.list.AddRange(supplierAccess);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.list.GetEnumerator();
        }
    }
}
