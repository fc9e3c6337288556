/*
 * An import value comparer fixed to ordinal case-insensitive string comparison; hierarchy
 * comparison is ignored unless the caller passes another mode.
 */
using System;

namespace Renraro.Model.ImporterCommon
{
    public class SelectableImportValueEqualityComparer : ImportValueEqualityComparer
    {
        public SelectableImportValueEqualityComparer(DataType dataType, HierarchyBehaviorCompare hierarchyBehaviorCompare = HierarchyBehaviorCompare.Ignore)
            : base(dataType, StringComparison.OrdinalIgnoreCase, hierarchyBehaviorCompare)
        {
        }
    }
}
