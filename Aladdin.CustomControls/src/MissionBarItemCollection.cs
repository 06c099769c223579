/*
 * Holds the entries of one sidebar category as an ordered, typed list of MissionBarItem objects
 * built on CollectionBase. Single-item members pass through the List wrapper and its validation
 * hooks, while AddRange fills InnerList directly, so the two ways of adding apply different
 * checks.
 */
namespace Aladdin.CustomControls
{
    using System;
    using System.Collections;

    /// <summary>
    /// Summary description for MissionBarItemCollection.
    /// </summary>
    public class MissionBarItemCollection : CollectionBase
    {
        /// <summary>
        /// Indexer implementation for collection
        /// </summary>
        public MissionBarItem this[int inIndex]  
        {
            // The cast assumes only MissionBarItem objects were stored; an index outside 0 to
            // Count-1 throws ArgumentOutOfRangeException.
            get { return (MissionBarItem) List[inIndex]; }
            // Assignment goes through OnValidate, which rejects a null item.
            set { List[inIndex] = value; }
        }

        /// <summary>
        /// Allows to add range of elements to the collection
        /// </summary>
        public void AddRange(MissionBarItem[] inItems)
        {
            // Bypasses the hooks that Add and Insert trigger, so null entries in the array are
            // accepted.
            InnerList.AddRange(inItems);
        }

        /// <summary>
        /// Adds the specified item to this collection
        /// </summary>
        public int Add(MissionBarItem inItem)
        {
            // The returned value is the new item's index, e.g. 0 for the first item added.
            return List.Add(inItem);
        }

        /// <summary>
        /// Inserts the element inside collection by its index
        /// </summary>
        public void Insert(int inIndex, MissionBarItem inItem)
        {
            // Valid positions run from 0 to Count; Count appends at the end.
            List.Insert(inIndex, inItem);
        }

        /// <summary>
        /// Removes specified element from the collection
        /// </summary>
        public void Remove(MissionBarItem inItem)
        {
            // Throws ArgumentException when the item is not present.
            List.Remove(inItem);
        }
        /// <summary>
        /// Indicates if the collection contains the specified object
        /// </summary>
        public bool Contains(MissionBarItem inItem)
        {
            return List.Contains(inItem);
        }

        /// <summary>
        /// Returns index of the specified element
        /// </summary>
        public int IndexOf(MissionBarItem inItem)
        {
            // Returns -1 when the item is absent.
            return List.IndexOf(inItem);
        }

        /// <summary>
        /// Copies the collection into an array
        /// </summary>
        public void CopyTo(MissionBarItem[] inArray, int inIndex)
        {
            // The target array needs room for Count elements starting at inIndex.
            List.CopyTo(inArray, inIndex);
        }
    }
}
