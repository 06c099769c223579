/*
 * Keeps an ordered list of key/value pairs on top of CollectionBase and answers every lookup by
 * scanning it from the start, so the first pair in list order wins wherever a key appears more
 * than once. The finders, counters and replacers all go through PairsForKey, which gathers matches
 * into a fresh collection holding the same pair objects, so changing a found pair changes the one
 * stored here. Entries go in through List, except AddRange, which writes to the inner list
 * directly. ToString joins each pair's own text with commas.
 */
using System;
using System.Collections;

namespace Aladdin.HaspSrm.RenmeRel
{
	/// <summary>
	/// This class is a strongly typed auto-array of KeyValuePairs.
	/// The elements can be accessed by index, returning a single KeyValuePair (indexer).
	/// There are functions to add KeyValuePairs.
	/// </summary>
	public class KeyValuePairCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// Returns one KeyValuePair given the index.
		/// </summary>
		public KeyValuePair this[int inIndex]
		{
			get
			{
				// Throws ArgumentOutOfRangeException when inIndex is negative or not below Count.
				return (KeyValuePair)this.List[inIndex];
			}
			set
			{
				this.List[inIndex] = value;
			}
		}

		/// <summary>
		/// Adds an array of KeyValuePair objects to the collection.
		/// </summary>
		public void AddRange(KeyValuePair[] inPairs)
		{
			// InnerList is the raw ArrayList, so this skips the CollectionBase insert hooks that
			// List.Add runs; a null array throws ArgumentNullException.
			this.InnerList.AddRange(inPairs);
		}

		/// <summary>
		/// Adds a single KeyValuePair object to the collection.
		/// </summary>
		public int Add(KeyValuePair inPair)
		{
			// Returns the index the pair landed at, which equals the Count before the call.
			return this.List.Add(inPair);
		}

		/// <summary>
		/// Inserts a single KeyValuePair object into the collection.
		/// </summary>
		public void Insert(int inIndex, KeyValuePair inPair)
		{
			this.List.Insert(inIndex, inPair);
		}

		/// <summary>
		/// Removes a KeyValuePair from the collection.
		/// </summary>
		public void Remove(KeyValuePair inPair)
		{
			// Matches by equal Key and Value rather than by the Equals test that Contains and
			// IndexOf use, removes only the first match, and does nothing when none matches.
			foreach (KeyValuePair pair in List)
			{
				if (pair.Key == inPair.Key && pair.Value == inPair.Value)
				{
					this.List.Remove(pair);
					// Leaving at once is required: the list was just changed, so moving the
					// enumerator on would throw InvalidOperationException.
					break;
				}
			}
		}

		/// <summary>
		/// Tests whether a KeyValuePair is contained within the collection.
		/// </summary>
		public bool Contains(KeyValuePair inPair)
		{
			return this.List.Contains(inPair);
		}

		/// <summary>
		/// Returns the index of the specified KeyValuePair.
		/// </summary>
		public int IndexOf(KeyValuePair inPair)
		{
			return this.List.IndexOf(inPair);
		}

		/// <summary>
		/// Copies the KeyValuePairCollection to an array.
		/// </summary>
		public void CopyTo(KeyValuePair[] inArray, int inIndex)
		{
			this.List.CopyTo(inArray, inIndex);
		}

		/// <summary>
		/// Creates a KeyValuePair from two strings and adds it to the collection.
		/// </summary>
		public void AddPairFromStrings(string inKey, string inValue)
		{
			this.List.Add(new KeyValuePair(inKey, inValue));
		}

		/// <summary>
		/// Adds the contents of another KeyValuePairCollection to this collection.
		/// </summary>
		public void AddCollection(KeyValuePairCollection inCollection)
		{
			// inCollection must not be this collection, since adding to a list while enumerating
			// it throws InvalidOperationException; the same pair objects end up in both
			// collections.
			foreach (KeyValuePair pair in inCollection)
			{
				this.List.Add(pair);
			}
		}

		/// <summary>
		/// Returns a KeyValuePairCollection with all KeyValuePairs that have a matching key.
		/// Does not remove pairs from this collection
		/// </summary>
		public KeyValuePairCollection PairsForKey(string inKey)
		{
			// The result holds the same pair objects in their original order, which is what lets
			// ReplaceKeyValue and ReplaceKeyAndValue edit this collection through it.
			KeyValuePairCollection foundPairs = new KeyValuePairCollection();
			foreach (KeyValuePair pair in List)
			{
				if (pair.Key == inKey)
				{
					foundPairs.Add(pair);
				}
			}

			return foundPairs;
		}

		/// <summary>
		/// Returns a KeyValuePairCollection with all KeyValuePairs that have <br />
		/// a matching Value. Does not remove pairs from this collection
		///  </summary>
		public KeyValuePairCollection PairsForValue(string inValue)
		{
			KeyValuePairCollection foundPairs = new KeyValuePairCollection();
			foreach (KeyValuePair pair in List)
			{
				if (pair.Value == inValue)
				{
					foundPairs.Add(pair);
				}
			}

			return foundPairs;
		}

