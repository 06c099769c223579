using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;
using Aladdin.HaspSrm.FactorySrm.Controls;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.HaspSrm.Resources;
using Aladdin.HaspSrm.Resources.ZenneLor;
using Aladdin.CustomControls;

namespace Aladdin.HaspSrm.FactorySrm.Views
{
    /// <summary>
    /// The OrderTaking view.
    /// </summary>
    public class AksOrderTakingView : AksActionBarViewBase
    {
        #region Private member variables.
        
        /// <summary>
        /// The order tree list paint helper.
        /// </summary>
        private readonly Aladdin.HaspSrm.FactorySrm.Utilities.AksOrderTakingViewTreeListPaintHelper
                                            _orderTreeListPaintHelper =
            new Aladdin.HaspSrm.FactorySrm.Utilities.AksOrderTakingViewTreeListPaintHelper();
            
        /// <summary>
        /// The absolute sort column index.
        /// </summary>
        private int _absoluteSortColumnIndex;

        /// <summary>
        /// The string representing the type of order taking view order string keys.
        /// </summary>
        private string _orderTypeStringKeys;

        /// <summary>
        /// The string representing the type of order taking view order product key.
        /// </summary>
        private string _orderTypeProductKey;

        /// <summary>
        /// The string representing the type of order taking view order hasp update.
        /// </summary>
        private string _orderTypeHaspUpdate;

        /// <summary>
        /// The string representing the initial order string image
        /// </summary>
        private string _intialOrderString;
        
        /// <summary>
        /// The list item double click event.
        /// </summary>
        private EventHandler _listItemDblClick;

        /// <summary>
        /// The list item after focus event.
        /// </summary>
        private EventHandler _ordersListItemAfterFocusEvent;
                
        /// <summary>
        /// The sort requested event.
        /// </summary>
        private SortRequestEventHandler _sortRequestedEvent;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="AksOrderTakingView"/> class. 
        /// Default constructor.
        /// </summary>
        public AksOrderTakingView()
        {
            InitializeComponent();

            // Set up the paint helper object that will render the order type column
            //	as string keys image, Product key image or Hasp Update image.
            _orderTreeListPaintHelper.OrderTypeKeyImage =
                PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenAttributesIcons.OrderTypeDongles);
            _orderTreeListPaintHelper.OrderTypePublicKeyImage =
                PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenAttributesIcons.OrderTypeProductKeys);

