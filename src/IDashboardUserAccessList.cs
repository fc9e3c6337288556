/*
 * An editable list of per-user dashboard access entries that can be copied into a concrete
 * DashboardUserAccessList.
 */
using System.Collections;
using System.Collections.Generic;

namespace Renraro.Model
{
    public interface IDashboardUserAccessList : IEnumerable<DashboardUserAccess>
    {
        void Add(DashboardUserAccess userAccess);
        void Remove(DashboardUserAccess userAccess);
        DashboardUserAccessList Copy();
    }
}
