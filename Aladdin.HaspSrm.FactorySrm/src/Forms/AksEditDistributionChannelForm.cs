/*
 * Provides a dialog for editing a distribution channel: its name, description, the auto-add flag,
 * and two lists of available and associated products. The form keeps no channel data of its own. A
 * caller fills each tree list with Begin, Add and End calls, attaching its own object to every
 * node as Tag. It reads selections back as those Tag objects and enables or disables parts of the
 * form through the Enable methods. Clicks on OK, add and remove, and edits to the name, are passed
 * on through four events; the Cancel button is the form's CancelButton with DialogResult.Cancel,
 * so it raises none of them.
 */
namespace Aladdin.HaspSrm.FactorySrm.Forms {
    using System;
    using System.Collections.Generic;
    using Aladdin.HaspSrm.FactorySrm.Controls;

    public class AksEditDistributionChannelForm : AksForm {
        public AksEditDistributionChannelForm()	{
            InitializeComponent();
        }

        #region Events
        /// <summary>
        /// Each event uses explicit add and remove accessors over a private delegate field, so the
        /// handlers below can null-check and invoke that field directly.
        /// </summary>
        public event EventHandler OkButtonClickEvent {
            add { _okButtonClickEvent += value; }
            remove { _okButtonClickEvent -= value; }
        }

        public event EventHandler AssociateProductButtonClickEvent {
            add { _associateProductButtonClickEvent+=value; }
            remove { _associateProductButtonClickEvent-=value; }
        }

        public event EventHandler RemoveAssociatedProductButtonClickEvent {
            add { _removeAssociatedProductButtonClickEvent += value; }
            remove { _removeAssociatedProductButtonClickEvent -= value; }
        }

        public event EventHandler ChannelNameChangedEvent {
            add { _channelNameChangedEvent+= value;}
            remove { _channelNameChangedEvent -= value;}
        }
        #endregion

        #region Properties

        /// <summary>
        /// Reads and writes the name editor directly; InitializeComponent sets its MaxLength to 50.
        /// </summary>
        public string ChannelName {
            get { return uxChannelNameTextEdit.Text; }
            set { uxChannelNameTextEdit.Text = value; }
        }

        /// <summary>
        /// Backed by the memo editor, whose MaxLength is set to 250 in InitializeComponent.
        /// </summary>
        public string Description {
            get { return uxDescriptionMemoEdit.Text; }
            set { uxDescriptionMemoEdit.Text = value; }
        }

        public bool AddProductsAutomatically {
            get {return uxAutoAddProductsCheckEdit.Checked;}
            set {uxAutoAddProductsCheckEdit.Checked = value;}
        }

        /// <summary>
        /// Maps to the form's Text, which is the window caption.
        /// </summary>
        public string Title {
            get { return Text; }
            set { Text = value; }
        }
        #endregion

        #region Methods
        public void CloseForm() {
            Close();
        }

        /// <summary>
        /// Pair each Begin call with the matching End call around a batch of Add calls, so the tree
        /// list loads all the nodes in one unbound load instead of updating after each one.
        /// </summary>
        public void BeginAddAvailableProducts() {
            uxAvailableProductsTreeList.BeginUnboundLoad();
        }

        public void BeginAddAssociatedProducts() {
            uxAssociatedProductsTreeList.BeginUnboundLoad();
        }

        public void EndAddAvailableProducts() {
            uxAvailableProductsTreeList.EndUnboundLoad();
        }

        public void EndAddAssociatedProducts() {
            uxAssociatedProductsTreeList.EndUnboundLoad();
        }

        /// <summary>
        /// AppendNode with a null parent and -1 adds a top-level node, so the lists stay flat.
        /// Column 0 receives the product name and column 1 the channel text. The Tag keeps the
        /// caller's object, which the selection and index getters return later; a null Tag comes
        /// back as null.
        /// </summary>
        public void AddAvailableProduct(string productName, string associatedChannels, object tagObject) {
            DevExpress.XtraTreeList.Nodes.TreeListNode newNode = uxAvailableProductsTreeList.AppendNode(null, -1);
            if (newNode != null) {
                newNode.SetValue(0, productName);
                newNode.SetValue(1, associatedChannels);
                newNode.Tag = tagObject;
            }
        }

