/*
 * Keeps an ordered collection without duplicates by pairing a List, which holds insertion order
 * and serves indexing and enumeration, with a HashSet, which answers membership under an optional
 * equality comparer. Add and Remove update both stores together, and AddRange, RemoveRange,
 * IntersectWith and RemoveAt are built on them. DistinctListHelper folds a list of integer lists
 * into their intersection, and the extension methods build a DistinctList from any sequence.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

// ReSharper disable CheckNamespace
namespace Renraro.Model
{
    public class DistinctList<T> : IEnumerable<T>
    {
        private List<T> list = null;
        /// <summary>
        /// Contains and Remove decide membership by this set, so it is built with the comparer when
        /// one is given.
        /// </summary>
        private HashSet<T> hashSet = null;

        /// <summary>
        /// Null when no comparer was passed; Remove reads it to find the stored instance that the
        /// comparer deems equal.
        /// </summary>
        private IEqualityComparer<T> comparer = null;

        public DistinctList()
        {
            list = new List<T>();
            hashSet = new HashSet<T>();
        }

        public DistinctList(T item)
            : this()
        {
            Add(item);
        }

        public DistinctList(IEnumerable<T> collection)
            : this()
        {
            AddRange(collection);
        }

        public DistinctList(IEqualityComparer<T> comparer)
        {
            list = new List<T>();
            hashSet = new HashSet<T>(comparer);
            this.comparer = comparer;
        }

        public DistinctList(IEnumerable<T> collection, IEqualityComparer<T> comparer)
        {
            list = new List<T>();
            hashSet = new HashSet<T>(comparer);
            this.comparer = comparer;
            AddRange(collection);
        }

        public void Add(T item)
        {

            // Null items are skipped, and an item already present under the set's comparer is
            // ignored, so adding "a" twice leaves Count at 1.
            if (item != null && !Contains(item))
            {
                list.Add(item);
                hashSet.Add(item);
            }

        }

        public void AddRange(IEnumerable<T> collection)
        {
            if (collection != null)
            {
                foreach (T item in collection)
                {
                    Add(item);
                }
            }
        }

        public void RemoveRange(IEnumerable<T> collection)
        {
            if (collection != null)
            {
                foreach (T item in collection)
                {
                    Remove(item);
                }
            }
        }

        public bool Contains(T item)
        {
            return hashSet.Contains(item);
        }

        public int IndexOf(T item)
        {
            return list.IndexOf(item);
        }

        public void Insert(int index, T item)
        {
            list.Insert(index, item);
            hashSet.Add(item);
        }

        public void Clear()
        {
            list.Clear();
            hashSet.Clear();
        }

        public void Remove(T item)
        {
            if (hashSet.Contains(item))
            {

                // With a comparer, the stored element may be a different instance that is only
                // equal under that comparer, while List.Remove uses default equality, so the
                // stored instance is looked up first and that one is removed from the list.
                T tmp = (comparer != null) ? list.FirstOrDefault(i => comparer.Equals(item, i)) : item;
                list.Remove(tmp);
                hashSet.Remove(item);

            }
        }

        public void IntersectWith(IEnumerable<T> collection)
        {
            // A null or empty collection has nothing in common with this list, so everything is
            // cleared.
            if (!collection?.Any() ?? true)
            {
                Clear();
            }
            else
            {
                // Built with this list's comparer, so the membership test matches Contains.
                DistinctList<T> helperDistinctList = new DistinctList<T>(collection, comparer);
                // Items to drop are first copied into a separate list, since removing from the
                // list while enumerating it would make the enumerator throw.
                var itemsToRemove = this.Where(item => !helperDistinctList.Contains(item)).ToList();
                RemoveRange(itemsToRemove);
            }
        }

        public List<T> ToList()
        {
            // Returns a new List with the items in order, so changing it does not touch either
            // store.
            List<T> returnList = new List<T>();
            returnList.AddRange(list);
            return returnList;
        }

        public T this[int index]
        {
            get { return list[index]; }
            set { list[index] = value; }
        }

        public int Count
        {
            get { return list.Count; }
        }

        public bool Empty
        {
            get { return !list.Any(); }
        }

        public override string ToString()
        {
            return $"Count={Count}";
        }

        public IEnumerator<T> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();   // non-generic enumerator
        }

        public void RemoveAt(int index)
        {
            // Removes by value: the item at the index is read, then Remove drops it from both
            // stores.
            var item = this[index];
            Remove(item);
        }
    }

    public class DistinctListHelper
    {
        public static DistinctList<int> IntersectAllNonNullLists(List<DistinctList<int>> listOfIntegerLists)
        {
            // Stays null when no non-null list is found, so callers get null rather than an empty
            // list.
            DistinctList<int> returnDistinctList = null;

            foreach (DistinctList<int> distinctList in listOfIntegerLists)
            {
                if (distinctList != null)
                {
                    // Only the first non-null list reaches the else branch, because an empty
                    // result returns at once; that list is kept by reference, not copied. Later
                    // lists are intersected with Enumerable.Intersect under default int equality,
                    // e.g. {1,2,3} then {2,3,4} gives {2,3}.
                    if (returnDistinctList != null && returnDistinctList.Count > 0)
                    {
                        returnDistinctList = new DistinctList<int>(returnDistinctList.Intersect(distinctList));
                    }
                    else
                    {
                        returnDistinctList = distinctList;
                    }
                    // Once the intersection is empty no later list can add to it, so the loop
                    // stops early.
                    if (returnDistinctList.Count == 0)
                    {
                        return returnDistinctList;
                    }
                }

            }

            return returnDistinctList;
        }
    }

    public static class DistinctListExtensionMethods
    {
        /// <summary>
        /// Nulls and repeats in source are dropped as in Add, keeping first occurrences in order.
        /// </summary>
        public static DistinctList<T> ToDistinctList<T>(this IEnumerable<T> source)
        {
            return new DistinctList<T>(source);
        }

        public static DistinctList<T> ToDistinctList<T>(this IEnumerable<T> source, IEqualityComparer<T> comparer)
        {
            return new DistinctList<T>(source, comparer);
        }
    }
}
