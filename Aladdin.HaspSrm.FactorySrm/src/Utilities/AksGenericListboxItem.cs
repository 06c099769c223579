/*
 * Holds a display text, an optional tooltip and an arbitrary tag object for one list entry.
 * ToString returns the text, so list controls that render items through ToString display Text,
 * while Tag carries the value the caller reads back.
 */
namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
    public class AksGenericListboxItem
    {
        #region Ctors
        /// <summary>
        /// ToolTip stays null when this constructor is used.
        /// </summary>
        public AksGenericListboxItem(string inText, object inTag)
        {
            _itemPresentedText = inText;
            _itemTag = inTag;
        }
        public AksGenericListboxItem(string inText, string inToolTip, object inTag)
        {
            _itemPresentedText = inText;
            _toolTip = inToolTip;
            _itemTag = inTag;
        }
        #endregion

        #region Overridden Methods
        public override string ToString()
        {
            return _itemPresentedText;
        }
        #endregion

        #region Fields
        protected string _itemPresentedText;
        protected object _itemTag;
        protected string _toolTip;
        #endregion

        #region Properties
        public string Text
        {
            get { return _itemPresentedText; }
            set { _itemPresentedText = value; }
        }

        public string ToolTip
        {
            get { return _toolTip; }
            set { _toolTip = value;}
        }
        public object Tag
        {
            get { return _itemTag; }
            set { _itemTag = value; }
        }
        #endregion
    }
}
