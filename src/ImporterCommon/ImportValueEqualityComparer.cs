/*
 * Implements equality and hashing of import values for one fixed DataType and string comparison.
 * Equals and GetHashCode first branch on the value's structural kind (hierarchy, empty, parent id,
 * item id). Only for scalar values do they then branch on DataType, reading the typed property
 * that DataType selects. Hierarchies are compared element by element with this same comparer, so
 * every element is judged under the same DataType.
 */
using Renraro.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Renraro.Model.ImporterCommon {
    public class ImportValueEqualityComparer : IEqualityComparer<ImportValue> {
        public readonly DataType DataType;
        private readonly StringComparison _stringComparison;
        private readonly HierarchyBehaviorCompare _hierarchyBehaviorCompare;
        private readonly StringComparer _stringComparer;
        private readonly BinaryDataEqualityComparer _binaryComparer;

        /// <summary>
        /// The string comparer comes from the same StringComparison that Equals uses, so string
        /// hashes agree with string equality. Hierarchy behavior is ignored unless Enforce is
        /// passed.
        /// </summary>
        public ImportValueEqualityComparer(DataType dataType, StringComparison stringComparison, HierarchyBehaviorCompare hierarchyBehaviorCompare = HierarchyBehaviorCompare.Ignore)
        {
            DataType = dataType;
            _stringComparison = stringComparison;
            _hierarchyBehaviorCompare = hierarchyBehaviorCompare;
            _stringComparer = StringCompareHelper.GetStringComparer(stringComparison);
            _binaryComparer = new BinaryDataEqualityComparer();
        }

        public bool Equals(ImportValue x, ImportValue y)
        {
            bool equals;
            try
            {
                if (x.IsHierarchical || y.IsHierarchical)
                {
                    // A hierarchical value against a non-hierarchical one throws instead of
                    // returning false.
                    if (x.IsHierarchical ^ y.IsHierarchical)
                    {
                        throw new Exception($"Cannot compare two ImportValue-instances where one is hierarchical and the other is not!");
                    }
                    // SequenceEqual also requires equal lengths, so a two-element path never
                    // equals its one-element prefix.
                    equals = x.Hierarchy.SequenceEqual(y.Hierarchy, this);
                    if (_hierarchyBehaviorCompare == HierarchyBehaviorCompare.Enforce)
                    {
                        // With Enforce, hierarchies with equal elements but FullPath against
                        // SinglePathElement behavior are unequal.
                        equals &= x.HierarchyBehavior == y.HierarchyBehavior;
                    }
                }
                else if (x.IsEmpty || y.IsEmpty)
                {
                    // Unlike the other kinds, Empty against a non-empty value gives false without
                    // throwing.
                    equals = x.IsEmpty && y.IsEmpty;
                }
                else if (x.IsParentId || y.IsParentId)
                {
                    if (x.IsParentId ^ y.IsParentId)
                    {
                        throw new Exception($"Cannot compare two ImportValue-instances where one is ParentId and the other is not!");
                    }
                    equals = x.ParentId == y.ParentId;
                }
                else if (x.IsSelectable || y.IsSelectable)
                {
                    if (x.IsSelectable ^ y.IsSelectable)
                    {
                        throw new Exception($"Cannot compare two ImportValue-instances where one is ItemId-based and the other is not!");
                    }
                    equals = x.Item == y.Item;
                }
                else
                {
                    // Reading the property that DataType picks throws when the value holds another
                    // type, for example Number values compared under DataType.String.
                    switch (DataType)
                    {
                        case DataType.String:
                        case DataType.Text:
                        case DataType.Table:
                        case DataType.Link:
                            equals = string.Equals(x.String, y.String, _stringComparison);
                            break;
                        case DataType.Number:
                            equals = Equals(x.Number, y.Number);
                            break;
                        case DataType.Date:
                            equals = Equals(x.Date, y.Date);
                            break;
                        case DataType.Boolean:
                            equals = Equals(x.Boolean, y.Boolean);
                            break;
                        case DataType.Image:
                        case DataType.File:
                            // For Image and File, either both values carry binary data or neither
                            // does; without binary data they are compared as strings.
                            if (x.HasBinaryData ^ y.HasBinaryData)
                            {
                                throw new Exception($"Cannot compare two binary ImportValue-instances where one has its binary data while the other has not!");
                            }
                            equals = x.HasBinaryData
                                     ? _binaryComparer.Equals(x.Binary, y.Binary)
                                     : string.Equals(x.String, y.String, _stringComparison);
                            break;
                        default:
                            throw new Exception($"{nameof(DataType)} {DataType} not handled by {nameof(ImportValueEqualityComparer)}.");
                    }
                }
            }
            catch (InvalidCastException)
            {
                throw new Exception($"Variable must hold a type compatible with {DataType}. Instead it held a {x.GetType()}.");
            }
            return equals;
        }

        public int GetHashCode(ImportValue importValue)
        {
            int hashcode;
            // Branches in a different order from Equals, but each kind reaches exactly one branch,
            // so equal values still hash alike.
            if (importValue.IsHierarchical)
            {
                // Built from the element hashes only. Leaving out HierarchyBehavior keeps the hash
                // valid under Enforce, because values equal under Enforce are also equal under
                // Ignore.
                hashcode = HashUtil.GetHashCodeForIEnumerable(importValue.Hierarchy.Select(x => GetHashCode(x)));
            }
            else if (importValue.IsSelectable)
            {
                hashcode = importValue.Item.GetHashCode();
            }
            else if (importValue.IsEmpty)
            {
                // Every empty value gets the same constant, matching Equals, where any two empty
                // values are equal.
                hashcode = 31;
            }
            else if (importValue.IsParentId) {
                hashcode = importValue.ParentId.GetHashCode();
            }
            else
            {
                switch (DataType)
                {
                    case DataType.String:
                    case DataType.Text:
                    case DataType.Table:
                    case DataType.Link:
                        hashcode = _stringComparer.GetHashCode(importValue.String);
                        break;
                    case DataType.Number:
                        hashcode = importValue.Number.GetHashCode();
                        break;
                    case DataType.Date:
                        hashcode = importValue.Date.GetHashCode();
                        break;
                    case DataType.Boolean:
                        hashcode = importValue.Boolean.GetHashCode();
                        break;
                    case DataType.Image:
                    case DataType.File:
                        hashcode = importValue.HasBinaryData ? _binaryComparer.GetHashCode(importValue.Binary) : _stringComparer.GetHashCode(importValue.String);
                        break;
                    default:
                        throw new Exception($"Unsupported {nameof(DataType)} '{DataType}'");
                }
            }
            return hashcode;
        }
    }
}
