/*
 * Keeps an ordered, typed list of MissionBarCategory objects on top of CollectionBase, so callers
 * store and read categories without casting. Every member except AddRange goes through the List
 * wrapper, which runs CollectionBase's validation and change hooks, while AddRange writes to
 * InnerList directly.
 */
namespace Aladdin.CustomControls
{
    using System;
    using System.Collections;

    /// <summary>
    /// Summary description for MissionBarCategoryCollection.
    /// </summary>
    public class MissionBarCategoryCollection : CollectionBase
    {
        /// <summary>
        /// Indexer implementation for collection
        /// </summary>
        public MissionBarCategory this[int inIndex]  
        {
            // Casts the stored object back; an index outside 0 to Count-1 throws
            // ArgumentOutOfRangeException.
            get { return  (MissionBarCategory) List[inIndex]; }
            // Setting through List runs OnValidate, so a null category is rejected with
            // ArgumentNullException.
            set { List[inIndex] = value; }
        }

        /// <summary>
        /// Allows to add range of elements to the collection
        /// </summary>
        public void AddRange(MissionBarCategory[] inItems)
        {
            // Going straight to InnerList skips OnValidate and OnInsert, so nulls inside the array
            // are stored without error; a null array itself throws.
            InnerList.AddRange(inItems);
        }

        /// <summary>
        /// Adds the specified item to this collection
        /// </summary>
        public int Add(MissionBarCategory inItem)
        {
            // Returns the zero-based slot used, e.g. 3 when three categories were already held.
            return List.Add(inItem);
        }

        /// <summary>
        /// Inserts the element inside collection by its index
        /// </summary>
        public void Insert(int inIndex, MissionBarCategory inItem)
        {
            List.Insert(inIndex, inItem);
        }

        /// <summary>
        /// Removes specified element from the collection
        /// </summary>
        public void Remove(MissionBarCategory inItem)
        {
            // A category that is not in the collection raises ArgumentException instead of being
            // ignored.
            List.Remove(inItem);
        }

        /// <summary>
        /// Indicates if the collection contains the specified object
        /// </summary>
        public bool Contains(MissionBarCategory inItem)
        {
            return List.Contains(inItem);
        }

        /// <summary>
        /// Returns index of the specified element
        /// </summary>
        public int IndexOf(MissionBarCategory inItem)
        {
            // Matching uses Equals, and an absent category yields -1.
            return List.IndexOf(inItem);
        }

        /// <summary>
        /// Copies the collection into an array
        /// </summary>
        public void CopyTo(MissionBarCategory[] inArray, int inIndex)
        {
            List.CopyTo(inArray, inIndex);
        }
    }
}
