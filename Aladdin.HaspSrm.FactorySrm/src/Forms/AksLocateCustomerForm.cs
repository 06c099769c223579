/*
 * Lets the user find a customer by typing into or picking from any of eight lookup popups (ID,
 * name, reference, email, address, zip code, telephone, fax), each bound to one customer field
 * name. Every text change, item selection, reload request and first opening of a popup goes
 * through one of three shared handlers. Each handler fills a CustomerEventArgs and raises
 * CustomerChange, then re-enables or disables the buttons. AddCustomers pushes one page of results
 * into all eight popups at once. The ID popup's text decides which buttons are enabled, and its
 * SelectedCustomer is what GetLocatedCustomer returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Aladdin.HaspSrm.FactorySrm.Controls;
using Aladdin.HaspSrm.FactorySrm.Utilities;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    /// <summary>
    /// Dialog that closes with OK or Cancel through the DialogResult set on those buttons in
    /// InitializeComponent.
    /// </summary>
    public class PrilerenLocateCustomerForm : AksForm
    {
        #region Private data
		/// <summary>
		/// Each constant is assigned to one popup's SearchFieald in InitLookupControls and is sent
		/// as SearchField to CustomerChange subscribers when that popup's text changes.
		/// </summary>
		private const String FieldNameCustomerName		= "Name";
		private const String FieldNameCustomerID		= "CustomerID";
		private const String FieldNameCustomerRef		= "ExternalData";
		private const String FieldNameCustomerEmail		= "Email";
		private const String FieldNameCustomerAddress	= "Address";
		private const String FieldNameCustomerZipCode	= "ZipCode";
		private const String FieldNameCustomerTelephone = "Phone";
		private const String FieldNameCustomerFax		= "Fax";
 
        /// <summary>
        /// Backing delegate for EditDetailsButtonClick; it is null while nobody subscribes, and the
        /// click handler checks for that before invoking it.
        /// </summary>
        EventHandler	        _editDetailsButtonClickEvent;
        /// <summary>
        /// Backing delegate for CustomerChange; every lookup handler tests it first and does
        /// nothing, not even a button update, while it is null.
        /// </summary>
        CustomerEventHandler    _customerChangeEventHandler;
        #endregion

        #region Public event definition
        /// <summary>
        /// Defines the delegate that is called when EditDetailsButton clicked.
        /// </summary>
        public event EventHandler EditDetailsButtonClick
        {
            // Explicit accessors keep the delegate in a private field so the form itself can
            // null-check and invoke it.
            add { this._editDetailsButtonClickEvent += value; }
            remove { this._editDetailsButtonClickEvent -= value; }
        }

        /// <summary>
        /// Raised for text edits, item selections, reload requests and first popups; the mix of
        /// SearchString, SearchField, Page and SelectedCustomer in the arguments tells these cases
        /// apart.
        /// </summary>
        public event CustomerEventHandler CustomerChange
        {
            add { this._customerChangeEventHandler += value; }
            remove { this._customerChangeEventHandler -= value; }
        }

        #endregion

        #region Public properties
        
        /// <summary>
        /// Gets the selected customer ID. 
        /// </summary>
        public string CustomerID
        {
            // Returns the ID popup's raw text, so it reflects whatever is typed even when no
            // customer has been selected, and is empty after Clear.
            get { return this.uxCustomerIDLookupEdit.Text; }
        }
        #endregion


        #region Ctr
        public PrilerenLocateCustomerForm()
        {
            // InitializeComponent sets every SearchFieald to an empty string, so
            // InitLookupControls has to run after it or the field names would be overwritten.
            InitializeComponent();

            InitLookupControls();
        }
        /// <summary>
        /// Binds each popup to the field name it searches on; these values later travel in
        /// CustomerEventArgs.SearchField.
        /// </summary>
        private void InitLookupControls()
        {
            this.uxCustomerIDLookupEdit.SearchFieald = FieldNameCustomerID;
			this.uxNameLookupEdit.SearchFieald = FieldNameCustomerName;
			this.uxCustomerRefLookupEdit.SearchFieald = FieldNameCustomerRef;
			this.uxCustomerEmailLookupEdit.SearchFieald = FieldNameCustomerEmail;
			this.uxAddressLookupEdit.SearchFieald = FieldNameCustomerAddress;
			this.uxZipCodeLookupEdit.SearchFieald = FieldNameCustomerZipCode;
			this.uxTelephoneLookupEdit.SearchFieald = FieldNameCustomerTelephone;
			this.uxFaxLookupEdit.SearchFieald = FieldNameCustomerFax;
		}
		#endregion

        #region Dispose
        /// <summary>
        /// Disposes the designer's component container only on explicit disposal, then lets the
        /// base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer generated code

        private DevExpress.XtraEditors.PanelControl uxTopPanel;
        private DevExpress.XtraEditors.PanelControl uxBottomPanel;
        private DevExpress.XtraTab.XtraTabControl uxLocateUserTabControl;
        private DevExpress.XtraTab.XtraTabPage uxUserDetailsTabPage;
        /// <summary>
        /// This tab page is added to the tab control but set disabled and invisible below, so only
        /// the details page is shown.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage uxC2VTabPage;
        private DevExpress.XtraEditors.SimpleButton uxOkButton;
        private DevExpress.XtraEditors.SimpleButton uxCancelButton;
        private System.Windows.Forms.Label uxNameLabel;
        private System.Windows.Forms.Label uxCustomerIDLabel;
        private System.Windows.Forms.Label uxCustomerRefLabel;
        private System.Windows.Forms.Label uxCustomerEmailLabel;
        private System.Windows.Forms.Label uxAddressLabel;
        private System.Windows.Forms.Label uxZipCodeLabel;
        private System.Windows.Forms.Label uxTelephoneLabel;
        private AksPopupControl uxNameLookupEdit;
        private AksPopupControl uxCustomerIDLookupEdit;
        private AksPopupControl uxCustomerRefLookupEdit;
        private AksPopupControl uxCustomerEmailLookupEdit;
        private AksPopupControl uxAddressLookupEdit;
        private AksPopupControl uxZipCodeLookupEdit;
        private AksPopupControl uxTelephoneLookupEdit;
        private AksPopupControl uxFaxLookupEdit;
        private DevExpress.XtraEditors.SimpleButton uxClearButton;
        private DevExpress.XtraEditors.SimpleButton uxEditDetailsButton;
        private AksHelpButton uxAksHelpButton;
        private System.Windows.Forms.Label uxFaxLabel;
        /// <summary>
        /// Stays null unless the designer adds components to it, which is why Dispose checks it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer-generated layout; for each of the eight popups it wires ValueChanged,
        /// ItemSelected, ReloadCustomers and Popup to per-control handlers, which all forward to
        /// the shared handlers further down.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrilerenLocateCustomerForm));
            this.uxTopPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxLocateUserTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.uxUserDetailsTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.uxFaxLabel = new System.Windows.Forms.Label();
            this.uxEditDetailsButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxClearButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxTelephoneLookupEdit = new AksPopupControl();
            this.uxFaxLookupEdit = new AksPopupControl();
            this.uxZipCodeLookupEdit = new AksPopupControl();
            this.uxAddressLookupEdit = new AksPopupControl();
            this.uxCustomerEmailLookupEdit = new AksPopupControl();
            this.uxCustomerRefLookupEdit = new AksPopupControl();
            this.uxCustomerIDLookupEdit = new AksPopupControl();
            this.uxNameLookupEdit = new AksPopupControl();
            this.uxTelephoneLabel = new System.Windows.Forms.Label();
            this.uxZipCodeLabel = new System.Windows.Forms.Label();
            this.uxAddressLabel = new System.Windows.Forms.Label();
            this.uxCustomerEmailLabel = new System.Windows.Forms.Label();
            this.uxCustomerRefLabel = new System.Windows.Forms.Label();
            this.uxCustomerIDLabel = new System.Windows.Forms.Label();
            this.uxNameLabel = new System.Windows.Forms.Label();
            this.uxC2VTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.uxBottomPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxAksHelpButton = new AksHelpButton();
            this.uxCancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxOkButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).BeginInit();
            this.uxTopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxLocateUserTabControl)).BeginInit();
            this.uxLocateUserTabControl.SuspendLayout();
            this.uxUserDetailsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxTelephoneLookupEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxFaxLookupEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxZipCodeLookupEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAddressLookupEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCustomerEmailLookupEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCustomerRefLookupEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCustomerIDLookupEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxNameLookupEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).BeginInit();
            this.uxBottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxTopPanel
            // 
            this.uxTopPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxTopPanel.Controls.Add(this.uxLocateUserTabControl);
            resources.ApplyResources(this.uxTopPanel, "uxTopPanel");
            this.uxTopPanel.Name = "uxTopPanel";
            // 
            // uxLocateUserTabControl
            // 
            resources.ApplyResources(this.uxLocateUserTabControl, "uxLocateUserTabControl");
            this.uxLocateUserTabControl.Name = "uxLocateUserTabControl";
            this.uxLocateUserTabControl.SelectedTabPage = this.uxUserDetailsTabPage;
            this.uxLocateUserTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.uxUserDetailsTabPage,
            this.uxC2VTabPage});
            // 
            // uxUserDetailsTabPage
            // 
            this.uxUserDetailsTabPage.Controls.Add(this.uxFaxLabel);
            this.uxUserDetailsTabPage.Controls.Add(this.uxEditDetailsButton);
            this.uxUserDetailsTabPage.Controls.Add(this.uxClearButton);
            this.uxUserDetailsTabPage.Controls.Add(this.uxTelephoneLookupEdit);
            this.uxUserDetailsTabPage.Controls.Add(this.uxFaxLookupEdit);
            this.uxUserDetailsTabPage.Controls.Add(this.uxZipCodeLookupEdit);
            this.uxUserDetailsTabPage.Controls.Add(this.uxAddressLookupEdit);
            this.uxUserDetailsTabPage.Controls.Add(this.uxCustomerEmailLookupEdit);
            this.uxUserDetailsTabPage.Controls.Add(this.uxCustomerRefLookupEdit);
            this.uxUserDetailsTabPage.Controls.Add(this.uxCustomerIDLookupEdit);
            this.uxUserDetailsTabPage.Controls.Add(this.uxNameLookupEdit);
            this.uxUserDetailsTabPage.Controls.Add(this.uxTelephoneLabel);
            this.uxUserDetailsTabPage.Controls.Add(this.uxZipCodeLabel);
            this.uxUserDetailsTabPage.Controls.Add(this.uxAddressLabel);
            this.uxUserDetailsTabPage.Controls.Add(this.uxCustomerEmailLabel);
            this.uxUserDetailsTabPage.Controls.Add(this.uxCustomerRefLabel);
            this.uxUserDetailsTabPage.Controls.Add(this.uxCustomerIDLabel);
            this.uxUserDetailsTabPage.Controls.Add(this.uxNameLabel);
            this.uxUserDetailsTabPage.Name = "uxUserDetailsTabPage";
            resources.ApplyResources(this.uxUserDetailsTabPage, "uxUserDetailsTabPage");
            // 
            // uxFaxLabel
            // 
            resources.ApplyResources(this.uxFaxLabel, "uxFaxLabel");
            this.uxFaxLabel.Name = "uxFaxLabel";
            // 
            // uxEditDetailsButton
            // 
            this.uxEditDetailsButton.Image = ((System.Drawing.Image)(resources.GetObject("uxEditDetailsButton.Image")));
            resources.ApplyResources(this.uxEditDetailsButton, "uxEditDetailsButton");
            this.uxEditDetailsButton.Name = "uxEditDetailsButton";
            this.uxEditDetailsButton.Click += new System.EventHandler(this.uxEditDetailsButton_Click);
            // 
            // uxClearButton
            // 
            this.uxClearButton.Image = ((System.Drawing.Image)(resources.GetObject("uxClearButton.Image")));
            resources.ApplyResources(this.uxClearButton, "uxClearButton");
            this.uxClearButton.Name = "uxClearButton";
            this.uxClearButton.Click += new System.EventHandler(this.uxClearButton_Click);
            // 
            // uxTelephoneLookupEdit
            // 
            this.uxTelephoneLookupEdit.FirstColumn = "Telephone";
            resources.ApplyResources(this.uxTelephoneLookupEdit, "uxTelephoneLookupEdit");
            this.uxTelephoneLookupEdit.Name = "uxTelephoneLookupEdit";
            this.uxTelephoneLookupEdit.Properties.Name = "Properties";
            this.uxTelephoneLookupEdit.Properties.PopupSizeable = false;
            this.uxTelephoneLookupEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.uxTelephoneLookupEdit.SearchFieald = "";
            this.uxTelephoneLookupEdit.ValueChanged += new System.EventHandler(this.uxTelephoneLookupEdit_ValueChanged);
            this.uxTelephoneLookupEdit.ItemSelected += new System.EventHandler(this.uxTelephoneLookupEdit_ItemSelected);
            this.uxTelephoneLookupEdit.ReloadCustomers += new System.EventHandler(this.uxTelephoneLookupEdit_ReloadCustomers);
            this.uxTelephoneLookupEdit.Popup += new System.EventHandler(this.uxTelephoneLookupEdit_Popup);
            // 
            // uxFaxLookupEdit
            // 
            this.uxFaxLookupEdit.FirstColumn = "Fax";
            resources.ApplyResources(this.uxFaxLookupEdit, "uxFaxLookupEdit");
            this.uxFaxLookupEdit.Name = "uxFaxLookupEdit";
            this.uxFaxLookupEdit.Properties.Name = "Properties";
            this.uxFaxLookupEdit.Properties.PopupSizeable = false;
            this.uxFaxLookupEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.uxFaxLookupEdit.SearchFieald = "";
            this.uxFaxLookupEdit.ValueChanged += new System.EventHandler(this.uxFaxLookupEdit_ValueChanged);
            this.uxFaxLookupEdit.ItemSelected += new System.EventHandler(this.uxFaxLookupEdit_ItemSelected);
            this.uxFaxLookupEdit.ReloadCustomers += new System.EventHandler(this.uxFaxLookupEdit_ReloadCustomers);
            this.uxFaxLookupEdit.Popup += new System.EventHandler(this.uxFaxLookupEdit_Popup);
            // 
            // uxZipCodeLookupEdit
            // 
            this.uxZipCodeLookupEdit.FirstColumn = "Zip-Code";
            resources.ApplyResources(this.uxZipCodeLookupEdit, "uxZipCodeLookupEdit");
            this.uxZipCodeLookupEdit.Name = "uxZipCodeLookupEdit";
            this.uxZipCodeLookupEdit.Properties.Name = "Properties";
            this.uxZipCodeLookupEdit.Properties.PopupSizeable = false;
            this.uxZipCodeLookupEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.uxZipCodeLookupEdit.SearchFieald = "";
            this.uxZipCodeLookupEdit.ValueChanged += new System.EventHandler(this.uxZipCodeLookupEdit_ValueChanged);
            this.uxZipCodeLookupEdit.ItemSelected += new System.EventHandler(this.uxZipCodeLookupEdit_ItemSelected);
            this.uxZipCodeLookupEdit.ReloadCustomers += new System.EventHandler(this.uxZipCodeLookupEdit_ReloadCustomers);
            this.uxZipCodeLookupEdit.Popup += new System.EventHandler(this.uxZipCodeLookupEdit_Popup);
            // 
            // uxAddressLookupEdit
            // 
            this.uxAddressLookupEdit.FirstColumn = "Address";
            resources.ApplyResources(this.uxAddressLookupEdit, "uxAddressLookupEdit");
            this.uxAddressLookupEdit.Name = "uxAddressLookupEdit";
            this.uxAddressLookupEdit.Properties.Name = "Properties";
            this.uxAddressLookupEdit.Properties.PopupSizeable = false;
            this.uxAddressLookupEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.uxAddressLookupEdit.SearchFieald = "";
            this.uxAddressLookupEdit.ValueChanged += new System.EventHandler(this.uxAddressLookupEdit_ValueChanged);
            this.uxAddressLookupEdit.ItemSelected += new System.EventHandler(this.uxAddressLookupEdit_ItemSelected);
            this.uxAddressLookupEdit.ReloadCustomers += new System.EventHandler(this.uxAddressLookupEdit_ReloadCustomers);
            this.uxAddressLookupEdit.Popup += new System.EventHandler(this.uxAddressLookupEdit_Popup);
            // 
            // uxCustomerEmailLookupEdit
            // 
            this.uxCustomerEmailLookupEdit.FirstColumn = "E-mail";
            resources.ApplyResources(this.uxCustomerEmailLookupEdit, "uxCustomerEmailLookupEdit");
            this.uxCustomerEmailLookupEdit.Name = "uxCustomerEmailLookupEdit";
            this.uxCustomerEmailLookupEdit.Properties.Name = "Properties";
            this.uxCustomerEmailLookupEdit.Properties.PopupSizeable = false;
            this.uxCustomerEmailLookupEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.uxCustomerEmailLookupEdit.SearchFieald = "";
            this.uxCustomerEmailLookupEdit.ValueChanged += new System.EventHandler(this.uxCustomerEmailLookupEdit_ValueChanged);
            this.uxCustomerEmailLookupEdit.ItemSelected += new System.EventHandler(this.uxCustomerEmailLookupEdit_ItemSelected);
            this.uxCustomerEmailLookupEdit.ReloadCustomers += new System.EventHandler(this.uxCustomerEmailLookupEdit_ReloadCustomers);
            this.uxCustomerEmailLookupEdit.Popup += new System.EventHandler(this.uxCustomerEmailLookupEdit_Popup);
            // 
            // uxCustomerRefLookupEdit
            // 
            this.uxCustomerRefLookupEdit.FirstColumn = "Reference";
            resources.ApplyResources(this.uxCustomerRefLookupEdit, "uxCustomerRefLookupEdit");
            this.uxCustomerRefLookupEdit.Name = "uxCustomerRefLookupEdit";
            this.uxCustomerRefLookupEdit.Properties.Name = "Properties";
            this.uxCustomerRefLookupEdit.Properties.PopupSizeable = false;
            this.uxCustomerRefLookupEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.uxCustomerRefLookupEdit.SearchFieald = "";
            this.uxCustomerRefLookupEdit.ValueChanged += new System.EventHandler(this.uxCustomerRefLookupEdit_ValueChanged);
            this.uxCustomerRefLookupEdit.ItemSelected += new System.EventHandler(this.uxCustomerRefLookupEdit_ItemSelected);
            this.uxCustomerRefLookupEdit.ReloadCustomers += new System.EventHandler(this.uxCustomerRefLookupEdit_ReloadCustomers);
            this.uxCustomerRefLookupEdit.Popup += new System.EventHandler(this.uxCustomerRefLookupEdit_Popup);
            // 
            // uxCustomerIDLookupEdit
            // 
            this.uxCustomerIDLookupEdit.FirstColumn = "ID";
            resources.ApplyResources(this.uxCustomerIDLookupEdit, "uxCustomerIDLookupEdit");
            this.uxCustomerIDLookupEdit.Name = "uxCustomerIDLookupEdit";
            this.uxCustomerIDLookupEdit.Properties.Name = "Properties";
            this.uxCustomerIDLookupEdit.Properties.PopupSizeable = false;
            this.uxCustomerIDLookupEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.uxCustomerIDLookupEdit.SearchFieald = "";
            this.uxCustomerIDLookupEdit.ValueChanged += new System.EventHandler(this.uxCustomerIDLookupEdit_ValueChanged);
            this.uxCustomerIDLookupEdit.ItemSelected += new System.EventHandler(this.uxCustomerIDLookupEdit_ItemSelected);
            this.uxCustomerIDLookupEdit.ReloadCustomers += new System.EventHandler(this.uxCustomerIDLookupEdit_ReloadCustomers);
            this.uxCustomerIDLookupEdit.Popup += new System.EventHandler(this.uxCustomerIDLookupEdit_Popup);
            // 
            // uxNameLookupEdit
            // 
            this.uxNameLookupEdit.FirstColumn = "Name";
            resources.ApplyResources(this.uxNameLookupEdit, "uxNameLookupEdit");
            this.uxNameLookupEdit.Name = "uxNameLookupEdit";
            this.uxNameLookupEdit.Properties.Name = "Properties";
            this.uxNameLookupEdit.Properties.PopupSizeable = false;
            this.uxNameLookupEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.uxNameLookupEdit.SearchFieald = "";
            this.uxNameLookupEdit.ValueChanged += new System.EventHandler(this.uxNameLookupEdit_ValueChanged);
            this.uxNameLookupEdit.ItemSelected += new System.EventHandler(this.uxNameLookupEdit_ItemSelected);
            this.uxNameLookupEdit.ReloadCustomers += new System.EventHandler(this.uxNameLookupEdit_ReloadCustomers);
            this.uxNameLookupEdit.Popup += new System.EventHandler(this.uxNameLookupEdit_Popup);
            // 
            // uxTelephoneLabel
            // 
            resources.ApplyResources(this.uxTelephoneLabel, "uxTelephoneLabel");
            this.uxTelephoneLabel.Name = "uxTelephoneLabel";
            // 
            // uxZipCodeLabel
            // 
            resources.ApplyResources(this.uxZipCodeLabel, "uxZipCodeLabel");
            this.uxZipCodeLabel.Name = "uxZipCodeLabel";
            // 
            // uxAddressLabel
            // 
            resources.ApplyResources(this.uxAddressLabel, "uxAddressLabel");
            this.uxAddressLabel.Name = "uxAddressLabel";
            // 
            // uxCustomerEmailLabel
            // 
            resources.ApplyResources(this.uxCustomerEmailLabel, "uxCustomerEmailLabel");
            this.uxCustomerEmailLabel.Name = "uxCustomerEmailLabel";
            // 
            // uxCustomerRefLabel
            // 
            resources.ApplyResources(this.uxCustomerRefLabel, "uxCustomerRefLabel");
            this.uxCustomerRefLabel.Name = "uxCustomerRefLabel";
            // 
            // uxCustomerIDLabel
            // 
            resources.ApplyResources(this.uxCustomerIDLabel, "uxCustomerIDLabel");
            this.uxCustomerIDLabel.Name = "uxCustomerIDLabel";
            // 
            // uxNameLabel
            // 
            resources.ApplyResources(this.uxNameLabel, "uxNameLabel");
            this.uxNameLabel.Name = "uxNameLabel";
            // 
            // uxC2VTabPage
            // 
            this.uxC2VTabPage.Name = "uxC2VTabPage";
            this.uxC2VTabPage.PageEnabled = false;
            this.uxC2VTabPage.PageVisible = false;
            resources.ApplyResources(this.uxC2VTabPage, "uxC2VTabPage");
            // 
            // uxBottomPanel
            // 
            this.uxBottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxBottomPanel.Controls.Add(this.uxAksHelpButton);
            this.uxBottomPanel.Controls.Add(this.uxCancelButton);
            this.uxBottomPanel.Controls.Add(this.uxOkButton);
            resources.ApplyResources(this.uxBottomPanel, "uxBottomPanel");
            this.uxBottomPanel.Name = "uxBottomPanel";
            // 
            // uxAksHelpButton
            // 
            resources.ApplyResources(this.uxAksHelpButton, "uxAksHelpButton");
            this.uxAksHelpButton.Name = "uxAksHelpButton";
            this.uxAksHelpButton.TopicID = AksHelpTopicIDMapper.HelpTopicID.LocateCustomer;
            // 
            // uxCancelButton
            // 
            this.uxCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.uxCancelButton, "uxCancelButton");
            this.uxCancelButton.Name = "uxCancelButton";
            // 
            // uxOkButton
            // 
            this.uxOkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.uxOkButton, "uxOkButton");
            this.uxOkButton.Name = "uxOkButton";
            // 
            // AksLocateCustomerForm
            // 
            this.AcceptButton = this.uxOkButton;
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.BackColor2 = System.Drawing.Color.White;
            this.Appearance.BorderColor = System.Drawing.Color.Black;
            this.Appearance.ForeColor = System.Drawing.Color.Black;
            this.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseBorderColor = true;
            this.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.uxCancelButton;
            this.Controls.Add(this.uxBottomPanel);
            this.Controls.Add(this.uxTopPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AksLocateCustomerForm";
            ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).EndInit();
            this.uxTopPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxLocateUserTabControl)).EndInit();
            this.uxLocateUserTabControl.ResumeLayout(false);
            this.uxUserDetailsTabPage.ResumeLayout(false);
            this.uxUserDetailsTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxTelephoneLookupEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxFaxLookupEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxZipCodeLookupEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAddressLookupEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCustomerEmailLookupEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCustomerRefLookupEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCustomerIDLookupEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxNameLookupEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).EndInit();
            this.uxBottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

		#endregion


        #region Update Controls
        /// <summary>
        /// Update value of all controls
        /// </summary>
        private void UpdateAllControls()
        {
            // All three flags test the same condition, a non-empty ID text: with "" the OK, Edit
            // Details and Clear buttons are all disabled, and typing "5" into the ID popup enables
            // all three.
            bool isCustomerID        = this.uxCustomerIDLookupEdit.Text != String.Empty;
            bool isCustomerIDDetails = this.uxCustomerIDLookupEdit.Text != String.Empty;
            bool isClearButon        = this.uxCustomerIDLookupEdit.Text != String.Empty;

            // OK, the form's accept button, stays disabled until an ID is present.
            this.uxOkButton.Enabled = isCustomerID; 
            this.uxEditDetailsButton.Enabled = isCustomerIDDetails;
            this.uxClearButton.Enabled = isClearButon;
        }
        #endregion

        #region UpdateCustomer
        /// <param name="inCustomerName">customer name</param>
        /// <param name="inCustomerID">customer ID</param>
        /// <param name="inCustomerRef">customer reference</param>
        /// <param name="inCustomerEmail">customer email</param>
        /// <param name="inCustomerAddress">customer address</param>
        /// <param name="inCustomerZipCode">customer zip code</param>
        /// <param name="inCustomerTelephone">customer telephone</param>
        /// <param name="inCustomerFax">customer fax</param>
        /// <param name="inParam">additional parameter</param>
        public void UpdateCustomer(String            inCustomerName,
							 	   int				 inCustomerID, 
							 	   String            inCustomerRef,
							 	   String            inCustomerEmail,
							 	   String            inCustomerAddress,
							 	   String            inCustomerZipCode,
							 	   String            inCustomerTelephone, 
							 	   String            inCustomerFax,
						 		   Object			 inParam)
        {
 		}
		#endregion

        #region AddItemsToCustomersList
        /// <summary>
        /// Add customers to all lookup controls
		/// </summary>
		/// <param name="inListOfOrderCustomerInfo">list of customer</param>
		public void AddCustomers(List<OrderCustomerInfo> inListOfOrderCustomerInfo, uint inObjectsCount, uint inSelectedPage, uint inObjectPerPage)
		{
 			// The same list, total count, page index and page size go to all eight popups, so each
 			// shows the same page of results whichever popup started the request.
 			this.uxCustomerIDLookupEdit.AddCustomers(inListOfOrderCustomerInfo, inObjectsCount, inSelectedPage, inObjectPerPage);
			this.uxNameLookupEdit.AddCustomers(inListOfOrderCustomerInfo, inObjectsCount, inSelectedPage, inObjectPerPage);
			this.uxCustomerRefLookupEdit.AddCustomers(inListOfOrderCustomerInfo, inObjectsCount, inSelectedPage, inObjectPerPage);
			this.uxCustomerEmailLookupEdit.AddCustomers(inListOfOrderCustomerInfo, inObjectsCount, inSelectedPage, inObjectPerPage);
			this.uxAddressLookupEdit.AddCustomers(inListOfOrderCustomerInfo, inObjectsCount, inSelectedPage, inObjectPerPage);
			this.uxZipCodeLookupEdit.AddCustomers(inListOfOrderCustomerInfo, inObjectsCount, inSelectedPage, inObjectPerPage);
			this.uxTelephoneLookupEdit.AddCustomers(inListOfOrderCustomerInfo, inObjectsCount, inSelectedPage, inObjectPerPage);
			this.uxFaxLookupEdit.AddCustomers(inListOfOrderCustomerInfo, inObjectsCount, inSelectedPage, inObjectPerPage);
		}
		#endregion
        #region GetLocatedCustomer
        /// <summary>
        /// Function for take currently selected customer
		/// </summary>
		/// <returns>customer infomation</returns>
        public OrderCustomerInfo GetLocatedCustomer()
		{			
 			// Only the ID popup's SelectedCustomer is read, not the popup the user last picked
 			// from.
 			return uxCustomerIDLookupEdit.SelectedCustomer;
        }
		#endregion

        #region Clear Button event
        /// <summary>
        /// Clearing goes through SetCustomerDetails, so list refresh is suspended while the eight
        /// fields are blanked, and the buttons end up disabled because the ID text is empty.
        /// </summary>
        private void uxClearButton_Click(object sender, EventArgs e)
        {
            this.SetCustomerDetails(String.Empty, String.Empty, String.Empty, String.Empty, String.Empty,
                String.Empty, String.Empty, String.Empty);
        }
        #endregion

        #region Edit Button event
        /// <summary>
        /// Edit Custumer Button clicked event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event parameter</param>
        private void uxEditDetailsButton_Click(object sender, EventArgs e)
        {
            // With no subscriber the click does nothing.
            if (this._editDetailsButtonClickEvent != null)
            {
                this._editDetailsButtonClickEvent(this, e);
            }
        }
        #endregion

        #region popup edit value changed
        /// <summary>
        /// The eight ValueChanged handlers pass the sender through unchanged, so the shared handler
        /// can read the text and SearchFieald of the popup that changed.
        /// </summary>
        private void uxNameLookupEdit_ValueChanged(object sender, EventArgs e)
        {
            this.CustomerLookupEdit_ValueChanged(sender, e);
        }

        private void uxCustomerIDLookupEdit_ValueChanged(object sender, EventArgs e)
        {
            this.CustomerLookupEdit_ValueChanged(sender, e);
        }

        private void uxCustomerRefLookupEdit_ValueChanged(object sender, EventArgs e)
        {
            this.CustomerLookupEdit_ValueChanged(sender, e);
        }

        private void uxCustomerEmailLookupEdit_ValueChanged(object sender, EventArgs e)
        {
            this.CustomerLookupEdit_ValueChanged(sender, e);
        }

        private void uxAddressLookupEdit_ValueChanged(object sender, EventArgs e)
        {
            this.CustomerLookupEdit_ValueChanged(sender, e);
        }

        private void uxZipCodeLookupEdit_ValueChanged(object sender, EventArgs e)
        {
            this.CustomerLookupEdit_ValueChanged(sender, e);
        }

        private void uxTelephoneLookupEdit_ValueChanged(object sender, EventArgs e)
        {
            this.CustomerLookupEdit_ValueChanged(sender, e);
        }

        private void uxFaxLookupEdit_ValueChanged(object sender, EventArgs e)
        {
            this.CustomerLookupEdit_ValueChanged(sender, e);
        }
        #endregion

        #region popup edit ResetAllData
        /// <summary>
        /// The reload handlers forward the sender so the shared handler can keep that popup's
        /// current page.
        /// </summary>
        private void uxNameLookupEdit_ReloadCustomers(object sender, EventArgs e)
        {
            this.CustomerLookupEdit_ReloadCustomers(sender, e);
        }

        private void uxCustomerIDLookupEdit_ReloadCustomers(object sender, EventArgs e)
        {
            this.CustomerLookupEdit_ReloadCustomers(sender, e);
        }

        private void uxCustomerRefLookupEdit_ReloadCustomers(object sender, EventArgs e)
        {
            this.CustomerLookupEdit_ReloadCustomers(sender, e);
        }

        private void uxCustomerEmailLookupEdit_ReloadCustomers(object sender, EventArgs e)
        {
            this.CustomerLookupEdit_ReloadCustomers(sender, e);
        }

        private void uxAddressLookupEdit_ReloadCustomers(object sender, EventArgs e)
        {
            this.CustomerLookupEdit_ReloadCustomers(sender, e);
        }

        private void uxZipCodeLookupEdit_ReloadCustomers(object sender, EventArgs e)
        {
            this.CustomerLookupEdit_ReloadCustomers(sender, e);
        }

        private void uxTelephoneLookupEdit_ReloadCustomers(object sender, EventArgs e)
        {
            this.CustomerLookupEdit_ReloadCustomers(sender, e);
        }

        private void uxFaxLookupEdit_ReloadCustomers(object sender, EventArgs e)
        {
            this.CustomerLookupEdit_ReloadCustomers(sender, e);
        }
        #endregion

        #region popup edit ItemSelected
        /// <summary>
        /// The item-selected handlers forward the sender so the shared handler can read that
        /// popup's SelectedCustomer.
        /// </summary>
        private void uxNameLookupEdit_ItemSelected(object sender, EventArgs e)
        {
            this.uxCustomerLookupEdit_ItemSelected(sender, e);
        }

        private void uxCustomerIDLookupEdit_ItemSelected(object sender, EventArgs e)
        {
            this.uxCustomerLookupEdit_ItemSelected(sender, e);
        }

        private void uxCustomerRefLookupEdit_ItemSelected(object sender, EventArgs e)
        {
            this.uxCustomerLookupEdit_ItemSelected(sender, e);
        }

        private void uxCustomerEmailLookupEdit_ItemSelected(object sender, EventArgs e)
        {
            this.uxCustomerLookupEdit_ItemSelected(sender, e);
        }

        private void uxAddressLookupEdit_ItemSelected(object sender, EventArgs e)
        {
            this.uxCustomerLookupEdit_ItemSelected(sender, e);
        }

        private void uxZipCodeLookupEdit_ItemSelected(object sender, EventArgs e)
        {
            this.uxCustomerLookupEdit_ItemSelected(sender, e);
        }

        private void uxTelephoneLookupEdit_ItemSelected(object sender, EventArgs e)
        {
            this.uxCustomerLookupEdit_ItemSelected(sender, e);
        }

        private void uxFaxLookupEdit_ItemSelected(object sender, EventArgs e)
        {
            this.uxCustomerLookupEdit_ItemSelected(sender, e);
        }
        #endregion

        #region popup for fill first reload
        /// <summary>
        /// The popup handlers forward to a shared check that loads a first page only for an empty,
        /// unfilled popup.
        /// </summary>
        private void uxNameLookupEdit_Popup(object sender, EventArgs e)
        {
            this.CustomerLookupEdit_Popup(sender, e);
        }
        private void uxCustomerIDLookupEdit_Popup(object sender, EventArgs e)
        {
            this.CustomerLookupEdit_Popup(sender, e);
        }
        private void uxCustomerRefLookupEdit_Popup(object sender, EventArgs e)
        {
            this.CustomerLookupEdit_Popup(sender, e);
        }

        private void uxCustomerEmailLookupEdit_Popup(object sender, EventArgs e)
        {
            this.CustomerLookupEdit_Popup(sender, e);
        }

        private void uxAddressLookupEdit_Popup(object sender, EventArgs e)
        {
            this.CustomerLookupEdit_Popup(sender, e);
        }

        private void uxZipCodeLookupEdit_Popup(object sender, EventArgs e)
        {
            this.CustomerLookupEdit_Popup(sender, e);
        }

        private void uxTelephoneLookupEdit_Popup(object sender, EventArgs e)
        {
            this.CustomerLookupEdit_Popup(sender, e);
        }

        private void uxFaxLookupEdit_Popup(object sender, EventArgs e)
        {
            this.CustomerLookupEdit_Popup(sender, e);
        }

        private void CustomerLookupEdit_Popup(object sender, EventArgs e)
        {
            // The as-cast yields null for any sender that is not an AksPopupControl, and then the
            // handler does nothing.
            AksPopupControl senderControl = sender as AksPopupControl;

            if (senderControl != null)
            { // fill with a first reload when the Text is empty and the customer list empty
                // Both conditions must hold: opening a blank popup whose list is empty requests
                // data, while reopening a popup that already has customers, or has typed text,
                // requests nothing.
                if (senderControl.Text == String.Empty &&
                    senderControl.GetCustomersListCount() == 0)
                {
                    // The same sender is passed on, so the reload request carries this popup's
                    // SelectedPage.
                    this.CustomerLookupEdit_ReloadCustomers(sender, e);
                }
            }
        }
        #endregion

        #region CustomerLookupEdit_ItemSelected
        private void uxCustomerLookupEdit_ItemSelected(object sender, EventArgs e)
        {
            // With no subscriber the selection is ignored and the buttons are not updated either,
            // since UpdateAllControls sits inside this check.
            if (_customerChangeEventHandler != null)
            {
                AksPopupControl
                    senderControl = sender as AksPopupControl;

                if (senderControl != null)
                {
                    CustomerEventArgs
                        args   = new CustomerEventArgs();
                    // Of the three shared handlers this is the only one that passes a customer;
                    // search text and field are empty and the page is reset to 0.
                    args.SearchString = String.Empty; // nothing is searched for
                    args.Page = 0;			 // reset page 
                    args.SearchField = String.Empty;			 // for searching field
                    args.SelectedCustomer = senderControl.SelectedCustomer;

                    // The buttons are updated after the subscriber returns, so they reflect the ID
                    // text as it stands once the handler has run.
                    _customerChangeEventHandler(this, args);

                    UpdateAllControls();
                }
            }
        }

        #endregion

        #region CustomerLookupEdit_ReloadCustomers
        private void CustomerLookupEdit_ReloadCustomers(object sender, EventArgs e)
        {
            // Same guard as the other shared handlers: no subscriber means no request and no
            // button update.
            if (_customerChangeEventHandler != null)
            {
                AksPopupControl
                    senderControl = sender as AksPopupControl;

                if (senderControl != null)
                {
                    CustomerEventArgs
                        args   = new CustomerEventArgs();
                    args.SearchString = String.Empty;			 // nothing is searched for
                    // Unlike the value-changed and item-selected handlers, which send page 0, a
                    // reload keeps the popup's current page; a popup on page 3 sends Page 3.
                    args.Page = senderControl.SelectedPage;	 // preserve page
                    args.SearchField = String.Empty;			 // not set
                    // An empty search string with a null customer is what distinguishes a reload
                    // from a selection in the arguments.
                    args.SelectedCustomer = null;			     // not set

                    _customerChangeEventHandler(this, args);

                    UpdateAllControls();
                }
            }
        }
        #endregion

        #region CustomerLookupEdit_ValueChanged
        private void CustomerLookupEdit_ValueChanged(object sender, EventArgs e)
        {
            // No subscriber means the typed text triggers neither a search nor a button update.
            if (this._customerChangeEventHandler != null)
            {
                AksPopupControl
                    senderControl = sender as AksPopupControl;

                if (senderControl != null)
                {
                    CustomerEventArgs
                        args = new CustomerEventArgs();
                    // The whole current text is sent with the popup's field name: typing "Sm" into
                    // the name popup sends SearchString "Sm", SearchField "Name" and Page 0.
                    args.SearchString = senderControl.Text;				 // for searching text
                    // The page goes back to 0 so that a changed filter starts from the first page
                    // of results.
                    args.Page = 0;								 // reset page 
                    args.SearchField = senderControl.SearchFieald; // for searching field
                    args.SelectedCustomer = null;

                    this._customerChangeEventHandler(this, args);

                    UpdateAllControls();
                }
            }
        }
        #endregion

        #region UpdateCustomerFields
        /// <summary>
        /// Suspended customers lists refresh
        /// </summary>
        /// <param name="inSuspent">
        /// True to suspend  
        /// and false to enhaunce refresh cutomers lists.
        /// </param>
        private void SuspendedCustomerListsRefresh(bool inSuspent)
        {
            // The same flag is forwarded to each of the eight popups, so they are suspended or
            // resumed together.
            this.uxNameLookupEdit.SuspendedCustomerListRefresh(inSuspent);
            this.uxCustomerIDLookupEdit.SuspendedCustomerListRefresh(inSuspent);
            this.uxCustomerRefLookupEdit.SuspendedCustomerListRefresh(inSuspent);
            this.uxCustomerEmailLookupEdit.SuspendedCustomerListRefresh(inSuspent);
            this.uxAddressLookupEdit.SuspendedCustomerListRefresh(inSuspent);
            this.uxZipCodeLookupEdit.SuspendedCustomerListRefresh(inSuspent);
            this.uxTelephoneLookupEdit.SuspendedCustomerListRefresh(inSuspent);
            this.uxFaxLookupEdit.SuspendedCustomerListRefresh(inSuspent);
        }

        public void SetCustomerDetails(String inId, String inName, String inRef, String inEmail, String inAddress,
            String inZip, String inTel, String inFax)
        {
            // Suspension wraps all eight Text writes and is lifted by the matching call with false
            // at the end of this method.
            this.SuspendedCustomerListsRefresh(true);

            // The ID is written like the other fields; only its value later drives the button
            // states.
            this.uxCustomerIDLookupEdit.Text = inId;
            this.uxNameLookupEdit.Text = inName;
            this.uxCustomerRefLookupEdit.Text = inRef;
            this.uxCustomerEmailLookupEdit.Text = inEmail;
            this.uxAddressLookupEdit.Text = inAddress;
            this.uxZipCodeLookupEdit.Text = inZip;
            this.uxTelephoneLookupEdit.Text = inTel;
            this.uxFaxLookupEdit.Text = inFax;

            // The buttons are recomputed from the new ID text before list refresh is resumed; an
            // empty inId disables OK, Edit Details and Clear.
            UpdateAllControls();

            // Resumes list refresh in every popup; it must follow the writes, or the lists would
            // stay suspended.
            this.SuspendedCustomerListsRefresh(false);
        }
        #endregion
    }
}
