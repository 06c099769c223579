/*
 * Holds an ordered list of LicenseScriptCollection groups on top of CollectionBase and gives typed
 * access to its untyped storage. Every member except AddRange goes through the List view, so
 * CollectionBase's validation and change hooks run and a null item is rejected with
 * ArgumentNullException. AddRange writes straight to InnerList, which skips those hooks. No state
 * is kept beyond the base list, and the calls need no set order.
 */
using System;
using System.Collections.Generic;

namespace Aladdin.HaspSrm.RenmeRel
{
    /// <summary>
    /// Represents a strongly typed collection of <see cref="LicenseScriptCollection"/> objects.
    /// </summary>
    public class LicenseScriptCollectionCollection : System.Collections.CollectionBase
    {
        /// <summary>
        /// Gets and sets the <see cref="LicenseScriptCollection"/> at the given index in this collection.
        /// </summary>
        public LicenseScriptCollection this[int inIndex]
        {
            // The cast cannot fail for items added through the typed members. An index below zero
            // or at or above Count throws ArgumentOutOfRangeException.
            get { return (LicenseScriptCollection)List[inIndex]; }
            set { List[inIndex] = value; }
        }

        /// <summary>
        /// Add a range of <see cref="LicenseScriptCollection"/> objects to the end of the <see cref="LicenseScriptCollectionCollection"/>.
        /// </summary>
        public void AddRange(LicenseScriptCollection[] inCollections)
        {
            // InnerList skips validation, so null elements inside the array are stored as they
            // are, while a null array throws.
            InnerList.AddRange(inCollections);
        }

        /// <summary>
        /// Adds an instance of type <see cref="LicenseScriptCollection"/> to the end of this <see cref="LicenseScriptCollectionCollection"/>.
        /// </summary>
        public int Add(LicenseScriptCollection inCollection)
        {
            // Returns the position of the new item; with three groups held, the result is 3.
            return List.Add(inCollection);
        }

        /// <summary>
        /// Inserts a <see cref="LicenseScriptCollection"/> into the <see cref="LicenseScriptCollectionCollection"/> at the specified index.
        /// </summary>
        public void Insert(int inIndex, LicenseScriptCollection inCollection)
        {
            // An index equal to Count appends; a larger one throws ArgumentOutOfRangeException.
            List.Insert(inIndex, inCollection);
        }

        /// <summary>
        /// Removes the first occurrence of a specific <see cref="LicenseScriptCollection"/> from the <see cref="LicenseScriptCollectionCollection"/>.
        /// </summary>
        public void Remove(LicenseScriptCollection inCollection)
        {
            // CollectionBase throws ArgumentException when the group is not present, rather than
            // ignoring it.
            List.Remove(inCollection);
        }

        /// <summary>
        /// Determines whether the <see cref="LicenseScriptCollectionCollection"/> contains a specific <see cref="LicenseScriptCollection"/>.
        /// </summary>
        public bool Contains(LicenseScriptCollection inCollection)
        {
            return List.Contains(inCollection);
        }

        /// <summary>
        /// Returns the zero-based index of the first occurrence of a <see cref="LicenseScriptCollection"/> in the <see cref="LicenseScriptCollectionCollection"/>.
        /// </summary>
        public int IndexOf(LicenseScriptCollection inCollection)
        {
            // The result is -1 when no element matches.
            return List.IndexOf(inCollection);
        }

        /// <summary>
        /// Copies the elements of the <see cref="LicenseScriptCollectionCollection"/> to an array, starting at a particular array index.
        /// </summary>
        public void CopyTo(LicenseScriptCollection[] inArray, int inIndex)
        {
            // The target must have room from inIndex onward; for example, five groups into an
            // array of length 6 at index 2 throws.
            List.CopyTo(inArray, inIndex);
        }
    }
}
