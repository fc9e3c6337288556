/*
 * Obsolete enumerable contract for dashboard texts that supports adding, removing and copying the
 * whole list as the same interface type.
 */
using System.Collections.Generic;

namespace Renraro.Model
{
    [System.Obsolete("Do not use this interface, use Renraro.Integration.ContractsDashboard_txtList instead (GA 5.7)")]
    public interface IDashboard_txtList : IEnumerable<IDashboard_txt>
    {
        void Add(IDashboard_txt text);
        void Remove(IDashboard_txt text);

        IDashboard_txtList Copy();
    }
}