		/// <summary>
		/// Determines if any item contains a KeyValuePair with the specified key.
		/// </summary>
		public bool HasPairWithKey(string inKey)
		{
			bool foundPair = false;
			foreach (KeyValuePair pair in List)
			{
				if (pair.Key == inKey)
				{
					foundPair = true;
					break;
				}
			}

			return foundPair;
		}

		/// <summary>
		/// Determines if any item contains a KeyValuePair with the specified value.
		/// </summary>
		public bool HasPairWithValue(string inValue)
		{
			bool foundPair = false;
			foreach (KeyValuePair pair in List)
			{
				if (pair.Value == inValue)
				{
					foundPair = true;
					break;
				}
			}

			return foundPair;
		}

		/// <summary>
		/// Determines if this collection has a pair with both the inKey and inValue passed in.
		/// </summary>
		public bool HasPairWithKeyAndValue(string inKey, string inValue)
		{
			bool foundPair = false;
			foreach (KeyValuePair pair in List)
			{
				if (pair.Key == inKey && pair.Value == inValue)
				{
					foundPair = true;
					break;
				}
			}

			return foundPair;
		}

		/// <summary>
		/// Returns the number of KeyValuePairs in the collection that has a matching key
		/// </summary>
		public int NumberOfPairsWithKey(string inKey)
		{
			int numInstances = 0;
			// Counts by building the full match collection; for [a=1, b=2, a=3] and key a this
			// gives 2.
			KeyValuePairCollection instances = PairsForKey(inKey);
			if (instances != null)
			{
				numInstances = instances.Count;
			}

			return numInstances;
		}

		/// <summary>
		/// Returns the value of the first instance of a KeyValuePair that has the specified Key. <br />
		/// If no KeyValuePair with that key is found, then null is returned.  <br />
		/// Otherwise it returns the Value of the first KeyValuePair. <br />
		/// </summary>
		public string ValueForKey(string inKey)
		{
			string result = null;
			KeyValuePairCollection foundPairs = PairsForKey(inKey);
			if (foundPairs != null)
			{
				if (foundPairs.Count > 0)
				{
					// Only the first match in list order is used; a stored null Value also gives
					// null, just as a missing key does.
					result = foundPairs[0].Value;
				}
			}

			return result;
		}

		/// <summary>
		/// Determines whether the value for the given key is a scriptVar (like $luNamePrefix$)
		/// </summary>
		public bool ValueForKeyIsFree(string inKey)
		{
			bool foundIt = false;
			KeyValuePairCollection foundPairs = PairsForKey(inKey);
			// Only the first pair with the key is checked; a later pair with the same key that
			// holds a placeholder does not count.
			if (foundPairs != null && foundPairs.Count > 0 && foundPairs[0].ValueIsFreeParam)
			{
				foundIt = true;
			}

			return foundIt;
		}

		/// <summary>
		/// Converts the KeyValuePairCollection back to a comma-delimited list
		/// </summary>
		public override string ToString()
		{
			string result = string.Empty;
			// count tracks the position so a comma goes only between pairs: three pairs give
			// "p1,p2,p3" and an empty collection gives an empty string.
			int count = 0;
			foreach (KeyValuePair temp in this)
			{
				result += temp.ToString();
				if (count < (this.Count - 1))
				{
					result += ",";
				}

				count++;
			}
			return result;
		}

    /// <summary>
    /// Replaces the the key and value for the given inKey with the new inKey and inValue
    ///  <para />
    /// Assumes there is only one KeyValuePair with that key
    /// </summary>
    public void ReplaceKeyAndValue(string inKey, string inNewKey, string inValue)
    {
      KeyValuePairCollection existingPairs = PairsForKey(inKey);
      if (existingPairs != null)
      {
        if (existingPairs.Count > 0)
        {
          // Edits the stored pair itself, since the found collection shares it, and only the first
          // pair with inKey changes; for [a=1], ReplaceKeyAndValue("a","b","2") leaves [b=2].
          existingPairs[0].Value = inValue;
          existingPairs[0].Key = inNewKey;
        }
        else
        {
          // With no pair for inKey, a pair under inNewKey is appended instead, so inKey itself is
          // never added.
          this.Add(new KeyValuePair(inNewKey, inValue));
        }
      }
    }

    /// <summary>
    /// Replaces the value in the KeyValuePair with the given inKey with the inValue
    ///  <para />
    /// Assumes there is only one KeyValuePair with that key
    /// </summary>
    public void ReplaceKeyValue(string inKey, string inValue)
    {
      KeyValuePairCollection existingPairs = PairsForKey(inKey);
      if (existingPairs != null)
      {
        if (existingPairs.Count > 0)
        {
          // Only the first pair with inKey gets the new value; later pairs with that key keep
          // theirs.
          existingPairs[0].Value = inValue;
        }
        else
        {
          // A missing key is appended at the end, so calling this twice with the same key leaves a
          // single pair for it.
          this.Add(new KeyValuePair(inKey, inValue));
        }
      }
    }
  }
}
