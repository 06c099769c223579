/*
 * Wraps a DevExpress popup container editor around a customer search list. A text change
 * (EditValueChanged, or KeyUp once the text is empty) clears SelectedCustomer and raises
 * ValueChanged, so the host can reload the list. It then opens the popup if the list has any rows.
 * The host fills the list through AddCustomers, which replaces every row and sets up paging. A
 * page change inside the list is stored in SelectedPage and raised as ReloadCustomers. Clicking a
 * row reads that row's tag into SelectedCustomer, raises ItemSelected and closes the popup. While
 * SuspendedCustomerListRefresh(true) is in effect, text changes raise nothing.
 */
namespace Aladdin.HaspSrm.FactorySrm.Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Windows.Forms;
    using DevExpress.LookAndFeel;
    using DevExpress.Skins;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using Aladdin.HaspSrm.FactorySrm;

    #region
    /// <summary>
    /// A popupedit control
    /// </summary>
    [ToolboxItem(true)]
    public class AksPopupControl : PopupContainerEdit
    {
        #region Private members and constructor
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The search list hosted inside the popup; its ListItemClick and PageChangedEvent drive
        /// selection and paging here.
        /// </summary>
        private PrilerenOrderCustomersSearchControl uxAksOrderCustomersSearchControl;

        private DevExpress.XtraEditors.PopupContainerControl uxPopupControl;
        /// <summary>
        /// Set from the clicked row's tag and reset to null each time a text change raises
        /// ValueChanged, so a customer never outlives the text that chose it.
        /// </summary>
        private OrderCustomerInfo _selectedCustomer;
        /// <summary>
        /// Starts at 1 and is updated only when the inner list reports a page change.
        /// </summary>
        private uint _selectedPage = 1;
        /// <summary>
        /// Stored and returned through SearchFieald; this class itself never reads it.
        /// </summary>
        private string _searchField = string.Empty;
        /// <summary>
        /// When true, both the EditValueChanged and KeyUp handlers return without doing anything.
        /// </summary>
        private bool _suspendedCustomerListRefresh = false;
        #endregion

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // The popup container is created in InitializeComponent and is not added to
                // components, so it is disposed here on its own.
                if (uxPopupControl != null)
                {
                    uxPopupControl.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.uxPopupControl = new DevExpress.XtraEditors.PopupContainerControl();
            this.uxAksOrderCustomersSearchControl = new PrilerenOrderCustomersSearchControl();
            ((System.ComponentModel.ISupportInitialize)(this.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPopupControl)).BeginInit();
            this.uxPopupControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // Properties
            // 
            this.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Properties.Name = "Properties";
            this.Properties.PopupControl = uxPopupControl;
            this.Properties.PopupSizeable = false;
            this.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            // 
            // uxPopupControl
            // 
            this.uxPopupControl.Controls.Add(this.uxAksOrderCustomersSearchControl);
            this.uxPopupControl.Location = new System.Drawing.Point(0, 0);
            this.uxPopupControl.Name = "uxPopupControl";
            this.uxPopupControl.Size = new System.Drawing.Size(550, 460);
            this.uxPopupControl.TabIndex = 0;
            // 
            // uxAksOrderCustomersSearchControl
            // 
            this.uxAksOrderCustomersSearchControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxAksOrderCustomersSearchControl.FirstColumn = "";
            this.uxAksOrderCustomersSearchControl.Location = new System.Drawing.Point(0, 0);
            this.uxAksOrderCustomersSearchControl.Name = "uxAksOrderCustomersSearchControl";
            this.uxAksOrderCustomersSearchControl.Size = new System.Drawing.Size(550, 460);
            this.uxAksOrderCustomersSearchControl.TabIndex = 0;
            // 
            // AksPopupControl
            // 
            this.EditValueChanged += new System.EventHandler(this.AksPopupControl_EditValueChanged);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(AksPopupControl_KeyUp);
            this.Popup += new System.EventHandler(this.AksPopupControl_Popup);
            ((System.ComponentModel.ISupportInitialize)(this.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPopupControl)).EndInit();
            this.uxPopupControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Control Events
        /// <summary>
        /// Backing delegate for AksPopUp; the Popup handler invokes it with the original sender and
        /// arguments.
        /// </summary>
        public EventHandler _aksPopUp = null;
        public event EventHandler AksPopUp
        {
            add
            {
                this._aksPopUp += value;
            }
            remove
            {
                this._aksPopUp -= value;
            }
        }

        /// <summary>
        /// Value Changed event handler.
        /// </summary>
        [Description("Fires immediately after the edit value has been changed."),
        Category("Events"),]
        public EventHandler _valueChangedEvent = null;
        /// <summary>
        /// Raised before PopCustomersList counts the rows, so a handler that refills the list
        /// through AddCustomers decides whether the popup opens.
        /// </summary>
        public event EventHandler ValueChanged
        {
            add
            {
                this._valueChangedEvent += value;
            }
            remove
            {
                this._valueChangedEvent -= value;
            }
        }

        /// <summary>
        /// List Page Changed event handler.
        /// </summary>
        public EventHandler _pageChangedEvent = null;
        /// <summary>
        /// Raised only after _selectedPage has been updated, so handlers can read the new page from
        /// SelectedPage.
        /// </summary>
        public event EventHandler ReloadCustomers
        {
            add
            {
                this._pageChangedEvent += value;
            }
            remove
            {
                this._pageChangedEvent -= value;
            }
        }

        /// <summary>
        /// Item Selected event handler.
        /// </summary>
        public EventHandler _itemSelectedEvent = null;
        /// <summary>
        /// Raised after SelectedCustomer has been assigned and before the popup closes.
        /// </summary>
        public event EventHandler ItemSelected
        {
            add
            {
                this._itemSelectedEvent += value;
            }
            remove
            {
                this._itemSelectedEvent -= value;
            }
        }
        #endregion

        #region Public member methods
        public uint SelectedPage
        {
            get { return _selectedPage; }
        }
        public string SearchFieald
        {
            get { return _searchField; }
            set { _searchField = value; }
        }
        public OrderCustomerInfo SelectedCustomer
        {
            get { return _selectedCustomer; }
            set { _selectedCustomer = value; }
        }

        #region Properties
        /// <summary>
        /// Forwarded to the inner search list; it reads as an empty string and ignores writes if
        /// that list is absent.
        /// </summary>
        [Category("Properties")]
        public string FirstColumn
        {
            get
            {
                string str = string.Empty;
                if (uxAksOrderCustomersSearchControl != null)
                {
                    str = uxAksOrderCustomersSearchControl.FirstColumn;
                }
                return str;
            }
            set
            {
                if (uxAksOrderCustomersSearchControl != null)
                {
                    uxAksOrderCustomersSearchControl.FirstColumn = value;
                }
            }
        }
        #endregion

        /// <summary>
        /// Suspend the Customer Refersh
        /// </summary>
        /// <param name="inSuspend"></param>
        public void SuspendedCustomerListRefresh(bool inSuspend)
        {
            // The flag stays set until this is called again with false; the handlers check it on
            // every event.
            _suspendedCustomerListRefresh = inSuspend;
        }
        #endregion

        #region Constructor
        public AksPopupControl()
            : base()
        {
            // Must run before the subscriptions below, because it creates the inner search list
            // they attach to.
            InitializeComponent();

            //
            // attachs event handlers
            //
            uxAksOrderCustomersSearchControl.ListItemClick += new EventHandler(uxAksOrderCustomersSearchControl_ListItemClick);
            uxAksOrderCustomersSearchControl.PageChangedEvent += new EventHandler(uxAksOrderCustomersSearchControl_PageChangedEvent);
        }
        #endregion

        #region Public method
        /// <summary>
        /// Returns the count of Customers in list
        /// </summary>
        /// <returns></returns>
        public int GetCustomersListCount()
        {
            int count = 0;
            if (uxAksOrderCustomersSearchControl != null)
            {
                count = uxAksOrderCustomersSearchControl.GetItemsCount();
            }
            return count;
        }
        #endregion

        /// <summary>
        /// Pops the Customers list if list is not empty.
        /// </summary>
        private void PopCustomersList()
        {
            // With zero rows the popup stays closed. Otherwise the popup is shown and the editor
            // itself then takes focus.
            int count = uxAksOrderCustomersSearchControl.GetItemsCount();
            if (count > 0)
            {
                this.ShowPopup();
                this.Focus();
            }
        }

        #region Control Event Handlers

        private void AksPopupControl_Popup(object sender, EventArgs e)
        {
            if (_aksPopUp != null)
            {
                _aksPopUp(sender, e);
            }
        }

        private void AksPopupControl_EditValueChanged(object sender, EventArgs e)
        {
            if (_valueChangedEvent != null && !_suspendedCustomerListRefresh)
            {
                // Clears the stale selection before handlers run, so they see SelectedCustomer as
                // null.
                _selectedCustomer = null;
                _valueChangedEvent(this, new EventArgs());
                PopCustomersList();
            }
        }
        /// <summary>
        /// Declared with EventArgs, yet it binds to KeyEventHandler through delegate parameter
        /// contravariance.
        /// </summary>
        private void AksPopupControl_KeyUp(object sender, EventArgs e)
        {
            // Reacts only when the box is empty. For example, after the user deletes the last
            // character, the list is refreshed even if no other trigger applies.
            if (_valueChangedEvent != null && !_suspendedCustomerListRefresh && this.Text == string.Empty)
            {
                _selectedCustomer = null;
                _valueChangedEvent(this, new EventArgs());
                PopCustomersList();
            }
        }

        private void uxAksOrderCustomersSearchControl_ListItemClick(object sender, EventArgs e)
        {
            // This can be null when the row has no tag or its tag is not an OrderCustomerInfo.
            // ItemSelected still fires and the popup still closes.
            _selectedCustomer = GetSelectedCustomer();
            if (_itemSelectedEvent != null)
            {
                _itemSelectedEvent(this, new EventArgs());
            }
            this.ClosePopup();
        }

        private void uxAksOrderCustomersSearchControl_PageChangedEvent(object sender, EventArgs e)
        {
            if (uxAksOrderCustomersSearchControl != null)
            {
                // Copies the page before raising the event, so SelectedPage is current inside
                // handlers.
                _selectedPage = uxAksOrderCustomersSearchControl.SelectedPage;
                SendPageChangedEvent();
            }
        }

        /// <summary>
        /// Get the first Selected Customer
        /// </summary>
        /// <returns></returns>
        private OrderCustomerInfo GetSelectedCustomer()
        {
            OrderCustomerInfo oOrderCustomerInfo = null;
            if (uxAksOrderCustomersSearchControl != null)
            {
                object tag = uxAksOrderCustomersSearchControl.GetSelectedCustomerTag();
                if (tag != null)
                {
                    // The 'as' cast yields null for a tag of any other type, rather than throwing.
                    oOrderCustomerInfo = tag as OrderCustomerInfo;
                }

            }
            return oOrderCustomerInfo;
        }

        /// <summary>
        /// Fires the PageChangedEvent
        /// </summary>
        private void SendPageChangedEvent()
        {
            if (_pageChangedEvent != null)
            {
                _pageChangedEvent(this, new EventArgs());
            }
        }

        /// <summary>
        /// Add optiom Customers to the list.
        /// </summary>
        /// <param name="inListOfOrderCustomerInfo"></param>
        public void AddCustomers(List<OrderCustomerInfo> inListOfOrderCustomerInfo, uint inObjectsCount, uint inSelectedPage, uint inObjectPerPage)
        {
            if (uxAksOrderCustomersSearchControl != null)
            {
                // Old rows are cleared first, then the new ones are added between
                // BeginAddCustomers and EndAddCustomers. The list argument must not be null, or
                // foreach throws.
                uxAksOrderCustomersSearchControl.ClearAllCustomers();

                uxAksOrderCustomersSearchControl.BeginAddCustomers();

                foreach (OrderCustomerInfo oOrderCustomerInfo in inListOfOrderCustomerInfo)
                {
                    // The customer object is passed last, and GetSelectedCustomer later reads it
                    // back as the row's tag.
                    uxAksOrderCustomersSearchControl.AddCustomer(oOrderCustomerInfo.CustomerName,
                        oOrderCustomerInfo.CustomerRef,
                        oOrderCustomerInfo.CustomerID,
                        oOrderCustomerInfo.CustomerEmail,
                        oOrderCustomerInfo.CustomerAddress,
                        oOrderCustomerInfo.CustomerZipCode,
                        oOrderCustomerInfo.CustomerTelephone,
                        oOrderCustomerInfo.CustomerFax,
                        oOrderCustomerInfo);
                }
                uxAksOrderCustomersSearchControl.EndAddCustomers();
                // Paging gets the overall count and page. For example, 3 rows with inObjectsCount
                // 45 and inSelectedPage 2: the list holds 3 rows, and the pager is told 45 objects
                // on page 2.
                uxAksOrderCustomersSearchControl.InitializePaging(inObjectsCount,
                    inSelectedPage);
            }
        }
        /// <summary>
        /// Builds the sorting order string for the requested column.
        /// </summary>
        /// <returns></returns>
        private string GetSortingOrderString(int inSortIndex, SortOrder inSortOrder)
        {
            // Any SortOrder other than Descending, including None, gives ASC.
            string sortOrderString = "ASC";
            if (inSortOrder == SortOrder.Descending)
            {
                sortOrderString = "DESC";
            }
            string desiredFieald = string.Empty;
            // Every index, matched or not, yields a Name clause. For example, (3, Descending)
            // gives "Name DESC" and (0, Ascending) gives "Name ASC".
            switch (inSortIndex)
            {
                case 0: // Name
                    {
                        desiredFieald = string.Format("Name {0}",
                            sortOrderString);
                        break;
                    }
                default:
                    {
                        desiredFieald = string.Format("Name {0}",
                            sortOrderString);
                        break;
                    }
            }
            return desiredFieald;
        }
        #endregion

    }
    #endregion
}
