/*
 * Pairs a display text with a PageSizes value, both fixed at construction and read-only
 * afterwards; ToString returns the text so a list shows it, while PageSizes carries the value.
 */
namespace Aladdin.HaspSrm.FactorySrm.Controls
{
    internal class PageSizeItemInfo
    {
        // Fields
        private readonly string _itemText;
        private readonly PageSizes _pageSizes;

        // Methods
        public PageSizeItemInfo(string inText, PageSizes inPageSizes)
        {
            this._itemText = inText;
            this._pageSizes = inPageSizes;
        }

        public override string ToString()
        {
            return this._itemText;
        }

        // Properties
        public string Text
        {
            get
            {
                return this._itemText;
            }
        }

        public PageSizes PageSizes
        {
            get
            {
                return this._pageSizes;
            }
        }
    }
}
