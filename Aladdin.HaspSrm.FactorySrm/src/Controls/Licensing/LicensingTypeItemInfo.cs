/*
 * Pairs a caption with an integer type code, which Type exposes, and the caption is what the item
 * displays.
 */
using System;

namespace Aladdin.HaspSrm.FactorySrm.Controls.Licensing
{
    public class LicensingTypeItemInfo
    {
        private int _itemType;
        private string _itemText = string.Empty;

        public LicensingTypeItemInfo(string inText, int inItemType)
        {
            _itemText = inText;
            _itemType = inItemType;
        }

        public string Text
        {
            get { return _itemText; } set { _itemText = value; }
        }

        public int Type
        {
            get { return _itemType; } set { _itemType = value; }
        }

        /// <summary>
        /// Returns only the caption, so a control that lists items through ToString shows Text
        /// rather than the class name; this is null if Text was given null.
        /// </summary>
        public override string ToString()
        {
            return _itemText;
        }
    }
}
