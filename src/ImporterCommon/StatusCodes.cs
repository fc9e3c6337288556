/*
 * Classifies imported values by type and by kind using explicit integer values. ImportValueKind
 * separates explicit values from item id and parent id values.
 */
using System;

namespace Renraro.Model.ImporterCommon
{
    public enum ImportValueType 
    { 
        String = 0,
        Number = 1,
        Date = 2,
        Boolean = 3,
        Binary = 4, 
        Item = 5,
        Hierarchy = 6,
        ParentId = 7,
        Empty = 8,
    }

    public enum ImportValueKind 
    { 
        ExplicitValue = 0,
        ItemId = 1,
        ParentId = 2,
    }
}
