/*
 * Holds the ActionBarItem objects that an ActionBar turns into links. Each typed member forwards
 * to the untyped list kept by CollectionBase, so the order in which items are added is the order
 * they are displayed.
 */
using System.Collections;

namespace Aladdin.CustomControls
{
	/// <summary>
	/// Action bar item collection.
	/// </summary>
	public class ActionBarItemCollection : CollectionBase
	{
		public ActionBarItem this[int inIndex]
		{
			get 
			{
				return (ActionBarItem)List[inIndex];
			}
			set 
			{
				List[inIndex] = value;
			}
		}

		public void AddRange(ActionBarItem[] inItems)
		{
			// Adds straight to InnerList, so unlike Add and Insert it skips the CollectionBase
			// OnValidate and OnInsert hooks; items keep the array's order.
			InnerList.AddRange(inItems);
		}

		public int Add(ActionBarItem inItem)
		{
			return List.Add(inItem);
		}

		public void Insert(int inIndex, ActionBarItem inItem)
		{
			List.Insert(inIndex, inItem);
		}

		public void Remove(ActionBarItem inItem)
		{
			List.Remove(inItem);
		}

		public bool Contains(ActionBarItem inItem)
		{
			return List.Contains(inItem);
		}

		public int IndexOf(ActionBarItem inItem)
		{
			return List.IndexOf(inItem);
		}

		public void CopyTo(ActionBarItem[] inArray, int inIndex)
		{
			List.CopyTo(inArray, inIndex);
		}
	}
}
