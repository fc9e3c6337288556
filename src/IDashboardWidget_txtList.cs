/*
 * A collection of widget texts with add, remove, clone, and a clone that takes a widget id.
 */
using System.Collections;
using System.Collections.Generic;

namespace Renraro.Model
{
    public interface IDashboardWidget_txtList : IEnumerable<DashboardWidget_txt>
    {
        void Add(DashboardWidget_txt text);

        DashboardWidget_txtList CloneForWidgetId(int id);

        DashboardWidget_txtList Clone();

        void Remove(DashboardWidget_txt text);
    }
}
