/*
 * Pairs a display string with a vendor object, so a list entry can show text while carrying the
 * vendor it stands for; ToString returns only the stored text.
 */
using COMMON = Aladdin.HaspSrm.FactorySrm.Managers;
using FACTORY = Aladdin.VendorCenter.FactoryDB;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
	// Элемент списка вендоров
	// =======================================================================
	class VendorItemInfo
	{
		private string _itemText;				// Текст элемента

		// Вендор, который содержит элемент
		private FACTORY.IVendor _itemVendor;   
	
		// -------------------------------------------------------------------
		// Свойства элемента
		// -------------------------------------------------------------------
		public string Text 
		{ 
			get { return _itemText; } 
			set { _itemText = value; }
		}
		public FACTORY.IVendor Vendor
		{ 
			get { return _itemVendor; } 
			set { _itemVendor = value; }
		}
		
		// -------------------------------------------------------------------
		// Конструктор
		// -------------------------------------------------------------------
		public VendorItemInfo()
		{
			// A default item starts with empty text and no vendor, so ToString gives an empty
			// string, not null.
			_itemText = string.Empty;
			_itemVendor = null;
		}
		public VendorItemInfo(string inText, FACTORY.IVendor inVendor)
		{
			// Both arguments are stored as given, unchecked; a null text makes ToString return
			// null.
			_itemText = inText;
			_itemVendor = inVendor;
		}
		
		// Текст элемента
        public override string ToString()
        {
            // The vendor never appears in the displayed string.
            return _itemText;
        }
    }
}
