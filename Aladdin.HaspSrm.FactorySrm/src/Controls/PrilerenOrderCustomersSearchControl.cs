/*
 * Shows one page of customers in a tree list, with a pager below it, and lets the host read back
 * which customer is chosen. The host fills a page by calling ClearAllCustomers, then
 * BeginAddCustomers, then AddCustomer once per row, then EndAddCustomers. Each row keeps the
 * host's own object in its node Tag, and GetSelectedCustomerTag hands that object back. A mouse-up
 * on a column header records that column's absolute index and sort order. A mouse-up on a cell
 * raises ListItemClick. Page changes in the pager are passed on through PageChangedEvent.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace Aladdin.HaspSrm.FactorySrm.Controls
{
    public partial class PrilerenOrderCustomersSearchControl : UserControl
    {
        /// <summary>
        /// Raised only on a mouse-up over a data cell, and only when a handler is attached; the
        /// event args are the original MouseEventArgs.
        /// </summary>
        public event EventHandler ListItemClick
        {
            add { _listItemClickEvent += value; }
            remove { _listItemClickEvent -= value; }
        }

        public event EventHandler CustomersListItemAfterFocus
        {
            add { _customersListItemAfterFocusEvent += value; }
            remove { _customersListItemAfterFocusEvent -= value; }
        }

        /// <summary>
        /// Passed on from the pager's PageChanged, with the pager itself as sender rather than this
        /// control.
        /// </summary>
        public event EventHandler PageChangedEvent
        {
            add { _pageChangedEvent += value; }
            remove { _pageChangedEvent -= value; }
        }

        public uint SelectedPage { get { return this.uxPrilerenPagingOptions.SelectedPage; } }
        /// <summary>
        /// Holds the AbsoluteIndex of the last header clicked, and is 0 until a header has been
        /// clicked.
        /// </summary>
        public int SortColumnIndex { get { return _absoluteSortColumnIndex; } }
        public SortOrder ItemSortOrder { get { return _sortOrder; } }

        /// <summary>
        /// Setting this moves the column whose FieldName equals the value (for example "E-mail") to
        /// the leftmost visible position; an empty value or an unknown name changes nothing.
        /// </summary>
        public string FirstColumn
        {
            get { return _firstColumn; }
            set
            {
                _firstColumn = value;
                SetFirstColumn();
            }
        }

        private string _firstColumn = string.Empty;

        //																												//
        // The Ctor...																									//
        //																												//
        public PrilerenOrderCustomersSearchControl()
        {
            //																											//
            // Standard win control initialization.																		//
            //																											//
            InitializeComponent();

            //																											//
            // Here we do our win control initialization: 																//
            //																											//
            //	 Hook up all relevant controls events.																	//
            //
            uxPrilerenPagingOptions.PageChanged += new EventHandler(uxPrilerenPagingOptions_PageChangedEvent);
            // Turns off the choice of page size, so callers page only by page number.
            uxPrilerenPagingOptions.EnablePageSizes = false;
        }

        /// <summary>
        /// Pair each call with EndAddCustomers; the rows added in between are laid out once, at the
        /// end.
        /// </summary>
        public void BeginAddCustomers()
        {
            uxCustomersTreeList.BeginUnboundLoad();
        }

        public void EndAddCustomers()
        {
            uxCustomersTreeList.EndUnboundLoad();
        }

        public void ClearAllCustomers()
        {
            uxCustomersTreeList.Nodes.Clear();
        }

        /// <summary>
        /// Counts only the top-level nodes, and returns 0 if reading the count throws.
        /// </summary>
        public Int32 GetItemsCount()
        {
            Int32 retCustomersCount = 0;
            try
            {
                retCustomersCount = uxCustomersTreeList.Nodes.Count;
            }
            catch
            {
                retCustomersCount = 0;
            }
            return retCustomersCount;
        }

        /// <summary>
        /// This swaps two columns: the matched column and Columns[0], which is the Name column by
        /// designer order. Columns[0] is first parked at visible index 10, out of the way, so the
        /// matched column's old position can be saved and then given to it. For example, if
        /// "E-mail" is at visible index 3, Name goes to 10, sizeMoved becomes 3, E-mail goes to 0,
        /// and Name comes back at 3. A match already at index 0 is left as it is.
        /// </summary>
        private void SetFirstColumn()
        {
            if (string.IsNullOrEmpty(_firstColumn) == false)
            {
                int sizeMoved = 0;
                foreach (TreeListColumn col in uxCustomersTreeList.Columns)
                {
                    if (col.FieldName == _firstColumn && col.VisibleIndex > 0)
                    {
                        uxCustomersTreeList.Columns[0].VisibleIndex = 10;
                        sizeMoved = col.VisibleIndex;
                        col.VisibleIndex = 0;
                        uxCustomersTreeList.Columns[0].VisibleIndex = sizeMoved;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Passes straight to the pager, which works out the pages from the total object count.
        /// </summary>
        public void InitializePaging(UInt32 inObjectsCount, UInt32 inSelectedPage)
        {
            uxPrilerenPagingOptions.InitializePaging(inObjectsCount, inSelectedPage);
        }

        /// <summary>
        /// AppendNode(null, -1) adds the row at the top level, so Nodes.Count and Nodes.IndexOf see
        /// it; inOrderCustomerInfo is kept as given in Tag.
        /// </summary>
        public void AddCustomer(string inCustomerName, string inCustomerRef, Int32 inCustomerID, string inCustomerEmail, string inCustomerAddress, string inCustomerZipCode, string inCustomerTelephone, string inCustomerFax, Object inOrderCustomerInfo)
        {
            TreeListNode node = uxCustomersTreeList.AppendNode(null, -1);

            node.SetValue(uxNameColumn, inCustomerName);
            node.SetValue(uxRefColumn, inCustomerRef);
            node.SetValue(uxIdColumn, inCustomerID);
            node.SetValue(uxMailColumn, inCustomerEmail);
            node.SetValue(uxAddressColumn, inCustomerAddress);
            node.SetValue(uxZipColumn, inCustomerZipCode);
            node.SetValue(uxTelColumn, inCustomerTelephone);
            node.SetValue(uxFaxColumn, inCustomerFax);

            node.Tag = inOrderCustomerInfo;
        }

        /// <summary>
        /// Reads only the first node of the selection, and returns null when nothing is selected.
        /// </summary>
        public Object GetSelectedCustomerTag()
        {
            Object retVal = null;
            TreeListMultiSelection tlmSelection = uxCustomersTreeList.Selection;

            if (tlmSelection != null)
            {
                if (tlmSelection.Count > 0)
                {
                    if (tlmSelection[0] != null)
                    {
                        retVal = tlmSelection[0].Tag;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Gives the selected node's position among the top-level nodes, or -1 when nothing is
        /// selected.
        /// </summary>
        public int GetSelectedCustomerIndex()
        {
            int retVal = -1;
            TreeListMultiSelection tlmSelection = uxCustomersTreeList.Selection;
            if (tlmSelection != null)
            {
                if (tlmSelection.Count > 0)
                {
                    retVal = uxCustomersTreeList.Nodes.IndexOf(tlmSelection[0]);
                }
            }
            return retVal;
        }

        /// <summary>
        /// An index past the end is clamped to the last row; for example, with 5 rows an index of 9
        /// becomes 4. A negative index, or an empty list, leaves the focus unchanged.
        /// </summary>
        public void SetSelectedCustomerByIndex(int inItemIndex)
        {
            if (inItemIndex >= uxCustomersTreeList.Nodes.Count)
            {
                inItemIndex = uxCustomersTreeList.Nodes.Count - 1;
            }

            if (inItemIndex >= 0 && uxCustomersTreeList.Nodes.Count > 0)
            {
                TreeListNode node = uxCustomersTreeList.Nodes[inItemIndex];
                uxCustomersTreeList.SetFocusedNode(node);
            }
        }

        //
        // Handle all the control's events.
        //
        private void uxCustomersTreeList_MouseUp(object sender, MouseEventArgs e)
        {
            // The mouse coordinates are relative to the tree list, which is what CalcHitInfo
            // expects.
            TreeListHitInfo hi = uxCustomersTreeList.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));

            // A header click only records the column and its SortOrder as they are at mouse-up; it
            // raises no event itself.
            if (hi.HitInfoType == HitInfoType.Column && hi.Column != null)
            {
                _absoluteSortColumnIndex = hi.Column.AbsoluteIndex;
                _sortOrder = hi.Column.SortOrder;
            }

            if (hi.HitInfoType == HitInfoType.Cell && _listItemClickEvent != null)
            {
                _listItemClickEvent(this, e);
            }
        }

        private void uxPrilerenPagingOptions_PageChangedEvent(object sender, EventArgs e)
        {
            if (_pageChangedEvent != null)
            {
                _pageChangedEvent(sender, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //EventHandler
        private System.EventHandler _customersListItemAfterFocusEvent;
        private System.EventHandler _listItemClickEvent;
        private System.EventHandler _pageChangedEvent;
        int _absoluteSortColumnIndex;
        SortOrder _sortOrder;
    }
}
