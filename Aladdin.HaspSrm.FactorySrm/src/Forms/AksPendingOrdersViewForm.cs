/*
 * Shows pending orders as rows in a tree list and turns overwrite clicks, order-link clicks and
 * cell double-clicks into public events, leaving every decision to subscribers. Callers fill the
 * list by calling BeginAddOrders, then AddPendingOrderCode once per order, then EndAddOrders,
 * attaching any object to each row. They read that object back for the first selected row. The
 * double-click event depends on MouseDown running first, which records whether the press was a
 * left multi-click on a cell.
 */
using System;
using System.Windows.Forms;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.HaspSrm.Resources.ZenneLor;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using System.Drawing;
using Aladdin.HaspSrm.FactorySrm.Controls;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    public partial class AksPendingOrdersViewForm : AksForm                    
    {
        #region subscribe to events
      
        //overwrite button
        private EventHandler _uxOverwriteButtonClickEvent = null;
        /// <summary>
        /// Hand-written accessors keep the delegate in a private field so the click handler can
        /// test it for null before raising it.
        /// </summary>
        public event EventHandler OverwriteButtonClick
        {
            add { _uxOverwriteButtonClickEvent += value; }
            remove { _uxOverwriteButtonClickEvent -= value; }
        }
        //order hyper link click
        private EventHandler _uxViewOrderLinkClickEvent = null;
        public event EventHandler ViewOrderLinkClick
        {
            add { _uxViewOrderLinkClickEvent += value; }
            remove { _uxViewOrderLinkClickEvent -= value; }
        }
        //order list mouse double-click event
        private EventHandler _listItemDblClick;
        public event EventHandler ListItemDblClick
        {
            add { _listItemDblClick += value; }
            remove {_listItemDblClick -= value; }
        }
        #endregion
        //===============================================
        //public methods and properties
        public string PendingOrdersMessage { set { uxProductionMessageLable.Text = value; } }
        /// <summary>
        /// Write-only; the tooltip text comes from the caller.
        /// </summary>
        public string OverwriteButtonToolTip { set { uxOverwriteButton.ToolTip = value; } }

        #region constructor
        public AksPendingOrdersViewForm()
        {
            InitializeComponent();
            // Images are assigned after InitializeComponent because the buttons exist only once it
            // has run.
            Image imgOk = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionInWindowsButtonsIcons.Overwrite);
            Image imgCancel = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionInWindowsButtonsIcons.CloseWindow);
            this.uxOverwriteButton.Image = imgOk;
            this.uxCanelButton.Image = imgCancel;
        }
        #endregion
        //===============================================
        #region interface methods
        public void ClearAllOrders() { this.uxPendingOrdersTreeList.Nodes.Clear(); }
        /// <summary>
        /// Defers tree list updates until EndAddOrders; the two calls must be paired around the
        /// AddPendingOrderCode calls.
        /// </summary>
        public void BeginAddOrders() { this.uxPendingOrdersTreeList.BeginUnboundLoad(); }
        public void EndAddOrders() { this.uxPendingOrdersTreeList.EndUnboundLoad(); }
        public void AddPendingOrderCode(string inId, string inRef, string inDescription, object inParam)
        {
            // A null parent makes every order a top-level node, so the list stays flat.
            TreeListNode aNode = this.uxPendingOrdersTreeList.AppendNode(null, -1);
            // Indices 0, 1 and 2 follow the column order given in AddRange: OrderId, Order Ref,
            // Order Description.
            aNode.SetValue(0, inId);
            aNode.SetValue(1, inRef);
            aNode.SetValue(2, inDescription);
            // The caller's object travels with the row and comes back from
            // GetSelectedPendingOrderTag.
            aNode.Tag = inParam;
        }

        public object GetSelectedPendingOrderTag()
        {
            object selectedTag = null;
            // Returns null when nothing is selected; if several rows are selected, only the first
            // one counts.
            TreeListMultiSelection selection = this.uxPendingOrdersTreeList.Selection;
            if(selection!=null)
                if (selection.Count > 0)
                    if (selection[0] != null)
                    {
                        selectedTag = selection[0].Tag;
                    }

            return selectedTag;
        }       
        #endregion

        //-----------------------------------------------
        #region events handling
       
        //===============================================
        //===============================================
        //overwrite button clicked
        private void uxOverwriteButton_Click(object sender, EventArgs e)
        {
            if ((this._uxOverwriteButtonClickEvent != null))
            {
             // The button is passed on as sender unchanged.
             _uxOverwriteButtonClickEvent(sender, e);
            }
        }
        //order list mouse double-click event
        private void uxPendingOrdersTreeList_DoubleClick(object sender, EventArgs e)
        {
            // Forwards only when the MouseDown just before this flagged a left double-click on a
            // cell, and sends the form itself as sender.
            if ((this._listItemDblClick != null) && _LeftMouseDblClicked)
            {
               _listItemDblClick(this, e);
            }
        }

        /// <summary>
        /// Written on every MouseDown and read by the DoubleClick handler.
        /// </summary>
        private bool _LeftMouseDblClicked = false;
        //used for check mouse double click event
        private void uxPendingOrdersTreeList_MouseDown(object sender, MouseEventArgs e)
        {
            TreeListHitInfo hitInfo = this.uxPendingOrdersTreeList.CalcHitInfo(new Point(e.X, e.Y));
            bool isCellClicked = (hitInfo.HitInfoType == HitInfoType.Cell);
            // For example, a right-button double-click or a double-click on a column header leaves
            // this false, so no ListItemDblClick is raised.
            _LeftMouseDblClicked = (e.Button == MouseButtons.Left) && (e.Clicks > 1) && isCellClicked;
        }
        //hyperlink order code clicked
        private void uxHyperLinkEdit_Click(object sender, EventArgs e)
        {
            if ((this._uxViewOrderLinkClickEvent != null))
            {
                // The sender is passed through as received, unlike ListItemDblClick, which sends
                // the form.
                _uxViewOrderLinkClickEvent(sender, e);
            }
        }
        #endregion
    }
}
