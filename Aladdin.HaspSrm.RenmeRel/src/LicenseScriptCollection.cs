/*
 * Stores LicenseScript objects in insertion order through thin typed wrappers over CollectionBase.
 * Reads and writes pass through the List view, where the base class checks each value and refuses
 * nulls. AddRange is the exception: it appends to InnerList directly with no per-item check.
 * Positions are zero-based and shift when items are inserted or removed.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Aladdin.HaspSrm.RenmeRel
{
    /// <summary>
    /// Represents a strongly typed collection of <see cref="LicenseScript"/> objects.
    /// </summary>
    public class LicenseScriptCollection : System.Collections.CollectionBase
    {
        /// <summary>
        /// Gets and sets the <see cref="LicenseScript"/> at the given index in this collection.
        /// </summary>
        public LicenseScript this[int inIndex]
        {
            // A null can come back here only if AddRange stored one, because every other path
            // rejects nulls.
            get { return (LicenseScript)List[inIndex]; }
            // Replacing an item runs the base class's set hooks; assigning null throws
            // ArgumentNullException.
            set { List[inIndex] = value; }
        }

        /// <summary>
        /// Add a range of <see cref="LicenseScript"/> objects to the end of the <see cref="LicenseScriptCollection"/>.
        /// </summary>
        public void AddRange(LicenseScript[] inScripts)
        {
            // Appends the array's items in array order after the current last script; an empty
            // array leaves the list unchanged.
            InnerList.AddRange(inScripts);
        }

        /// <summary>
        /// Adds an instance of type <see cref="LicenseScript"/> to the end of this <see cref="LicenseScriptCollection"/>.
        /// </summary>
        public int Add(LicenseScript inScript)
        {
            // The returned index equals the old Count.
            return List.Add(inScript);
        }

        /// <summary>
        /// Inserts a <see cref="LicenseScript"/> into the <see cref="LicenseScriptCollection"/> at the specified index.
        /// </summary>
        public void Insert(int inIndex, LicenseScript inScript)
        {
            // Items at inIndex and beyond move one place later, so indices saved earlier go stale.
            List.Insert(inIndex, inScript);
        }

        /// <summary>
        /// Removes the first occurrence of a specific <see cref="LicenseScript"/> from the <see cref="LicenseScriptCollection"/>.
        /// </summary>
        public void Remove(LicenseScript inScript)
        {
            // Only the first equal entry is removed, and a missing script raises
            // ArgumentException.
            List.Remove(inScript);
        }

        /// <summary>
        /// Determines whether the <see cref="LicenseScriptCollection"/> contains a specific <see cref="LicenseScript"/>.
        /// </summary>
        public bool Contains(LicenseScript inScript)
        {
            // Matching uses the scripts' Equals method, not just reference identity.
            return List.Contains(inScript);
        }

        /// <summary>
        /// Returns the zero-based index of the first occurrence of a <see cref="LicenseScript"/> in the <see cref="LicenseScriptCollection"/>.
        /// </summary>
        public int IndexOf(LicenseScript inScript)
        {
            return List.IndexOf(inScript);
        }

        /// <summary>
        /// Copies the elements of the <see cref="LicenseScriptCollection"/> to an array, starting at a particular array index.
        /// </summary>
        public void CopyTo(LicenseScript[] inArray, int inIndex)
        {
            // Elements are written in list order, starting at inIndex in the target array.
            List.CopyTo(inArray, inIndex);
        }
    }
}
