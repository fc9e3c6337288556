/*
 * An editable list of user-group dashboard access entries that can be copied into a concrete
 * DashboardUserGroupAccessList.
 */
using System.Collections;
using System.Collections.Generic;

namespace Renraro.Model
{
    public interface IDashboardUserGroupAccessList : IEnumerable<DashboardUserGroupAccess>
    {
        void Add(DashboardUserGroupAccess groupAccess);
        void Remove(DashboardUserGroupAccess groupAccess);
        DashboardUserGroupAccessList Copy();
    }
}
