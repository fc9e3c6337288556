/*
 * An enumerable collection of section rows that supports add and remove and exposes a widget
 * last-modified date.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Renraro.Model
{
    public interface IDashboardSectionRows : IEnumerable<IDashboardSectionRow>
    {
        DateTime? WidgetLastModifiedDate { get; }

        void Add(IDashboardSectionRow section);

        void Remove(IDashboardSectionRow section);
    }
}
