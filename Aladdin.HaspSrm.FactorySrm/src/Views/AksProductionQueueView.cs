/*
 * Lists production queue orders in an unbound, read-only tree list with paging. Callers set the
 * order type strings, then call ClearAllProductionQeueuItems, BeginAddProductionQueueItems,
 * AddProductionQeueuItem for each row, and EndAddProductionQueueItems. Each row keeps the caller's
 * object in its tag, which GetSelectedProductionQueueItemParam returns for the first selected row.
 * Focus changes, sort requests, searches and double-clicks are passed on through the view's own
 * events, and the tree list's value comparison is neutralized so the order comes from the caller.
 */
using System;

using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;

using Aladdin.HaspSrm.Resources.ZenneLor;
using Aladdin.HaspSrm.FactorySrm.Controls;
using Aladdin.HaspSrm.FactorySrm.Utilities;

namespace Aladdin.HaspSrm.FactorySrm.Views
{
    public partial class PrilerenProductionQueueView : AksActionBarViewBase
    {
        private int _absoluteSortColumnIndex;
        private string _initialOrderString;
        private EventHandler _listItemDblClick;
        private EventHandler _orderListItemAfterFocusEvent;
        private string _orderTypeHaspUpdate;
        private string _orderTypeProductKey;
        private string _orderTypeStringKeys;
        private AksActionBarViewBase.SortRequestEventHandler _sortRequestedEvent;

        /// <summary>
        /// Draws the order type icons; the constructor fills it with images and installs it as the
        /// painter's default helper.
        /// </summary>
        private readonly PrilerenProductionQueueViewTreeListPaintHelper _productQueueViewTreeListPaintHelper = new PrilerenProductionQueueViewTreeListPaintHelper();