            _orderTreeListPaintHelper.OrderTypeHaspUpdateImage =
                PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenAttributesIcons.OrderTypeExtension);

            _orderTreeListPaintHelper.InitialOrderImage =
                PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenMiscIcons.InitialOrderIcon);

            uxOrdersTreeList.Painter.DefaultPaintHelper = _orderTreeListPaintHelper;

            _orderTypeStringKeys = string.Empty;
            _orderTypeProductKey = string.Empty;
            _orderTypeHaspUpdate = string.Empty;
            _intialOrderString = string.Empty;
        }

        #region Properties.

        /// <summary>
        /// Gets or sets the string representing the type of order taking view order string keys.
        /// </summary>
        public string OrderTypeStringKeys
        {
            get { return _orderTypeStringKeys; }
            set { _orderTypeStringKeys = value; }
        }

        /// <summary>
        /// Gets or sets the string representing the type of order taking view order product key.
        /// </summary>
        public string OrderTypeStringProductKey
        {
            get { return _orderTypeProductKey; }
            set { _orderTypeProductKey = value; }
        }

        /// <summary>
        /// Gets or sets the string representing the type of order taking view order hasp update.
        /// </summary>
        public string OrderTypeHaspUpdate
        {
            get { return _orderTypeHaspUpdate; }
            set { _orderTypeHaspUpdate = value; }
        }

        /// <summary>
        /// Gets or sets the string representing the initial order string image
        /// </summary>
        public string IntialOrderString
        {
            get { return _intialOrderString; }
            set { _intialOrderString = value; }
        }

        #endregion

        #region Paging Properties.

        /// <summary>
        /// Gets the current page.
        /// Ranges from 0 to PagesCount-1.
        /// </summary>
        public uint SelectedPage
        {
            get { return uxAksPagingOptions.SelectedPage; }
        }

        /// <summary>
        /// Gets the page size. Number of records per page.
        /// Ranges from AksPagingBar.AksPageSizes.MinPageSize to AksPagingBar.AksPageSizes.MaxPageSize 
        /// step by AksPagingBar.AksPageSizes.PageSizeStep.
        /// </summary>
        public uint PageSize
        {
            get { return uxAksPagingOptions.PageSize; }
        }

        /// <summary>
        /// Gets the sort column index.
        /// </summary>
        public int SortColumnIndex
        {
            get { return _absoluteSortColumnIndex; }
        }

        #endregion

        #region Events.

        /// <summary>
        /// Occurs when the list item is double clicked.
        /// </summary>
        public event EventHandler ListItemDblClick
		{
            add { _listItemDblClick += value; }
            remove { _listItemDblClick -= value; }
		}

        /// <summary>
        /// Represents the method that will handle the OrderListItemAfterFocus 
        /// event of a OrderTakingView class
        /// </summary>
        public event EventHandler OrderListItemAfterFocus
        {
            add { _ordersListItemAfterFocusEvent += value; }
            remove { _ordersListItemAfterFocusEvent -= value; }
        }

        /// <summary>
        /// Occurs when the sort is requested.
        /// </summary>
        public event SortRequestEventHandler SortRequested
        {
            add { _sortRequestedEvent += value; }
            remove { _sortRequestedEvent -= value; }
        }

        #endregion

        #region AksViewBase.

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
        }

        #endregion

        #region AksOrderTakingView members.

        /// <summary>
        /// Gets the new product order action bar handle.
        /// </summary>
        /// <returns>The new product order action bar handle.</returns>
        public object GetNewProductOrderActionBarHandle()
        {
            return uxActionBar;
        }

        /// <summary>
        /// Gets the order action bar handle.
        /// </summary>
        /// <returns>The order action bar handle.</returns>
        public object GetOrderActionBarHandle()
        {
            return uxActionBar;
        }

        /// <summary>
        /// Clears the action bar items.
        /// </summary>
        /// <param name="inActionBarHandle">The in action bar handle.</param>
        public void ClearActionBarItems(object inActionBarHandle)
        {
            ActionBar selActionBar = inActionBarHandle as ActionBar;
            if (selActionBar != null)
            {
                selActionBar.Actions.Clear();
            }
        }

        /// <summary>
        /// Adds the action bar item.
        /// </summary>
        /// <param name="inActionBarHandle">The in action bar handle.</param>
        /// <param name="inItem">The in item.</param>
        public void AddActionBarItem(object inActionBarHandle, ActionBarItem inItem)
        {
            ActionBar selActionBar = inActionBarHandle as ActionBar;
            if (selActionBar != null)
            {
                selActionBar.Actions.Add(inItem);
            }
        }

        /// <summary>
        /// Updates the action bar items.
        /// </summary>
        /// <param name="inActionBarHandle">The in action bar handle.</param>
        public void UpdateActionBarItems(object inActionBarHandle)
        {
            ActionBar selActionBar = inActionBarHandle as ActionBar;
            if (selActionBar != null)
            {
                selActionBar.RearrangeAllActions();
            }
        }

        /// <summary>
        /// Gets the action bar item by param.
        /// </summary>
        /// <param name="inActionBarHandle">The in action bar handle.</param>
        /// <param name="inParam">The in param.</param>
        /// <returns></returns>
        public ActionBarItem GetActionBarItemByParam(object inActionBarHandle, object inParam)
        {
            ActionBarItem selActionBarItem = null;
            ActionBar selActionBar = inActionBarHandle as ActionBar;
            if (selActionBar != null)
            {
                selActionBarItem = selActionBar.GetActionBarItemByParam(inParam);
            }

            return selActionBarItem;
        }

        /// <summary>
        /// Begins the add orders.
        /// </summary>
        public void BeginAddOrders()
        {
            uxOrdersTreeList.BeginUnboundLoad();
        }

        /// <summary>
        /// Ends the add orders.
        /// </summary>
        public void EndAddOrders()
        {
            uxOrdersTreeList.EndUnboundLoad();
        }

        /// <summary>
        /// Clears all orders.
        /// </summary>
        public void ClearAllOrders()
        {
            uxOrdersTreeList.Nodes.Clear();
        }

        /// <summary>
        /// Adds the order.
        /// </summary>
        /// <param name="inOrderType">Type of the in order.</param>
        /// <param name="inOrderID">The in order ID.</param>
        /// <param name="inCustomer">The in customer.</param>
        /// <param name="inOrderRef">The in order ref.</param>
        /// <param name="inStatus">The in status.</param>
        /// <param name="inCreated">The in created.</param>
        /// <param name="inPriority">The in priority.</param>
        /// <param name="inParam">The in param.</param>
        public void AddOrder(int inOrderType, int inOrderID, string inCustomer, string inOrderRef, string inStatus,
                            string inCreated, string inPriority, object inParam)
        {
            // Create and add a new node
            TreeListNode selNode = uxOrdersTreeList.AppendNode(null, -1);

            string selOrderType;

            switch (inOrderType)
            {
                case 1:
                    selOrderType = _orderTypeStringKeys;
                    break;
                case 2:
                    selOrderType = _orderTypeProductKey;
                    break;
                case 3:
                    selOrderType = _orderTypeHaspUpdate;
                    break;
                default:
                    selOrderType = String.Empty;
                    break;
            }

            // Add the order type
            selNode.SetValue(0, selOrderType);

            // Set the other node values
            selNode.SetValue(1, inOrderID);
            selNode.SetValue(2, inCustomer);
            selNode.SetValue(3, inOrderRef);
            selNode.SetValue(4, inStatus);
            selNode.SetValue(5, inCreated);
            selNode.SetValue(6, inPriority);

            // Save the custom data.
            selNode.Tag = new AksOrderTakingViewTreeListNodeTag(inOrderType, inCustomer, inOrderRef, inParam);
        }

        /// <summary>
        /// Gets the selected order param.
        /// </summary>
        /// <returns></returns>
        public object GetSelectedOrderParam()
        {
            object selParam = null;
            TreeListMultiSelection selSelection = uxOrdersTreeList.Selection;
            if ((selSelection != null) && (selSelection.Count > 0) && (selSelection[0] != null))
            {
                if (selSelection[0].Tag != null)
                {
                    AksOrderTakingViewTreeListNodeTag selTag =
                        selSelection[0].Tag as AksOrderTakingViewTreeListNodeTag;
                    if (selTag != null)
                    {
                        selParam = selTag.Param;
                    }
                }
            }
            return selParam;
        }

        /// <summary>
        /// Gets the selected order params list.
        /// </summary>
        /// <returns></returns>
        public List<object> GetSelectedOrderParamsList()
        {
            List<object> selSelectedOrderParams = new List<object>();
            TreeListMultiSelection selSelection = uxOrdersTreeList.Selection;
            if (selSelection != null)
            {
                foreach (TreeListNode selNode in selSelection)
                {
                    if ((selNode != null) && (selNode.Tag != null))
                    {
                        AksOrderTakingViewTreeListNodeTag selTag = selNode.Tag as AksOrderTakingViewTreeListNodeTag;
                        if (selTag != null)
                        {
                            selSelectedOrderParams.Add(selTag.Param);
                        }
                    }
                }
            }
            return selSelectedOrderParams;
        }

        /// <summary>
        /// Gets the selected order index. 
        /// </summary>
        /// <returns></returns>
        public int GetSelectedOrderIndex()
        {
            int selOrderIndex = -1;

            TreeListMultiSelection selSelection = uxOrdersTreeList.Selection;
            if ((selSelection != null) && (selSelection.Count > 0))
            {
                selOrderIndex = uxOrdersTreeList.Nodes.IndexOf(selSelection[0]);
            }

            return selOrderIndex;
        }

        /// <summary>
        /// Sets the selected order by index active.
        /// </summary>
        /// <param name="inItemIndex">Index of the in item.</param>
        public void SetSelectedOrderByIndex(int inItemIndex)
        {
            if (uxOrdersTreeList.Nodes.Count > 0)
            {
                // Validate the index - it must be in the range from 0 to the nodes count - 1.
                if (inItemIndex < 0)
                {
                    inItemIndex = 0;
                }
                else if (inItemIndex >= uxOrdersTreeList.Nodes.Count)
                {
                    inItemIndex = uxOrdersTreeList.Nodes.Count - 1;
                }

                TreeListNode selTreeListNode = uxOrdersTreeList.Nodes[inItemIndex];
                uxOrdersTreeList.SetFocusedNode(selTreeListNode);
            }
        }

        /// <summary>
        /// Sets the selected order by order id
        /// </summary>
        /// <param name="inOrderId">The order id to be focused.</param>
        public void SetSelectedOrderByOrderId(int inOrderId)
        {
            foreach (TreeListNode selTreeListNode in uxOrdersTreeList.Nodes)
            {
                if ((int) selTreeListNode.GetValue(1) == inOrderId)
                {
                    uxOrdersTreeList.SetFocusedNode(selTreeListNode);
                    break;
                }
            }
        }

        /// <summary>
        /// Initializes the paging.
        /// </summary>
        /// <param name="inObjectsCount">The in objects count.</param>
        /// <param name="inSelectedPage">The in selected page.</param>
        public void InitializePaging(uint inObjectsCount, uint inSelectedPage)
        {
            uxAksPagingOptions.InitializePaging(inObjectsCount, inSelectedPage);
        }

        #endregion

        #region UI events handlers.

        /// <summary>
        /// Handles the CompareNodeValues event of the uxOrdersTreeList control.
        /// Overriden to supress the Sorting.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraTreeList.CompareNodeValuesEventArgs"/> instance containing the event data.</param>
        private void uxOrdersTreeList_CompareNodeValues(object sender, CompareNodeValuesEventArgs e)
        {
            // Always equal.
            e.Result = 0;
        }

        /// <summary>
        /// Handles the AfterFocusNode event of the uxOrdersTreeList object.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void uxOrdersTreeList_AfterFocusNode(object sender, EventArgs e)
        {
            if (_ordersListItemAfterFocusEvent != null)
            {
                _ordersListItemAfterFocusEvent.Invoke(this, e);
            }
        }

        /// <summary>
        /// Handles the GetActiveObjectInfo event of the uxOrdertoolTipController control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs"/>
        /// instance containing the event data.</param>
        private void uxOrdertoolTipController_GetActiveObjectInfo(object sender,
                                                                ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e.Info == null && e.SelectedControl == uxOrdersTreeList)
            {
                TreeListHitInfo selHitInfo = uxOrdersTreeList.CalcHitInfo(e.ControlMousePosition);

                if ((selHitInfo != null) && (selHitInfo.Node != null) && (selHitInfo.Column != null) &&
                    (selHitInfo.Column.AbsoluteIndex == 0))
                {
                    String selOrderType =
                        (string) selHitInfo.Node.GetValue(selHitInfo.Column.AbsoluteIndex);

                    if (selOrderType != null)
                    {
                        e.Info = new ToolTipControlInfo(
                                                  new TreeListCellToolTipInfo(
                                                            selHitInfo.Node, 
                                                            selHitInfo.Column,
                                                            null),
                                                 selOrderType);
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets the items list.
        /// </summary>
        /// <returns></returns>
        protected override TreeList GetItemsList()
        {
            return uxOrdersTreeList;
        }

        /// <summary>
        /// Handles the SortRequestedEvent event of the uxOrdersTreeList control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Aladdin.HaspSrm.FactorySrm.Controls.AksTreeListSortRequestEventArgs"/>
        /// instance containing the event data.</param>
        private void uxOrdersTreeList_SortRequestedEvent(object sender, AksTreeListSortRequestEventArgs e)
        {
            if (_sortRequestedEvent != null)
            {
                _sortRequestedEvent.Invoke(sender, e);
            }
        }

        /// <summary>
        /// Search.
        /// </summary>
        public override void Search()
        {
            if (_searchChangedEvent != null)
            {
                _searchChangedEvent.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// Handles the LeftButtonDoubleClickEvent event of the uxOrdersTreeList control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void uxOrdersTreeList_LeftButtonDoubleClickEvent(object sender, EventArgs e)
        {
            // Validate the session. 
            ValidateSessionEventArgs selArgs = new ValidateSessionEventArgs();
            SessionValidationList(sender, selArgs);
            if (!selArgs.SessionTimeout)
            {
                if (_listItemDblClick != null)
                {
                    _listItemDblClick.Invoke(this, e);
                }
            }
        }

        #endregion UI events handlers.

        #region TreeList methods.

        /// <summary>
        /// Gets the orders count.
        /// </summary>
        /// <returns>The orders which are actually on the screen. The real number of orders may vary.</returns>
        public int GetOrdersCount()
        {
            return uxOrdersTreeList.Nodes.Count;
        }

        /// <summary>
        /// Gets the order tag by Index.
        /// </summary>
        /// <param name="inIndex">The in index.</param>
        /// <returns>The order tag.</returns>
        public object GetOrderTagByIndex(int inIndex)
        {
            object selParam = null;
            TreeListNode selTreeListNode = uxOrdersTreeList.GetNodeByVisibleIndex(inIndex);
            if (selTreeListNode != null)
            {
                selParam = selTreeListNode.Tag;
            }
            return selParam;
        }

        #endregion

        #region InitializeComponent
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksOrderTakingView));
            this.uxOrdersTreeList = new Aladdin.HaspSrm.FactorySrm.Controls.AksTreeList();
            this.uxTypeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxOrderIDColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxCustomerColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxReferenceColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxStatusColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxCreatedColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxPriorityColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxOrdertoolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.uxNewOrderImageList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.uxActionBarPanel)).BeginInit();
            this.uxActionBarPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxLeftPanel)).BeginInit();
            this.uxLeftPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxOrdersTreeList)).BeginInit();
            this.SuspendLayout();
            // 
            // aksHelpActionBar
            // 
            resources.ApplyResources(this.aksHelpActionBar, "aksHelpActionBar");
            this.aksHelpActionBar.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.aksHelpActionBar.Appearance.Options.UseBackColor = true;
            this.uxOrdertoolTipController.SetSuperTip(this.aksHelpActionBar, null);
            this.aksHelpActionBar.TopicID = AksHelpTopicIDMapper.HelpTopicID.ManageOrders;
            // 
            // uxActionBar
            // 
            resources.ApplyResources(this.uxActionBar, "uxActionBar");
            this.uxOrdertoolTipController.SetSuperTip(this.uxActionBar, null);
            // 
            // uxActionBarPanel
            // 
            resources.ApplyResources(this.uxActionBarPanel, "uxActionBarPanel");
            this.uxOrdertoolTipController.SetSuperTip(this.uxActionBarPanel, null);
            // 
            // uxLeftPanel
            // 
            this.uxLeftPanel.Controls.Add(this.uxAksPagingOptions);
            this.uxLeftPanel.Controls.Add(this.uxOrdersTreeList);
            resources.ApplyResources(this.uxLeftPanel, "uxLeftPanel");
            this.uxOrdertoolTipController.SetSuperTip(this.uxLeftPanel, null);
            this.uxLeftPanel.Controls.SetChildIndex(this.uxOrdersTreeList, 0);
            this.uxLeftPanel.Controls.SetChildIndex(this.uxAksPagingOptions, 0);
            // 
            // uxAksPagingOptions
            // 
            resources.ApplyResources(this.uxAksPagingOptions, "uxAksPagingOptions");
            this.uxOrdertoolTipController.SetSuperTip(this.uxAksPagingOptions, null);
            // 
            // uxOrdersTreeList
            // 
            resources.ApplyResources(this.uxOrdersTreeList, "uxOrdersTreeList");
            this.uxOrdersTreeList.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxOrdersTreeList.Appearance.HeaderPanel.Options.UseFont = true;
            this.uxOrdersTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxOrdersTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.uxTypeColumn,
            this.uxOrderIDColumn,
            this.uxCustomerColumn,
            this.uxReferenceColumn,
            this.uxStatusColumn,
            this.uxCreatedColumn,
            this.uxPriorityColumn});
            this.uxOrdersTreeList.Name = "uxOrdersTreeList";
            this.uxOrdersTreeList.OptionsBehavior.Editable = false;
            this.uxOrdersTreeList.OptionsBehavior.ResizeNodes = false;
            this.uxOrdersTreeList.OptionsMenu.EnableColumnMenu = false;
            this.uxOrdersTreeList.OptionsMenu.EnableFooterMenu = false;
            this.uxOrdersTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.uxOrdersTreeList.OptionsSelection.MultiSelect = true;
            this.uxOrdersTreeList.OptionsView.ShowFocusedFrame = false;
            this.uxOrdersTreeList.OptionsView.ShowRoot = false;
            this.uxOrdersTreeList.ToolTipController = this.uxOrdertoolTipController;
            this.uxOrdersTreeList.SortRequestedEvent += new Aladdin.HaspSrm.FactorySrm.Controls.AksTreeListSortRequestEventHandler(this.uxOrdersTreeList_SortRequestedEvent);
            this.uxOrdersTreeList.CompareNodeValues += new DevExpress.XtraTreeList.CompareNodeValuesEventHandler(this.uxOrdersTreeList_CompareNodeValues);
            this.uxOrdersTreeList.SelectionChanged += new System.EventHandler(this.uxOrdersTreeList_AfterFocusNode);
            this.uxOrdersTreeList.LeftButtonDoubleClickEvent += new System.EventHandler(this.uxOrdersTreeList_LeftButtonDoubleClickEvent);
            // 
            // uxTypeColumn
            // 
            this.uxTypeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.uxTypeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.uxTypeColumn, "uxTypeColumn");
            this.uxTypeColumn.FieldName = "Type";
            this.uxTypeColumn.Name = "uxTypeColumn";
            this.uxTypeColumn.OptionsColumn.AllowEdit = false;
            this.uxTypeColumn.OptionsColumn.AllowFocus = false;
            this.uxTypeColumn.OptionsColumn.AllowMove = false;
            this.uxTypeColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxTypeColumn.OptionsColumn.AllowSize = false;
            this.uxTypeColumn.OptionsColumn.FixedWidth = true;
            this.uxTypeColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.uxTypeColumn.RowFooterSummaryStrFormat = null;
            this.uxTypeColumn.SummaryFooterStrFormat = null;
            // 
            // uxOrderIDColumn
            // 
            resources.ApplyResources(this.uxOrderIDColumn, "uxOrderIDColumn");
            this.uxOrderIDColumn.FieldName = "ID";
            this.uxOrderIDColumn.Name = "uxOrderIDColumn";
            this.uxOrderIDColumn.OptionsColumn.AllowEdit = false;
            this.uxOrderIDColumn.OptionsColumn.AllowFocus = false;
            this.uxOrderIDColumn.OptionsColumn.AllowMove = false;
            this.uxOrderIDColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxOrderIDColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.uxOrderIDColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Integer;
            // 
            // uxCustomerColumn
            // 
            resources.ApplyResources(this.uxCustomerColumn, "uxCustomerColumn");
            this.uxCustomerColumn.FieldName = "Customer";
            this.uxCustomerColumn.Name = "uxCustomerColumn";
            this.uxCustomerColumn.OptionsColumn.AllowEdit = false;
            this.uxCustomerColumn.OptionsColumn.AllowFocus = false;
            this.uxCustomerColumn.OptionsColumn.AllowMove = false;
            this.uxCustomerColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxCustomerColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxReferenceColumn
            // 
            resources.ApplyResources(this.uxReferenceColumn, "uxReferenceColumn");
            this.uxReferenceColumn.FieldName = "Reference";
            this.uxReferenceColumn.Name = "uxReferenceColumn";
            this.uxReferenceColumn.OptionsColumn.AllowEdit = false;
            this.uxReferenceColumn.OptionsColumn.AllowFocus = false;
            this.uxReferenceColumn.OptionsColumn.AllowMove = false;
            this.uxReferenceColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxReferenceColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxStatusColumn
            // 
            resources.ApplyResources(this.uxStatusColumn, "uxStatusColumn");
            this.uxStatusColumn.FieldName = "Status";
            this.uxStatusColumn.Name = "uxStatusColumn";
            this.uxStatusColumn.OptionsColumn.AllowEdit = false;
            this.uxStatusColumn.OptionsColumn.AllowFocus = false;
            this.uxStatusColumn.OptionsColumn.AllowMove = false;
            this.uxStatusColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxStatusColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxCreatedColumn
            // 
            resources.ApplyResources(this.uxCreatedColumn, "uxCreatedColumn");
            this.uxCreatedColumn.FieldName = "Created";
            this.uxCreatedColumn.Name = "uxCreatedColumn";
            this.uxCreatedColumn.OptionsColumn.AllowEdit = false;
            this.uxCreatedColumn.OptionsColumn.AllowFocus = false;
            this.uxCreatedColumn.OptionsColumn.AllowMove = false;
            this.uxCreatedColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxCreatedColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxPriorityColumn
            // 
            resources.ApplyResources(this.uxPriorityColumn, "uxPriorityColumn");
            this.uxPriorityColumn.FieldName = "Priority";
            this.uxPriorityColumn.Name = "uxPriorityColumn";
            this.uxPriorityColumn.OptionsColumn.AllowEdit = false;
            this.uxPriorityColumn.OptionsColumn.AllowFocus = false;
            this.uxPriorityColumn.OptionsColumn.AllowMove = false;
            this.uxPriorityColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxPriorityColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxOrdertoolTipController
            // 
            this.uxOrdertoolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.uxOrdertoolTipController_GetActiveObjectInfo);
            // 
            // uxNewOrderImageList
            // 
            this.uxNewOrderImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("uxNewOrderImageList.ImageStream")));
            this.uxNewOrderImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.uxNewOrderImageList.Images.SetKeyName(0, "");
            // 
            // AksOrderTakingView
            // 
            this.Name = "AksOrderTakingView";
            resources.ApplyResources(this, "$this");
            this.uxOrdertoolTipController.SetSuperTip(this, null);
            ((System.ComponentModel.ISupportInitialize)(this.uxActionBarPanel)).EndInit();
            this.uxActionBarPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxLeftPanel)).EndInit();
            this.uxLeftPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxOrdersTreeList)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Designer generated code
        private System.ComponentModel.IContainer components;
        private Aladdin.HaspSrm.FactorySrm.Controls.AksTreeList uxOrdersTreeList;
        private DevExpress.Utils.ToolTipController uxOrdertoolTipController;
        private System.Windows.Forms.ImageList uxNewOrderImageList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxTypeColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxOrderIDColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxCustomerColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxReferenceColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxStatusColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxCreatedColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxPriorityColumn;
        #endregion Designer generated code
    }
}
