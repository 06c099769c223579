/*
 * A named group of mission bar items that MissionBar turns into one expanded group; the Items
 * collection exists from construction and its property has no setter.
 */
namespace Aladdin.CustomControls
{
	/// <summary>A named category holding mission bar items</summary>
	public class MissionBarCategory
	{
		protected string _categoryName;
		protected MissionBarItemCollection _ItemsCollection = new MissionBarItemCollection();

		public MissionBarCategory()
		{
		}

		public MissionBarCategory(string inCategoryName)
		{
			_categoryName = inCategoryName;
		}

		public MissionBarItemCollection Items
		{
			get { return _ItemsCollection; }
		}

		public string CategoryName
		{
			get { return _categoryName; }
			set { _categoryName = value; }
		}
	}
}
