/*
 * An admin-side section collection with add, remove, and copy into a concrete
 * DashboardSectionsAdmin.
 */
using System.Collections.Generic;

namespace Renraro.Model
{
    public interface IDashboardSectionsAdmin : IEnumerable<DashboardSectionAdmin>
    {
        void Add(DashboardSectionAdmin section);


        void Remove(DashboardSectionAdmin section);

        DashboardSectionsAdmin Copy();
    }
}
