/*
 * Keeps MemorySegment objects in a zero-based ordered list built on CollectionBase. Single-item
 * members use the validating List view, so nulls are refused and the base hooks fire on each
 * change. Bulk adding through AddRange bypasses that view and appends unchecked.
 */
using System;
using System.Collections.Generic;

namespace Aladdin.HaspSrm.RenmeRel
{
    /// <summary>
    /// Represents a collection of <see cref="MemorySegment"/> objects.
    /// </summary>
    public class MemorySegmentCollection : System.Collections.CollectionBase
    {
        /// <summary>
        /// Gets and sets the <see cref="MemorySegment"/> at the given index in this collection.
        /// </summary>
        public MemorySegment this[int inIndex]
        {
            // Reading outside 0 to Count - 1 throws ArgumentOutOfRangeException.
            get { return (MemorySegment)List[inIndex]; }
            // A null value is rejected before the slot changes.
            set { List[inIndex] = value; }
        }

        /// <summary>
        /// Add a range of <see cref="MemorySegment"/> objects to the end of the <see cref="MemorySegmentCollection"/>.
        /// </summary>
        public void AddRange(MemorySegment[] inSegments)
        {
            // Passing a null array throws, while null entries inside it are kept.
            InnerList.AddRange(inSegments);
        }

        /// <summary>
        /// Adds an instance of type <see cref="MemorySegment"/> to the end of this <see cref="MemorySegmentCollection"/>.
        /// </summary>
        public int Add(MemorySegment inSegment)
        {
            // For an empty collection the first segment gets index 0.
            return List.Add(inSegment);
        }

        /// <summary>
        /// Inserts a <see cref="MemorySegment"/> into the <see cref="MemorySegmentCollection"/> at the specified index.
        /// </summary>
        public void Insert(int inIndex, MemorySegment inSegment)
        {
            // Inserting at 0 puts the segment first and moves every earlier item up by one.
            List.Insert(inIndex, inSegment);
        }

        /// <summary>
        /// Removes the first occurrence of a specific <see cref="MemorySegment"/> from the <see cref="MemorySegmentCollection"/>.
        /// </summary>
        public void Remove(MemorySegment inSegment)
        {
            // If no equal segment exists, ArgumentException is thrown.
            List.Remove(inSegment);
        }

        /// <summary>
        /// Determines whether the <see cref="MemorySegmentCollection"/> contains a specific <see cref="MemorySegment"/>.
        /// </summary>
        public bool Contains(MemorySegment inSegment)
        {
            // Compares by Equals, so a distinct but equal segment counts as contained.
            return List.Contains(inSegment);
        }

        /// <summary>
        /// Returns the zero-based index of the first occurrence of a <see cref="MemorySegment"/> in the <see cref="MemorySegmentCollection"/>.
        /// </summary>
        public int IndexOf(MemorySegment inSegment)
        {
            // Scans from the front and returns -1 when nothing matches.
            return List.IndexOf(inSegment);
        }

        /// <summary>
        /// Copies the elements of the <see cref="MemorySegmentCollection"/> to an array, starting at a particular array index.
        /// </summary>
        public void CopyTo(MemorySegment[] inArray, int inIndex)
        {
            // Copying four segments at inIndex 1 needs an array of length 5 or more.
            List.CopyTo(inArray, inIndex);
        }
    }
}