        /// <summary>
        /// Fills only column 0, the single column of the associated list.
        /// </summary>
        public void AddAssociatedProducts(string productName, object tagObject) {
            DevExpress.XtraTreeList.Nodes.TreeListNode newNode = uxAssociatedProductsTreeList.AppendNode(null, -1);
            if (newNode != null) {
                newNode.SetValue(0, productName);
                newNode.Tag = tagObject;
            }
        }

        public void ClearAllAssociatedProducts() {
            uxAssociatedProductsTreeList.Nodes.Clear();            
        }

        public void ClearAllAvailableProducts() {
            uxAvailableProductsTreeList.Nodes.Clear();
        }

        /// <summary>
        /// Returns the Tags of the selected nodes in the order of the Selection collection. When
        /// nothing is selected the result is an empty list, never null.
        /// </summary>
        public List<object> GetSelectedAvailableProductsTag() {
            List<object> result = new List<object>();
            DevExpress.XtraTreeList.TreeListMultiSelection selection = uxAvailableProductsTreeList.Selection;
            if (selection != null && selection.Count > 0) {
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in selection) {
                    if (node != null) {
                        result.Add(node.Tag);
                    }
                }
            }
            return result;
        }

        public List<object> GetSelectedAssociatedProductsTag() {
            List<object> result = new List<object>();
            DevExpress.XtraTreeList.TreeListMultiSelection selection = uxAssociatedProductsTreeList.Selection;
            if (selection != null && selection.Count > 0) {
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in selection) {
                    if (node != null) {
                        result.Add(node.Tag);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns null for a negative or too-large index. Only top-level nodes are indexed, and
        /// every node added by this form is top-level.
        /// </summary>
        public object GetAssociatedProductTagByIndex(int index) {
            object result = null;
            if (uxAssociatedProductsTreeList.Nodes != null && index >= 0 && index < uxAssociatedProductsTreeList.Nodes.Count) {
                result = uxAssociatedProductsTreeList.Nodes[index].Tag;
            }
            return result;
        }

        /// <summary>
        /// Returns 0 if the Nodes collection is null.
        /// </summary>
        public int GetAssociatedProductsCount() {
            int result = 0;
            if (uxAssociatedProductsTreeList.Nodes != null) {
                result = uxAssociatedProductsTreeList.Nodes.Count;
            }
            return result;
        }

        public int GetAvailableProductsCount() {
            int result = 0;
            if (uxAvailableProductsTreeList.Nodes != null) {
                result = uxAvailableProductsTreeList.Nodes.Count;
            }
            return result;
        }

        /// <summary>
        /// The count is read once before the loop. The loop then always removes selection[0],
        /// relying on each removal taking that node out of Selection so that index 0 holds the next
        /// one. If every node is selected, Clear is used instead. For example, with 5 nodes and 2
        /// selected the loop runs twice; with 5 of 5 selected the list is cleared.
        /// </summary>
        public void DeleteSelectedAvailableProducts() {
            DevExpress.XtraTreeList.TreeListMultiSelection selection = uxAvailableProductsTreeList.Selection;
            if (selection != null && selection.Count > 0) {
                int count = selection.Count;
                int countNodes = uxAvailableProductsTreeList.Nodes.Count;
                if (count != countNodes) {
                    for (int i = 0; i < count; ++i) {
                        uxAvailableProductsTreeList.Nodes.Remove(selection[0]);
                    }
                } else {
                    uxAvailableProductsTreeList.Nodes.Clear();
                }
            }
        }

        /// <summary>
        /// Uses the same steps as DeleteSelectedAvailableProducts, applied to the associated list.
        /// </summary>
        public void DeleteSelectedAssociatedProducts() {
            DevExpress.XtraTreeList.TreeListMultiSelection selection = uxAssociatedProductsTreeList.Selection;
            if (selection != null && selection.Count > 0) {
                int count = selection.Count;
                int countNodes = uxAssociatedProductsTreeList.Nodes.Count;
                if (count != countNodes) {
                    for (int i = 0; i < count; ++i) {
                        uxAssociatedProductsTreeList.Nodes.Remove(selection[0]);
                    }
                } else { 
                    uxAssociatedProductsTreeList.Nodes.Clear();
                }
            }
        }

        /// <summary>
        /// Removes only the first selected node, even if more are selected. Does nothing when the
        /// selection is empty.
        /// </summary>
        public void DeletedSelectedAssociatedProduct() {
            DevExpress.XtraTreeList.TreeListMultiSelection selection = uxAssociatedProductsTreeList.Selection;
            if (selection != null && selection.Count > 0) {
                if (selection[0] != null) {
                    uxAssociatedProductsTreeList.Nodes.Remove(selection[0]);
                }
            }
        }

        /// <summary>
        /// The products group contains both tree lists and the add and remove buttons, so this
        /// turns all of them on or off together.
        /// </summary>
        public void EnableProductsSettings(bool inEnabled) {
            uxProductsGroup.Enabled = inEnabled;
        }

        public void EnableChannelName(bool inEnabled) {
            uxChannelNameTextEdit.Enabled = inEnabled;
        }

        public void EnableAssociateNewProducts(bool inEnabled) {
            uxAutoAddProductsCheckEdit.Enabled = inEnabled;
        }

        public void EnableAssociateProductButton(bool inEnabled) {
            uxAddButton.Enabled = inEnabled;
        }

        public void EnableRemoveProductButton(bool inEnabled) {
            uxRemoveButton.Enabled = inEnabled;
        }

        public void EnableOkButton(bool inEnabled) {
            uxOKButton.Enabled = inEnabled;
        }

        /// <summary>
        /// Only checks that the list is not empty. The caller must pass an index from 0 to count
        /// minus 1. The node is focused, not added to a multi-selection.
        /// </summary>
        public void SelectAssociatedNodeByIndex(int inIndex) {
            if (uxAssociatedProductsTreeList.Nodes != null && uxAssociatedProductsTreeList.Nodes.Count > 0) {
                DevExpress.XtraTreeList.Nodes.TreeListNode node = uxAssociatedProductsTreeList.Nodes[inIndex];
                uxAssociatedProductsTreeList.SetFocusedNode(node);
            }
        }

        public void SelectAvailableNodeByIndex(int inIndex) {
            if (uxAvailableProductsTreeList.Nodes != null && uxAvailableProductsTreeList.Nodes.Count > 0) {
                DevExpress.XtraTreeList.Nodes.TreeListNode node = uxAvailableProductsTreeList.Nodes[inIndex];
                uxAvailableProductsTreeList.SetFocusedNode(node);
            }
        }
        #endregion
        #region Handlers
        /// <summary>
        /// OK has no DialogResult and does not close the form here. Closing is left to the
        /// subscriber, for example by calling CloseForm. The button is passed on as sender.
        /// </summary>
        private void uxOKButton_Click(object sender, EventArgs e) {
            if (_okButtonClickEvent != null) {
                _okButtonClickEvent(sender, e);
            }
        }

        /// <summary>
        /// Forwards the add button click unchanged. Subscribers usually pair it with
        /// GetSelectedAvailableProductsTag.
        /// </summary>
        private void uxAddButton_Click(object sender, EventArgs e) {
            if (_associateProductButtonClickEvent != null) {
                _associateProductButtonClickEvent(sender, e);
            }
        }

        /// <summary>
        /// Forwards the remove button click, passing on the original sender and arguments.
        /// </summary>
        private void uxRemoveButton_Click(object sender, EventArgs e) {
            if (_removeAssociatedProductButtonClickEvent != null) {
                _removeAssociatedProductButtonClickEvent(sender, e);
            }
        }

        /// <summary>
        /// Raised on each change to the name editor's value, so subscribers can respond while the
        /// name is being typed.
        /// </summary>
        private void uxChannelNameTextEdit_EditValueChanged(object sender, EventArgs e) {
            if (_channelNameChangedEvent != null) {
                _channelNameChangedEvent(sender, e);
            }
        }

        /// <summary>
        /// Places keyboard focus in the name field when the form first loads.
        /// </summary>
        private void AksEditDistributionChannelForm_Load(object sender, EventArgs e) {
            uxChannelNameTextEdit.Select();
        }

        #endregion

        #region private fields
        /// <summary>
        /// Backing delegates for the public events; each is null until a handler subscribes.
        /// </summary>
        private EventHandler _okButtonClickEvent;
        private EventHandler _associateProductButtonClickEvent;
        private EventHandler _removeAssociatedProductButtonClickEvent;
        private EventHandler _channelNameChangedEvent;
        #endregion

        /// <summary>
        /// Disposes the designer container only when called with disposing true, then always lets
        /// the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds the control tree. The main panel holds the products, properties and buttons
        /// panels. Sizes, captions and images are applied from the form's resources. Both tree
        /// lists have MultiSelect turned on, which the Selection-based methods above depend on.
        /// Their columns cannot be edited, focused or moved, so the user can only select rows. The
        /// Click, EditValueChanged and Load handlers are wired here.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksEditDistributionChannelForm));
            this.uxChanelMainPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxProductsPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxProductsGroup = new DevExpress.XtraEditors.GroupControl();
            this.uxAvailableProductsGroup = new DevExpress.XtraEditors.GroupControl();
            this.uxAvailableProductsTreeList = new AksTreeList();
            this.uxProductNameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxAssociatedChannels = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxAssociatedProductsGroup = new DevExpress.XtraEditors.GroupControl();
            this.uxAssociatedProductsTreeList = new AksTreeList();
            this.uxAssociatedProductNAeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxRemoveButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxAddButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxPropertiesPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxPropertiesGroup = new DevExpress.XtraEditors.GroupControl();
            this.uxAutoAddProductsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.uxDescriptionLabel = new System.Windows.Forms.Label();
            this.uxDescriptionMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.uxChanelNameLabel = new System.Windows.Forms.Label();
            this.uxChannelNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.uxButtonsPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxOKButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxCancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxAksHelpButton = new AksHelpButton();
            ((System.ComponentModel.ISupportInitialize)(this.uxChanelMainPanel)).BeginInit();
            this.uxChanelMainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxProductsPanel)).BeginInit();
            this.uxProductsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxProductsGroup)).BeginInit();
            this.uxProductsGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxAvailableProductsGroup)).BeginInit();
            this.uxAvailableProductsGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxAvailableProductsTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAssociatedProductsGroup)).BeginInit();
            this.uxAssociatedProductsGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxAssociatedProductsTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPropertiesPanel)).BeginInit();
            this.uxPropertiesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxPropertiesGroup)).BeginInit();
            this.uxPropertiesGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxAutoAddProductsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDescriptionMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxChannelNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxButtonsPanel)).BeginInit();
            this.uxButtonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxChanelMainPanel
            // 
            this.uxChanelMainPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxChanelMainPanel.Controls.Add(this.uxProductsPanel);
            this.uxChanelMainPanel.Controls.Add(this.uxPropertiesPanel);
            this.uxChanelMainPanel.Controls.Add(this.uxButtonsPanel);
            resources.ApplyResources(this.uxChanelMainPanel, "uxChanelMainPanel");
            this.uxChanelMainPanel.Name = "uxChanelMainPanel";
            // 
            // uxProductsPanel
            // 
            this.uxProductsPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxProductsPanel.Controls.Add(this.uxProductsGroup);
            resources.ApplyResources(this.uxProductsPanel, "uxProductsPanel");
            this.uxProductsPanel.Name = "uxProductsPanel";
            // 
            // uxProductsGroup
            // 
            resources.ApplyResources(this.uxProductsGroup, "uxProductsGroup");
            this.uxProductsGroup.Controls.Add(this.uxAvailableProductsGroup);
            this.uxProductsGroup.Controls.Add(this.uxAssociatedProductsGroup);
            this.uxProductsGroup.Controls.Add(this.uxRemoveButton);
            this.uxProductsGroup.Controls.Add(this.uxAddButton);
            this.uxProductsGroup.Name = "uxProductsGroup";
            // 
            // uxAvailableProductsGroup
            // 
            resources.ApplyResources(this.uxAvailableProductsGroup, "uxAvailableProductsGroup");
            this.uxAvailableProductsGroup.Controls.Add(this.uxAvailableProductsTreeList);
            this.uxAvailableProductsGroup.Name = "uxAvailableProductsGroup";
            // 
            // uxAvailableProductsTreeList
            // 
            resources.ApplyResources(this.uxAvailableProductsTreeList, "uxAvailableProductsTreeList");
            this.uxAvailableProductsTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.uxProductNameColumn,
            this.uxAssociatedChannels});
            this.uxAvailableProductsTreeList.Name = "uxAvailableProductsTreeList";
            this.uxAvailableProductsTreeList.OptionsMenu.EnableColumnMenu = false;
            this.uxAvailableProductsTreeList.OptionsMenu.EnableFooterMenu = false;
            this.uxAvailableProductsTreeList.OptionsSelection.MultiSelect = true;
            this.uxAvailableProductsTreeList.OptionsView.ShowIndicator = false;
            this.uxAvailableProductsTreeList.OptionsView.ShowRoot = false;
            // 
            // uxProductNameColumn
            // 
            resources.ApplyResources(this.uxProductNameColumn, "uxProductNameColumn");
            this.uxProductNameColumn.FieldName = "ProductName";
            this.uxProductNameColumn.Name = "uxProductNameColumn";
            this.uxProductNameColumn.OptionsColumn.AllowEdit = false;
            this.uxProductNameColumn.OptionsColumn.AllowFocus = false;
            this.uxProductNameColumn.OptionsColumn.AllowMove = false;
            this.uxProductNameColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxProductNameColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxAssociatedChannels
            // 
            resources.ApplyResources(this.uxAssociatedChannels, "uxAssociatedChannels");
            this.uxAssociatedChannels.FieldName = "Associated Channels";
            this.uxAssociatedChannels.Name = "uxAssociatedChannels";
            this.uxAssociatedChannels.OptionsColumn.AllowEdit = false;
            this.uxAssociatedChannels.OptionsColumn.AllowFocus = false;
            this.uxAssociatedChannels.OptionsColumn.AllowMove = false;
            this.uxAssociatedChannels.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxAssociatedChannels.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxAssociatedProductsGroup
            // 
            resources.ApplyResources(this.uxAssociatedProductsGroup, "uxAssociatedProductsGroup");
            this.uxAssociatedProductsGroup.Controls.Add(this.uxAssociatedProductsTreeList);
            this.uxAssociatedProductsGroup.Name = "uxAssociatedProductsGroup";
            // 
            // uxAssociatedProductsTreeList
            // 
            resources.ApplyResources(this.uxAssociatedProductsTreeList, "uxAssociatedProductsTreeList");
            this.uxAssociatedProductsTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.uxAssociatedProductNAeColumn});
            this.uxAssociatedProductsTreeList.Name = "uxAssociatedProductsTreeList";
            this.uxAssociatedProductsTreeList.OptionsMenu.EnableColumnMenu = false;
            this.uxAssociatedProductsTreeList.OptionsMenu.EnableFooterMenu = false;
            this.uxAssociatedProductsTreeList.OptionsSelection.MultiSelect = true;
            this.uxAssociatedProductsTreeList.OptionsView.ShowIndicator = false;
            this.uxAssociatedProductsTreeList.OptionsView.ShowRoot = false;
            // 
            // uxAssociatedProductNAeColumn
            // 
            resources.ApplyResources(this.uxAssociatedProductNAeColumn, "uxAssociatedProductNAeColumn");
            this.uxAssociatedProductNAeColumn.FieldName = "Product Name";
            this.uxAssociatedProductNAeColumn.Name = "uxAssociatedProductNAeColumn";
            this.uxAssociatedProductNAeColumn.OptionsColumn.AllowEdit = false;
            this.uxAssociatedProductNAeColumn.OptionsColumn.AllowFocus = false;
            this.uxAssociatedProductNAeColumn.OptionsColumn.AllowMove = false;
            this.uxAssociatedProductNAeColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxAssociatedProductNAeColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxRemoveButton
            // 
            resources.ApplyResources(this.uxRemoveButton, "uxRemoveButton");
            this.uxRemoveButton.Image = ((System.Drawing.Image)(resources.GetObject("uxRemoveButton.Image")));
            this.uxRemoveButton.Name = "uxRemoveButton";
            this.uxRemoveButton.Click += new System.EventHandler(this.uxRemoveButton_Click);
            // 
            // uxAddButton
            // 
            resources.ApplyResources(this.uxAddButton, "uxAddButton");
            this.uxAddButton.Image = ((System.Drawing.Image)(resources.GetObject("uxAddButton.Image")));
            this.uxAddButton.Name = "uxAddButton";
            this.uxAddButton.Click += new System.EventHandler(this.uxAddButton_Click);
            // 
            // uxPropertiesPanel
            // 
            this.uxPropertiesPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxPropertiesPanel.Controls.Add(this.uxPropertiesGroup);
            resources.ApplyResources(this.uxPropertiesPanel, "uxPropertiesPanel");
            this.uxPropertiesPanel.Name = "uxPropertiesPanel";
            // 
            // uxPropertiesGroup
            // 
            resources.ApplyResources(this.uxPropertiesGroup, "uxPropertiesGroup");
            this.uxPropertiesGroup.Controls.Add(this.uxAutoAddProductsCheckEdit);
            this.uxPropertiesGroup.Controls.Add(this.uxDescriptionLabel);
            this.uxPropertiesGroup.Controls.Add(this.uxDescriptionMemoEdit);
            this.uxPropertiesGroup.Controls.Add(this.uxChanelNameLabel);
            this.uxPropertiesGroup.Controls.Add(this.uxChannelNameTextEdit);
            this.uxPropertiesGroup.Name = "uxPropertiesGroup";
            // 
            // uxAutoAddProductsCheckEdit
            // 
            resources.ApplyResources(this.uxAutoAddProductsCheckEdit, "uxAutoAddProductsCheckEdit");
            this.uxAutoAddProductsCheckEdit.Name = "uxAutoAddProductsCheckEdit";
            this.uxAutoAddProductsCheckEdit.Properties.Caption = resources.GetString("uxAutoAddProductsCheckEdit.Properties.Caption");
            // 
            // uxDescriptionLabel
            // 
            resources.ApplyResources(this.uxDescriptionLabel, "uxDescriptionLabel");
            this.uxDescriptionLabel.Name = "uxDescriptionLabel";
            // 
            // uxDescriptionMemoEdit
            // 
            resources.ApplyResources(this.uxDescriptionMemoEdit, "uxDescriptionMemoEdit");
            this.uxDescriptionMemoEdit.Name = "uxDescriptionMemoEdit";
            this.uxDescriptionMemoEdit.Properties.MaxLength = 250;
            // 
            // uxChanelNameLabel
            // 
            resources.ApplyResources(this.uxChanelNameLabel, "uxChanelNameLabel");
            this.uxChanelNameLabel.Name = "uxChanelNameLabel";
            // 
            // uxChannelNameTextEdit
            // 
            resources.ApplyResources(this.uxChannelNameTextEdit, "uxChannelNameTextEdit");
            this.uxChannelNameTextEdit.Name = "uxChannelNameTextEdit";
            this.uxChannelNameTextEdit.Properties.MaxLength = 50;
            this.uxChannelNameTextEdit.EditValueChanged += new System.EventHandler(this.uxChannelNameTextEdit_EditValueChanged);
            // 
            // uxButtonsPanel
            // 
            this.uxButtonsPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxButtonsPanel.Controls.Add(this.uxOKButton);
            this.uxButtonsPanel.Controls.Add(this.uxCancelButton);
            this.uxButtonsPanel.Controls.Add(this.uxAksHelpButton);
            resources.ApplyResources(this.uxButtonsPanel, "uxButtonsPanel");
            this.uxButtonsPanel.Name = "uxButtonsPanel";
            // 
            // uxOKButton
            // 
            resources.ApplyResources(this.uxOKButton, "uxOKButton");
            this.uxOKButton.Name = "uxOKButton";
            this.uxOKButton.Click += new System.EventHandler(this.uxOKButton_Click);
            // 
            // uxCancelButton
            // 
            resources.ApplyResources(this.uxCancelButton, "uxCancelButton");
            this.uxCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxCancelButton.Name = "uxCancelButton";
            // 
            // uxAksHelpButton
            // 
            resources.ApplyResources(this.uxAksHelpButton, "uxAksHelpButton");
            this.uxAksHelpButton.Name = "uxAksHelpButton";
            // 
            // AksEditDistributionChannelForm
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.BackColor2 = System.Drawing.Color.White;
            this.Appearance.BorderColor = System.Drawing.Color.Black;
            this.Appearance.ForeColor = System.Drawing.Color.Black;
            this.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseBorderColor = true;
            this.Appearance.Options.UseForeColor = true;
            this.CancelButton = this.uxCancelButton;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.uxChanelMainPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AksEditDistributionChannelForm";
            this.Load += new System.EventHandler(this.AksEditDistributionChannelForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uxChanelMainPanel)).EndInit();
            this.uxChanelMainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxProductsPanel)).EndInit();
            this.uxProductsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxProductsGroup)).EndInit();
            this.uxProductsGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxAvailableProductsGroup)).EndInit();
            this.uxAvailableProductsGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxAvailableProductsTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAssociatedProductsGroup)).EndInit();
            this.uxAssociatedProductsGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxAssociatedProductsTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPropertiesPanel)).EndInit();
            this.uxPropertiesPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxPropertiesGroup)).EndInit();
            this.uxPropertiesGroup.ResumeLayout(false);
            this.uxPropertiesGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxAutoAddProductsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDescriptionMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxChannelNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxButtonsPanel)).EndInit();
            this.uxButtonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
		    /// <summary>
		    /// Designer container that Dispose releases when it is not null.
		    /// </summary>
		    private System.ComponentModel.IContainer components;
		    private DevExpress.XtraEditors.PanelControl uxChanelMainPanel;
		    private System.Windows.Forms.Label uxDescriptionLabel;
		    private System.Windows.Forms.Label uxChanelNameLabel;
		    private DevExpress.XtraEditors.MemoEdit uxDescriptionMemoEdit;
		    private DevExpress.XtraEditors.TextEdit uxChannelNameTextEdit;
		    private DevExpress.XtraEditors.CheckEdit uxAutoAddProductsCheckEdit;
		    private DevExpress.XtraEditors.PanelControl uxButtonsPanel;
		    private AksHelpButton uxAksHelpButton;
		    private DevExpress.XtraEditors.SimpleButton uxCancelButton;
		    private DevExpress.XtraEditors.SimpleButton uxOKButton;
		    private DevExpress.XtraEditors.GroupControl uxAssociatedProductsGroup;
		    private DevExpress.XtraEditors.GroupControl uxAvailableProductsGroup;
		    private DevExpress.XtraEditors.PanelControl uxPropertiesPanel;
		    private DevExpress.XtraEditors.PanelControl uxProductsPanel;
		    private DevExpress.XtraEditors.SimpleButton uxRemoveButton;
		    private DevExpress.XtraEditors.SimpleButton uxAddButton;
		    private DevExpress.XtraEditors.GroupControl uxPropertiesGroup;
		    private DevExpress.XtraEditors.GroupControl uxProductsGroup;
		    /// <summary>
		    /// Two columns: product name at index 0 and associated channels at index 1, matching
		    /// the SetValue calls in AddAvailableProduct.
		    /// </summary>
		    private AksTreeList uxAvailableProductsTreeList;
		    private DevExpress.XtraTreeList.Columns.TreeListColumn uxProductNameColumn;
		    private DevExpress.XtraTreeList.Columns.TreeListColumn uxAssociatedChannels;
		    /// <summary>
		    /// Has a single product-name column at index 0, which AddAssociatedProducts fills.
		    /// </summary>
		    private AksTreeList uxAssociatedProductsTreeList;
		    private DevExpress.XtraTreeList.Columns.TreeListColumn uxAssociatedProductNAeColumn;

    }
}
