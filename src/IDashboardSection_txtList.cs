/*
 * A collection of dashboard section texts with add, copy, clone, and a clone that takes a section
 * id.
 */
using System.Collections;
using System.Collections.Generic;

namespace Renraro.Model
{
    public interface IDashboardSection_txtList : IEnumerable<DashboardSection_txt>
    {
        void Add(DashboardSection_txt text);


        DashboardSection_txtList Copy();


        DashboardSection_txtList Clone();


        DashboardSection_txtList CloneForSectionId(int id);
    }
}