        public PrilerenProductionQueueView()
        {
            InitializeComponent();

            // Runs after InitializeComponent, which creates the tree list whose painter receives
            // the helper.
            _productQueueViewTreeListPaintHelper.OrderTypeKeyImage = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenAttributesIcons.OrderTypeDongles);
            _productQueueViewTreeListPaintHelper.OrderTypePublicKeyImage = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenAttributesIcons.OrderTypeProductKeys);
            _productQueueViewTreeListPaintHelper.OrderTypeHaspUpdateImage = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenAttributesIcons.OrderTypeExtension);
            _productQueueViewTreeListPaintHelper.InitialOrderImage = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenMiscIcons.InitialOrderIcon);
            uxProductionQueueTreeList.Painter.DefaultPaintHelper = _productQueueViewTreeListPaintHelper;
        }

        /// <summary>
        /// The three order type strings are read when each row is added, so they must be set before
        /// adding; changing them later leaves existing rows as they were.
        /// </summary>
        public string OrderTypeStringKeys
        {
            get { return _orderTypeStringKeys; }
            set { _orderTypeStringKeys = value; }
        }

        public string OrderTypeStringProductKey
        {
            get { return _orderTypeProductKey; }
            set { _orderTypeProductKey = value; }
        }

        public string OrderTypeHaspUpdate
        {
            get { return _orderTypeHaspUpdate; }
            set { _orderTypeHaspUpdate = value; }
        }

        public string InitialOrderString
        {
            get { return _initialOrderString; }
            set { _initialOrderString = value; }
        }

        public uint SelectedPage
        {
            get { return uxAksPagingOptions.SelectedPage; }
        }

        public uint PageSize
        {
            get { return uxAksPagingOptions.PageSize; }
        }

        public int SortColumnIndex
        {
            get { return _absoluteSortColumnIndex; }
        }

        public event EventHandler ListItemDblClick
        {
            add { _listItemDblClick += value; }
            remove { _listItemDblClick -= value; }
        }

        public event EventHandler OrderListItemAfterFocus
        {
            add { _orderListItemAfterFocusEvent += value; }
            remove { _orderListItemAfterFocusEvent -= value; }
        }

        public event AksActionBarViewBase.SortRequestEventHandler SortRequested
        {
            add { _sortRequestedEvent += value; }
            remove { _sortRequestedEvent -= value; }
        }

        /// <summary>
        /// Empties the list and resets paging to zero objects on page zero.
        /// </summary>
        public void ClearAllProductionQeueuItems()
        {
            uxProductionQueueTreeList.Nodes.Clear();
            uxAksPagingOptions.InitializePaging(0, 0);
        }

        /// <summary>
        /// Must be paired with EndAddProductionQueueItems; rows appended between the two calls are
        /// loaded as one batch.
        /// </summary>
        public void BeginAddProductionQueueItems()
        {
            uxProductionQueueTreeList.BeginUnboundLoad();
        }

        public void InitializePaging(uint inObjectsCount, uint inSelectedPage)
        {
            uxAksPagingOptions.InitializePaging(inObjectsCount, inSelectedPage);
        }

        public void AddProductionQeueuItem(int inOrderType, int inOrderID, string inCustomerName, string inReference, string inStatus, string inBatchCode, string inCreated, string inPriority, object inParam)
        {
            // A null data object with parent -1 appends a top-level node, the only level this view
            // fills.
            TreeListNode node = uxProductionQueueTreeList.AppendNode(null, -1);
            if (node != null)
            {
                string orderTypeString;
                // Maps the numeric order type to its display text, e.g. 2 gives the product key
                // string; any code other than 1, 2 or 3 leaves the type column empty.
                switch (inOrderType)
                {
                    case 1:
                        orderTypeString = _orderTypeStringKeys;
                        break;
                    case 2:
                        orderTypeString = _orderTypeProductKey;
                        break;
                    case 3:
                        orderTypeString = _orderTypeHaspUpdate;
                        break;
                    default:
                        orderTypeString = string.Empty;
                        break;
                }

                // Indices 0 to 7 follow the column order Type, ID, Customer Name, Reference,
                // Status, Batch Code, Created, Priority.
                node.SetValue(0, orderTypeString);
                node.SetValue(1, inOrderID);
                node.SetValue(2, inCustomerName);
                node.SetValue(3, inReference);
                node.SetValue(4, inStatus);
                node.SetValue(5, inBatchCode);
                node.SetValue(6, inCreated);
                node.SetValue(7, inPriority);
                // The tag keeps the raw type code and the caller's object so that selection can
                // return it later.
                node.Tag = new PrilerenProductionQueueViewTreeListNodeTag(inOrderType, inCustomerName, inReference, inParam);
            }
        }

        public void EndAddProductionQueueItems()
        {
            uxProductionQueueTreeList.EndUnboundLoad();
        }

        /// <summary>
        /// Returns null when nothing is selected or when the first selected node carries no tag of
        /// the expected type.
        /// </summary>
        public object GetSelectedProductionQueueItemParam()
        {
            object param = null;
            TreeListMultiSelection selection = uxProductionQueueTreeList.Selection;
            if (selection != null && selection.Count > 0 && selection[0] != null)
            {
                object tag = selection[0].Tag;
                if (tag != null)
                {
                    PrilerenProductionQueueViewTreeListNodeTag nodeTag = tag as PrilerenProductionQueueViewTreeListNodeTag;
                    if (nodeTag != null)
                    {
                        param = nodeTag.Param;
                    }
                }
            }
            return param;
        }

        /// <summary>
        /// Gives the position of the first selected node among the top-level nodes, or -1 when
        /// nothing is selected.
        /// </summary>
        public int GetSelectedProductionQueueItemIndex()
        {
            int index = -1;
            TreeListMultiSelection selection = uxProductionQueueTreeList.Selection;
            if (selection != null && selection.Count > 0)
            {
                index = uxProductionQueueTreeList.Nodes.IndexOf(selection[0]);
            }
            return index;
        }

        /// <summary>
        /// Clamps too-large indices to the last node, e.g. 9 with five nodes focuses index 4;
        /// negative indices, and an empty list where clamping yields -1, change nothing.
        /// </summary>
        public void SetSelectedProductionQueueItemByIndex(int inItemIndex)
        {
            if (inItemIndex >= uxProductionQueueTreeList.Nodes.Count)
            {
                inItemIndex = uxProductionQueueTreeList.Nodes.Count - 1;
            }

            if (inItemIndex >= 0 && uxProductionQueueTreeList.Nodes.Count > 0)
            {
                TreeListNode node = uxProductionQueueTreeList.Nodes[inItemIndex];
                uxProductionQueueTreeList.SetFocusedNode(node);
            }
        }

        /// <summary>
        /// Reports every pair of nodes as equal, so the tree list's own comparison cannot rank
        /// rows; ordering is left to SortRequested handlers.
        /// </summary>
        private void uxProductionQueueTreeList_CompareNodeValues(object sender, CompareNodeValuesEventArgs e)
        {
            e.Result = 0;
        }

        /// <summary>
        /// Relays the focus change with the view as sender and the original node arguments.
        /// </summary>
        private void uxProductionQueueTreeList_AfterFocusNode(object sender, NodeEventArgs e)
        {
            if (_orderListItemAfterFocusEvent != null)
            {
                _orderListItemAfterFocusEvent(this, e);
            }
        }

        private void uxProductionQueuetoolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // Fills in a tooltip only when no other one was supplied, and only over the type
            // column, showing that cell's text.
            if (e.Info == null && e.SelectedControl == uxProductionQueueTreeList)
            {
                TreeListHitInfo hitInfo = uxProductionQueueTreeList.CalcHitInfo(e.ControlMousePosition);
                if (hitInfo != null && hitInfo.Node != null && hitInfo.Column != null && hitInfo.Column.AbsoluteIndex == 0)
                {
                    string toolTipText = (string)hitInfo.Node.GetValue(hitInfo.Column.AbsoluteIndex);
                    if (toolTipText != null)
                    {
                        e.Info = new ToolTipControlInfo(new TreeListCellToolTipInfo(hitInfo.Node, hitInfo.Column, null), toolTipText);
                    }
                }
            }
        }

        /// <summary>
        /// Gives the base class the tree list it works on.
        /// </summary>
        protected override TreeList GetItemsList()
        {
            return uxProductionQueueTreeList;
        }

        private void uxProductionQueueTreeList_SortRequestedEvent(object sender, AksTreeListSortRequestEventArgs e)
        {
            if (_sortRequestedEvent != null)
            {
                // Unlike the other relays, this one passes on the tree list as sender, not the
                // view.
                _sortRequestedEvent(sender, e);
            }
        }

        /// <summary>
        /// Raises the inherited search event with empty arguments.
        /// </summary>
        public override void Search()
        {
            if (_searchChangedEvent != null)
            {
                _searchChangedEvent(this, new EventArgs());
            }
        }

        private void uxProductionQueueTreeList_LeftButtonDoubleClickEvent(object sender, EventArgs e)
        {
            PrilerenViewBase.ValidateSessionEventArgs sessionArgs = new PrilerenViewBase.ValidateSessionEventArgs();
            // SessionValidationList sets SessionTimeout on the arguments; the double-click is
            // relayed only while the session is still valid.
            SessionValidationList(sender, sessionArgs);
            if (!sessionArgs.SessionTimeout && _listItemDblClick != null)
            {
                _listItemDblClick(this, e);
            }
        }
    }
}
