/*
 * Shows two tree lists side by side: features that can still be added, and features already in the
 * product with their license terms and an excludable checkbox. A host loads rows between
 * BeginAddFeatures and EndAddFeatures through AddFeature. It sets one of the provisional,
 * modification or cancellation modes and optionally the spectator mode. UpdateAllControls
 * recomputes which buttons are enabled from those mode flags and the current selection, and it
 * runs after every mode change, focus change and selection change. Button presses and
 * double-clicks are relayed as this control's own events, so the host does the real adding,
 * removing and license editing and then reloads the rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.HaspSrm.FactorySrm.Managers;
using Aladdin.Utilities.AksUtils;
using Aladdin.HaspSrm.FactorySrm.Controls;
using System.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Painter;
using DevExpress.LookAndFeel;

namespace Aladdin.HaspSrm.FactorySrm.Controls
{
    /// <summary>
    /// Represents features editor control. Allows user to show, manage and change list of 
    /// features for particular product.
    /// </summary>
    public class PrilerenFeaturesEditorControl : UserControl
    {
        /// <summary>
        /// Product mode flags; when set to true, each mode setter clears the other two, so at most
        /// one is active, though all three can be false together.
        /// </summary>
        bool _initialProductModeActive;
        bool _cancelProductMode;
        bool _modificationProductMode;

        /// <summary>
        /// Read-only view flag; it disables add, remove and license editing and the excludable
        /// checkbox, and it makes AddFeature mark new rows as disabled.
        /// </summary>
        bool _spectatorModeActive;

        /// <summary>
        /// Backing delegates for the events declared with explicit add/remove accessors; a null
        /// delegate means no subscriber, and the relaying methods check for that before invoking.
        /// </summary>
        private EventHandler _leaveFeatureClickedEvent = null;
        private EventHandler _cancelFeatureClickedEvent = null;

        private EventHandler _addButtonClickEvent = null;
        private EventHandler _removeButtonClickEvent = null;
        private EventHandler _editLicenseButtonClickEvent = null;
        private CheckMultipleEditingEvent _checkMultipleEditingEvent = null;
        private EventHandler _newLicenseButtonClickEvent = null;

        private DevExpress.XtraEditors.PanelControl uxMainPanel;
        private DevExpress.XtraEditors.SimpleButton uxRemoveButton;
        private DevExpress.XtraEditors.SimpleButton uxAddButton;
        private AksFeatureEditorBarGroup uxFeaturesInProductGroup;
        private FeaturesInProductTreeList uxFeaturesInProductTreeList;
        private DevExpress.XtraEditors.GroupControl uxAvailableFeaturesGroup;
        private AksTreeList uxAvailableFeaturesTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxColumnFeatureName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxColumnAvailableFeatureName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxColumnFeatureNumber;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxColumnTerm;
        private DevExpress.Utils.ToolTipController uxAvailableFeaturesToolTipController;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxColumnExcludable;

        /// <summary>
        /// Custom painter for the available-features list, attached in the constructor.
        /// </summary>
        private readonly PrilerenFeaturesTreeListPaintHelper _featuresTreeListPaintHelper = new PrilerenFeaturesTreeListPaintHelper();

        /// <summary>
        /// Initializes a new instance of the <see cref="AksFeaturesEditorControl" /> class.
        /// </summary>
        public PrilerenFeaturesEditorControl()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because the tree list and its Painter only exist
            // once the designer code has created them.
            uxAvailableFeaturesTreeList.Painter.DefaultPaintHelper = _featuresTreeListPaintHelper;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer-owned components container is disposed here; child controls are
            // released by the base UserControl disposal.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code; the order of each Columns.AddRange call fixes the column indices
        /// that AddFeature and the checkbox handler pass to SetValue (in-product: 0 name, 1 term, 2
        /// excludable; available: 0 number, 1 name), and the excludable column is the only one left
        /// editable.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrilerenFeaturesEditorControl));
            this.uxMainPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxRemoveButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxAddButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxFeaturesInProductGroup = new AksFeatureEditorBarGroup();
            this.uxFeaturesInProductTreeList = new FeaturesInProductTreeList();
            this.uxColumnFeatureName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxColumnTerm = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxColumnExcludable = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxAvailableFeaturesGroup = new DevExpress.XtraEditors.GroupControl();
            this.uxAvailableFeaturesTreeList = new AksTreeList();
            this.uxColumnFeatureNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxColumnAvailableFeatureName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxAvailableFeaturesToolTipController = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.uxMainPanel)).BeginInit();
            this.uxMainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxFeaturesInProductGroup)).BeginInit();
            this.uxFeaturesInProductGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxFeaturesInProductTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAvailableFeaturesGroup)).BeginInit();
            this.uxAvailableFeaturesGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxAvailableFeaturesTreeList)).BeginInit();
            this.SuspendLayout();
            // 
            // uxMainPanel
            // 
            this.uxMainPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxMainPanel.Controls.Add(this.uxRemoveButton);
            this.uxMainPanel.Controls.Add(this.uxAddButton);
            this.uxMainPanel.Controls.Add(this.uxFeaturesInProductGroup);
            this.uxMainPanel.Controls.Add(this.uxAvailableFeaturesGroup);
            resources.ApplyResources(this.uxMainPanel, "uxMainPanel");
            this.uxMainPanel.Name = "uxMainPanel";
            this.uxAvailableFeaturesToolTipController.SetSuperTip(this.uxMainPanel, null);
            // 
            // uxRemoveButton
            // 
            this.uxRemoveButton.Image = ((System.Drawing.Image)(resources.GetObject("uxRemoveButton.Image")));
            this.uxRemoveButton.ImageAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.uxRemoveButton, "uxRemoveButton");
            this.uxRemoveButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.uxRemoveButton.Name = "uxRemoveButton";
            this.uxRemoveButton.Click += new System.EventHandler(this.uxRemoveButton_Click);
            // 
            // uxAddButton
            // 
            this.uxAddButton.Image = ((System.Drawing.Image)(resources.GetObject("uxAddButton.Image")));
            this.uxAddButton.ImageAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.uxAddButton, "uxAddButton");
            this.uxAddButton.LookAndFeel.SkinName = "The Asphalt World";
            this.uxAddButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.uxAddButton.Name = "uxAddButton";
            this.uxAddButton.Click += new System.EventHandler(this.uxAddButton_Click);
            // 
            // uxFeaturesInProductGroup
            // 
            resources.ApplyResources(this.uxFeaturesInProductGroup, "uxFeaturesInProductGroup");
            this.uxFeaturesInProductGroup.AppearanceCaption.BackColor = System.Drawing.SystemColors.Control;
            this.uxFeaturesInProductGroup.AppearanceCaption.BackColor2 = System.Drawing.SystemColors.ControlLightLight;
            this.uxFeaturesInProductGroup.AppearanceCaption.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uxFeaturesInProductGroup.AppearanceCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.uxFeaturesInProductGroup.AppearanceCaption.Options.UseBackColor = true;
            this.uxFeaturesInProductGroup.AppearanceCaption.Options.UseForeColor = true;
            this.uxFeaturesInProductGroup.Controls.Add(this.uxFeaturesInProductTreeList);
            this.uxFeaturesInProductGroup.EnableCancelButton = true;
            this.uxFeaturesInProductGroup.EnableDefineButton = true;
            this.uxFeaturesInProductGroup.EnableLeaveButton = true;
            this.uxFeaturesInProductGroup.EnableOverwriteButton = true;
            this.uxFeaturesInProductGroup.Name = "uxFeaturesInProductGroup";
            this.uxAvailableFeaturesToolTipController.SetSuperTip(this.uxFeaturesInProductGroup, null);
            this.uxFeaturesInProductGroup.NewLicenseButtonClick += new System.EventHandler(this.uxFeaturesInProductGroup_NewLicenseButtonClick);
            this.uxFeaturesInProductGroup.CancelFeatureClicked += new System.EventHandler(this.uxFeaturesInProductGroup_CancelFeatureClicked);
            this.uxFeaturesInProductGroup.EditLicenseButtonClick += new System.EventHandler(this.uxFeaturesInProductGroup_EditLicenseButtonClick);
            this.uxFeaturesInProductGroup.LeaveFeatureClicked += new System.EventHandler(this.uxFeaturesInProductGroup_LeaveFeatureClicked);
            // 
            // uxFeaturesInProductTreeList
            // 
            resources.ApplyResources(this.uxFeaturesInProductTreeList, "uxFeaturesInProductTreeList");
            this.uxFeaturesInProductTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.uxFeaturesInProductTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.uxColumnFeatureName,
            this.uxColumnTerm,
            this.uxColumnExcludable});
            this.uxFeaturesInProductTreeList.Name = "uxFeaturesInProductTreeList";
            this.uxFeaturesInProductTreeList.OptionsBehavior.MoveOnEdit = false;
            this.uxFeaturesInProductTreeList.OptionsMenu.EnableColumnMenu = false;
            this.uxFeaturesInProductTreeList.OptionsMenu.EnableFooterMenu = false;
            this.uxFeaturesInProductTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.uxFeaturesInProductTreeList.OptionsSelection.MultiSelect = true;
            this.uxFeaturesInProductTreeList.OptionsView.ShowIndicator = false;
            this.uxFeaturesInProductTreeList.OptionsView.ShowRoot = false;
            this.uxFeaturesInProductTreeList.SelectionChanged += new System.EventHandler(this.uxFeaturesInProductTreeList_SelectionChanged);
            this.uxFeaturesInProductTreeList.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.uxFeaturesInProductTreeList_CustomNodeCellEdit);
            this.uxFeaturesInProductTreeList.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.uxFeaturesInProductTreeList_PreviewKeyDown);
            this.uxFeaturesInProductTreeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.uxFeaturesInProductTreeList_FocusedNodeChanged);
            this.uxFeaturesInProductTreeList.LeftButtonDoubleClickEvent += new System.EventHandler(this.uxFeaturesInProductTreeList_LeftButtonDoubleClickEvent);
            // 
            // uxColumnFeatureName
            // 
            resources.ApplyResources(this.uxColumnFeatureName, "uxColumnFeatureName");
            this.uxColumnFeatureName.FieldName = "Feature";
            this.uxColumnFeatureName.Name = "uxColumnFeatureName";
            this.uxColumnFeatureName.OptionsColumn.AllowEdit = false;
            this.uxColumnFeatureName.OptionsColumn.AllowFocus = false;
            this.uxColumnFeatureName.OptionsColumn.AllowMove = false;
            this.uxColumnFeatureName.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // uxColumnTerm
            // 
            resources.ApplyResources(this.uxColumnTerm, "uxColumnTerm");
            this.uxColumnTerm.FieldName = "License Terms";
            this.uxColumnTerm.Name = "uxColumnTerm";
            this.uxColumnTerm.OptionsColumn.AllowEdit = false;
            this.uxColumnTerm.OptionsColumn.AllowFocus = false;
            this.uxColumnTerm.OptionsColumn.AllowMove = false;
            this.uxColumnTerm.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // uxColumnExcludable
            // 
            resources.ApplyResources(this.uxColumnExcludable, "uxColumnExcludable");
            this.uxColumnExcludable.FieldName = "Excludable";
            this.uxColumnExcludable.Name = "uxColumnExcludable";
            this.uxColumnExcludable.OptionsColumn.AllowMove = false;
            this.uxColumnExcludable.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // uxAvailableFeaturesGroup
            // 
            resources.ApplyResources(this.uxAvailableFeaturesGroup, "uxAvailableFeaturesGroup");
            this.uxAvailableFeaturesGroup.AppearanceCaption.BackColor = System.Drawing.SystemColors.Control;
            this.uxAvailableFeaturesGroup.AppearanceCaption.BackColor2 = System.Drawing.SystemColors.ControlLightLight;
            this.uxAvailableFeaturesGroup.AppearanceCaption.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uxAvailableFeaturesGroup.AppearanceCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.uxAvailableFeaturesGroup.AppearanceCaption.Options.UseBackColor = true;
            this.uxAvailableFeaturesGroup.AppearanceCaption.Options.UseForeColor = true;
            this.uxAvailableFeaturesGroup.Controls.Add(this.uxAvailableFeaturesTreeList);
            this.uxAvailableFeaturesGroup.Name = "uxAvailableFeaturesGroup";
            this.uxAvailableFeaturesToolTipController.SetSuperTip(this.uxAvailableFeaturesGroup, null);
            // 
            // uxAvailableFeaturesTreeList
            // 
            resources.ApplyResources(this.uxAvailableFeaturesTreeList, "uxAvailableFeaturesTreeList");
            this.uxAvailableFeaturesTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.uxAvailableFeaturesTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.uxColumnFeatureNumber,
            this.uxColumnAvailableFeatureName});
            this.uxAvailableFeaturesTreeList.Name = "uxAvailableFeaturesTreeList";
            this.uxAvailableFeaturesTreeList.OptionsBehavior.Editable = false;
            this.uxAvailableFeaturesTreeList.OptionsMenu.EnableColumnMenu = false;
            this.uxAvailableFeaturesTreeList.OptionsMenu.EnableFooterMenu = false;
            this.uxAvailableFeaturesTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.uxAvailableFeaturesTreeList.OptionsSelection.MultiSelect = true;
            this.uxAvailableFeaturesTreeList.OptionsView.ShowFocusedFrame = false;
            this.uxAvailableFeaturesTreeList.OptionsView.ShowIndicator = false;
            this.uxAvailableFeaturesTreeList.OptionsView.ShowRoot = false;
            this.uxAvailableFeaturesTreeList.ToolTipController = this.uxAvailableFeaturesToolTipController;
            this.uxAvailableFeaturesTreeList.CompareNodeValues += new DevExpress.XtraTreeList.CompareNodeValuesEventHandler(this.uxAvailableFeaturesTreeList_CompareNodeValues);
            this.uxAvailableFeaturesTreeList.SelectionChanged += new System.EventHandler(this.uxAvailableFeaturesTreeList_SelectionChanged);
            this.uxAvailableFeaturesTreeList.LeftButtonDoubleClickEvent += new System.EventHandler(this.uxAvailableFeaturesTreeList_LeftButtonDoubleClickEvent);
            // 
            // uxColumnFeatureNumber
            // 
            resources.ApplyResources(this.uxColumnFeatureNumber, "uxColumnFeatureNumber");
            this.uxColumnFeatureNumber.FieldName = "Number";
            this.uxColumnFeatureNumber.Name = "uxColumnFeatureNumber";
            this.uxColumnFeatureNumber.OptionsColumn.AllowEdit = false;
            this.uxColumnFeatureNumber.OptionsColumn.AllowFocus = false;
            this.uxColumnFeatureNumber.OptionsColumn.AllowMove = false;
            this.uxColumnFeatureNumber.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxColumnFeatureNumber.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxColumnAvailableFeatureName
            // 
            resources.ApplyResources(this.uxColumnAvailableFeatureName, "uxColumnAvailableFeatureName");
            this.uxColumnAvailableFeatureName.FieldName = "Feature";
            this.uxColumnAvailableFeatureName.Name = "uxColumnAvailableFeatureName";
            this.uxColumnAvailableFeatureName.OptionsColumn.AllowEdit = false;
            this.uxColumnAvailableFeatureName.OptionsColumn.AllowFocus = false;
            this.uxColumnAvailableFeatureName.OptionsColumn.AllowMove = false;
            this.uxColumnAvailableFeatureName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxColumnAvailableFeatureName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // AksFeaturesEditorControl
            // 
            this.Controls.Add(this.uxMainPanel);
            resources.ApplyResources(this, "$this");
            this.Name = "AksFeaturesEditorControl";
            this.uxAvailableFeaturesToolTipController.SetSuperTip(this, null);
            ((System.ComponentModel.ISupportInitialize)(this.uxMainPanel)).EndInit();
            this.uxMainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxFeaturesInProductGroup)).EndInit();
            this.uxFeaturesInProductGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxFeaturesInProductTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAvailableFeaturesGroup)).EndInit();
            this.uxAvailableFeaturesGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxAvailableFeaturesTreeList)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Fired when the leave feature is clicked.
        /// </summary>
        public event EventHandler LeaveFeatureClicked
        {
            add { _leaveFeatureClickedEvent += value; }
            remove { _leaveFeatureClickedEvent -= value; }
        }
        /// <summary>
        /// Fired when the cancel feature is clicked.
        /// </summary>
        public event EventHandler CancelFeatureClicked
        {
            add { _cancelFeatureClickedEvent += value; }
            remove { _cancelFeatureClickedEvent -= value; }
        }
        /// <summary>
        /// Fired when the add button is clicked.
        /// </summary>
        public event EventHandler AddButtonClick
        {
            add { _addButtonClickEvent += value; }
            remove { _addButtonClickEvent -= value; }
        }
        /// <summary>
        /// Fired when the remove button is clicked.
        /// </summary>
        public event EventHandler RemoveButtonClick
        {
            add { _removeButtonClickEvent += value; }
            remove { _removeButtonClickEvent -= value; }
        }
        /// <summary>
        /// Fired when the edit license button is clicked.
        /// </summary>
        public event EventHandler EditLicenseButtonClick
        {
            add { _editLicenseButtonClickEvent += value; }
            remove { _editLicenseButtonClickEvent -= value; }
        }
        /// <summary>
        /// Fired when check multiple editing action is necessary.
        /// </summary>
        public event CheckMultipleEditingEvent CheckMultipleEditingAction
        {
            add { _checkMultipleEditingEvent += value; }
            remove { _checkMultipleEditingEvent -= value; }
        }
        /// <summary>
        /// Relays the bar group's new-license button press to the host.
        /// </summary>
        public event EventHandler NewLicenseButtonClick
        {
            add { _newLicenseButtonClickEvent += value; }
            remove { _newLicenseButtonClickEvent -= value; }
        }
        /// <summary>
        /// Sets the text of the modify button.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string ModifyButtonText
        {
            // These setters are write-only pass-throughs to the bar group, and this control keeps
            // no copy of the text it is given.
            set { uxFeaturesInProductGroup.ModifyButtonText = value; }
        }
        /// <summary>
        /// Sets the hint of the modify button.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string ModifyButtonHint
        {
            set { uxFeaturesInProductGroup.ModifyButtonHint = value; }
        }
        /// <summary>
        /// Sets the description of the modify button.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string ModifyButtonDescription
        {
            set { uxFeaturesInProductGroup.ModifyButtonDescription = value; }
        }
        /// <summary>
        /// Sets the text of the define button.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public string DefineButtonText
        {
            set { uxFeaturesInProductGroup.DefineButtonText = value; }
        }
        /// <summary>
        /// Sets the hint of the define button.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string DefineButtonHint
        {
            set { uxFeaturesInProductGroup.DefineButtonHint = value; }
        }
        /// <summary>
        /// Sets the description of the define button.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string DefineButtonDescription
        {
            set { uxFeaturesInProductGroup.DefineButtonDescription = value; }
        }
        /// <summary>
        /// Sets the text of the view button.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public string ViewButtonText
        {
            set { uxFeaturesInProductGroup.ViewButtonText = value; }
        }
        /// <summary>
        /// Sets the hint of the view button.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string ViewButtonHint
        {
            set { uxFeaturesInProductGroup.ViewButtonHint = value; }
        }
        /// <summary>
        /// Sets the description of the view button.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string ViewButtonDescription
        {
            set { uxFeaturesInProductGroup.ViewButtonDescription = value; }
        }
        /// <summary>
        /// Clears all binded items of product features.
        /// </summary>
        public void ClearAllFeatures()
        {
            // Removes rows only; button states are not refreshed here, so callers normally follow
            // with a reload or UpdateAllControls.
            uxFeaturesInProductTreeList.Nodes.Clear();
            uxAvailableFeaturesTreeList.Nodes.Clear();
        }
        /// <summary>
        /// Begins adding features to the control.
        /// </summary>
        public void BeginAddFeatures()
        {
            // Must be paired with EndAddFeatures; AddFeature calls made in between are batched so
            // the lists do not redraw after every appended node.
            uxFeaturesInProductTreeList.BeginUnboundLoad();
            uxAvailableFeaturesTreeList.BeginUnboundLoad();
        }
        /// <summary>
        /// Ends adding features to the control.
        /// </summary>
        public void EndAddFeatures()
        {
            uxFeaturesInProductTreeList.EndUnboundLoad();
            uxAvailableFeaturesTreeList.EndUnboundLoad();
        }

        /// <summary>
        /// Updates bindings for all buttons on the control.
        /// </summary>
        public void UpdateAllControls()
        {
            // The bar group is told about modification and cancellation as one combined flag,
            // because it treats both modes the same way.
            uxFeaturesInProductGroup.SetModificationAndCancelationMode(_modificationProductMode || _cancelProductMode, _spectatorModeActive);

            bool currentSelectedGroupsAvailable =
                uxAvailableFeaturesTreeList.Selection.Count > 0;

            bool currentSelectedGroupsInProduct =
                uxFeaturesInProductTreeList.Selection.Count > 0;

            bool currentFeaturesInProductEnabled =
                IsCurrentFocusedFeatureInProductEnabled();

            // Remove needs a focused node as well as a selection;
            // IsCurrentFocusedFeatureInProductEnabled only checks that a node has focus.
            bool allowRemoveFromProduct =
                uxFeaturesInProductTreeList.Nodes.Count > 0 && currentFeaturesInProductEnabled && currentSelectedGroupsInProduct && !_spectatorModeActive;

            bool allowAddToProduct =
                uxAvailableFeaturesTreeList.Nodes.Count > 0 && currentSelectedGroupsAvailable && !_spectatorModeActive;

            bool allowEditLicense =
                currentSelectedGroupsInProduct && uxFeaturesInProductTreeList.Nodes.Count > 0 && !_spectatorModeActive;

            bool isRemoveButtonEnabled = false;
            bool isLeaveButtonEnabled = false;
            // This default is what remains in effect outside modification and cancellation mode,
            // so in provisional or spectator mode Define depends only on having a selected row,
            // while Cancel, Leave and Overwrite stay off.
            bool isDefineButtonEnabled = uxFeaturesInProductTreeList.Nodes.Count > 0 && currentSelectedGroupsInProduct;
            bool isOverwriteButtonEnabled = false;

            // The checkbox column becomes read-only in spectator mode and editable otherwise.
            uxColumnExcludable.OptionsColumn.AllowEdit = !_spectatorModeActive;

            uxRemoveButton.Enabled = allowRemoveFromProduct;
            uxAddButton.Enabled = allowAddToProduct;

            if (allowEditLicense)
            {
                // In modification or cancellation mode, Define is allowed only for features the
                // product already had; rows flagged IsNewAdded cannot be redefined.
                if (_modificationProductMode || _cancelProductMode)
                {
                    isRemoveButtonEnabled = true;
                    isLeaveButtonEnabled = true;
                    isDefineButtonEnabled = false;
                    // With one row selected, Define follows that row's IsNewAdded flag; a row
                    // whose tag or param is of another type keeps Define disabled.
                    if (uxFeaturesInProductTreeList.Selection.Count == 1)
                    {
                        var itemTag = uxFeaturesInProductTreeList.Selection[0].Tag as FeatureListItemInfo;
                        if (itemTag != null)
                        {
                            var fInfo = itemTag.ItemParam as AksEditProductFormManager.FeatureInfo;
                            if (fInfo != null)
                            {
                                isDefineButtonEnabled = !fInfo.IsNewAdded; ;
                            }
                        }
                    }
                    else if (uxFeaturesInProductTreeList.Selection.Count > 1)
                    {
                        // With several rows selected, one newly added row disables Define at once.
                        // Otherwise the host decides: for example, three existing features are
                        // selected, and a handler sets IsMultipleEditAllowed to false, so Define
                        // stays off.
                        isDefineButtonEnabled = true;
                        var selectedFeaturesList = uxFeaturesInProductTreeList.Selection;
                        List<FeatureListItemInfo> selectedInfoList = new List<FeatureListItemInfo>();
                        for (int index = 0; index < selectedFeaturesList.Count; index++)
                        {
                            var itemTag = selectedFeaturesList[index].Tag as FeatureListItemInfo;
                            if (itemTag != null)
                            {
                                var fInfo = itemTag.ItemParam as AksEditProductFormManager.FeatureInfo;
                                if (fInfo != null)
                                {
                                    if (fInfo.IsNewAdded)
                                    {
                                        isDefineButtonEnabled = false;
                                        break;
                                    }
                                }
                            }
                            selectedInfoList.Add(itemTag);
                        }

                        if (isDefineButtonEnabled)
                        {
                            var checkMultiEditingArgs = new CheckMultipleEditingEventArgs(selectedInfoList);
                            // When no handler is attached to CheckMultipleEditingAction, the
                            // default value held by the event arguments decides.
                            if (_checkMultipleEditingEvent != null)
                            {
                                _checkMultipleEditingEvent.Invoke(checkMultiEditingArgs);
                            }
                            var isEditingAllowed = checkMultiEditingArgs.IsMultipleEditAllowed;
                            isDefineButtonEnabled = isEditingAllowed;
                        }
                    }
                    isOverwriteButtonEnabled = true;
                }
            }

            uxFeaturesInProductGroup.EnableCancelButton = isRemoveButtonEnabled;
            uxFeaturesInProductGroup.EnableLeaveButton = isLeaveButtonEnabled;
            uxFeaturesInProductGroup.EnableDefineButton = isDefineButtonEnabled;
            uxFeaturesInProductGroup.EnableOverwriteButton = isOverwriteButtonEnabled;

            //make excludable column not visible for a provisional product
            uxColumnExcludable.Visible = !_initialProductModeActive;
        }

        /// <summary>
        /// Appends one row to either list, chosen by inInProduct, and stores a FeatureListItemInfo
        /// in the node's Tag. The other methods read the host's data back from that Tag. The
        /// enabled flag is frozen from the current spectator mode, so spectator mode must be
        /// activated before loading for the rows to come out disabled.
        /// </summary>
        public void AddFeature(string inName, string inNumber, bool isExcludable, string inTerm, object inParam, bool inInProduct, bool inFeatureEnabled, bool inSelected)
        {
            FeatureListItemInfo inItemTag = new FeatureListItemInfo();
            inItemTag.ItemEnabled = inFeatureEnabled && !_spectatorModeActive;
            inItemTag.ItemParam = inParam;
            inItemTag.ItemSelected = inSelected;
            inItemTag.IsExcludable = isExcludable;

            TreeListNode newNode;
            if (inInProduct)
            {
                newNode = uxFeaturesInProductTreeList.AppendNode(null, -1);

                // The bracketed number is placed on the side that suits the text direction the
                // helper reports. For example, name "Print" with number "7" gives "Print\t[7]" for
                // ordinary text and "[7]\tPrint" otherwise.
                string lNameFormat = Aladdin.Utilities.AksUtils.Rtf.Helpers.IsRightHandedText(inName) ? "[{1}]\t{0}" : "{0}\t[{1}]";

                string itemDescription = string.Format(lNameFormat, inName, inNumber);
                newNode.SetValue(0, itemDescription);
                newNode.SetValue(1, inTerm);
                newNode.SetValue(2, isExcludable);
                newNode.Tag = inItemTag;
                newNode.Selected = inSelected;
            }
            else
            {
                // Available features keep number and name in separate columns; the number column
                // is sorted numerically by uxAvailableFeaturesTreeList_CompareNodeValues.
                newNode = uxAvailableFeaturesTreeList.AppendNode(null, -1);
                newNode.SetValue(0, inNumber);
                newNode.SetValue(1, inName);
                newNode.Tag = inItemTag;
                newNode.Selected = inSelected;
            }
        }
        /// <summary>
        /// Gets currently selected feature item tag object.
        /// </summary>
        /// <param name="inFeatureInProduct">Flag, that indicates which control 
        /// for getting selected item.</param>
        /// <returns>Selected Tag.</returns>
        public FeatureListItemInfo GetSelectedFeatureItemTag(bool inFeatureInProduct)
        {
            // Precondition: at least one row must be selected in the chosen list, since index 0 of
            // an empty list throws ArgumentOutOfRangeException. The result can also be null when
            // the first selected node's Tag is not a FeatureListItemInfo.
            return GetSelectedFeatureItemInfoList(inFeatureInProduct)[0];
        }

        /// <summary>
        /// Returns the root-level position of the first selected node, or -1 when nothing is
        /// selected. The value pairs with SetSelectedItemByIndex, which clamps it to the rows that
        /// still exist.
        /// </summary>
        public int GetSelectedFeatureIndex(bool inFeatureInProduct)
        {
            TreeList tList = uxAvailableFeaturesTreeList;
            if (inFeatureInProduct)
            {
                tList = uxFeaturesInProductTreeList;
            }

            var index = -1;
            if (tList.Selection != null && tList.Selection.Count > 0)
            {
                index = tList.Nodes.IndexOf(tList.Selection[0]);
            }
            return index;
        }

        public void SetSelectedItemByIndex(int inItemIndex, bool inFeatureInProduct)
        {
            TreeList tList = uxAvailableFeaturesTreeList;
            if (inFeatureInProduct)
            {
                tList = uxFeaturesInProductTreeList;
            }

            // Clamps an index past the end to the last row. For example, index 8 with 5 rows
            // focuses row 4. With 0 rows the index becomes -1, and the next check skips it.
            if (inItemIndex >= tList.Nodes.Count)
            {
                inItemIndex = tList.Nodes.Count - 1;
            }

            if (inItemIndex >= 0 && tList.Nodes.Count > 0)
            {
                TreeListNode node = tList.Nodes[inItemIndex];
                // Only focus is moved here; whether the selection follows depends on the tree
                // list's own focus handling.
                tList.SetFocusedNode(node);
            }
        }
        
        /// <summary>
        /// Sets the provisional mode of the control.
        /// </summary>
        /// <param name="inIsProvisional">The flag, that indicates whether the mode 
        /// is initial for product or not.</param>
        public void SetProvisionalMode(bool inIsProvisional)
        {
            // Turning provisional mode on clears modification and cancellation mode. Turning it
            // off leaves them untouched, so all three may end up false.
            _initialProductModeActive = inIsProvisional;
            if (inIsProvisional)
            {
                _modificationProductMode = false;
                _cancelProductMode = false;
            }
            UpdateAllControls();
        }
        /// <summary>
        /// Sets the modification mode of the control.
        /// </summary>
        /// <param name="inIsModification">The flag, that indicates whether the mode 
        /// is modification for product or not.</param>
        public void SetModificationMode(bool inIsModification)
        {
            // Enabling modification clears cancellation and provisional mode; passing false
            // changes only this flag.
            this._modificationProductMode = inIsModification;
            if (inIsModification)
            {
                _cancelProductMode = false;
                _initialProductModeActive = false;
            }
            UpdateAllControls();
        }
        /// <summary>
        /// Sets the cancellation mode of the control.
        /// </summary>
        /// <param name="inIsCancelation">The flag, that indicates whether the mode 
        /// is cancellation for product or not.</param>
        public void SetCancelationMode(bool inIsCancelation)
        {
            // Enabling cancellation clears provisional and modification mode; passing false
            // changes only this flag.
            _cancelProductMode = inIsCancelation;
            if (inIsCancelation)
            {
                _initialProductModeActive = false;
                _modificationProductMode = false;
            }
            UpdateAllControls();
        }

        public void ActivateSpectatorMode(bool inActive)
        {
            // Only button and column states are refreshed here; ItemEnabled on rows that are
            // already loaded keeps the value set by AddFeature.
            _spectatorModeActive = inActive;
            UpdateAllControls();
        }

        /// <summary>
        /// Gets the selected feature item info list.
        /// </summary>
        /// <param name="inFeatureInProduct">Flag that indicates whether to get the selected 
        /// features from the control with available features or with features in product.</param>
        /// <returns>The FeatureListItemInfo list.</returns>
        public List<FeatureListItemInfo> GetSelectedFeatureItemInfoList(bool inFeatureInProduct)
        {
            // Builds a new list in Selection order, so changing it does not change the tree.
            // Entries are null for nodes whose Tag is not a FeatureListItemInfo, and the list is
            // empty when nothing is selected.
            var retVal = new List<FeatureListItemInfo>();
            TreeList curTreeList = uxAvailableFeaturesTreeList;
            if (inFeatureInProduct)
            {
                curTreeList = uxFeaturesInProductTreeList;
            }
            if (curTreeList.Selection != null && curTreeList.Selection.Count > 0)
            {
                for (int index = 0; index < curTreeList.Selection.Count; index++)
                {
                    retVal.Add(curTreeList.Selection[index].Tag as FeatureListItemInfo);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Covers only the in-product list, in display order, whether rows are selected or not.
        /// Like the selection list, it holds null for nodes without a FeatureListItemInfo tag.
        /// </summary>
        public List<FeatureListItemInfo> GetAllFeatureItemInfoList()
        {
            List<FeatureListItemInfo> retVal = new List<FeatureListItemInfo>();
            for (int nodeIndex = 0; nodeIndex < uxFeaturesInProductTreeList.Nodes.Count; nodeIndex++)
            {
                retVal.Add(uxFeaturesInProductTreeList.Nodes[nodeIndex].Tag as FeatureListItemInfo);
            }
            return retVal;
        }
        /// <summary>
        /// Handles the Click event of the uxAddButton control.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        void OnAddButtonClicked(object sender, EventArgs e)
        {
            // The Enabled check matters because the available list's double-click calls this
            // method directly. A double-click therefore adds nothing in spectator mode or when no
            // available row is selected.
            if (_addButtonClickEvent != null
                && (uxAddButton.Enabled == true))
            {
                _addButtonClickEvent(sender, e);
            }
        }

        /// <summary>
        /// Handles the Click event of the uxRemoveButton control.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        void OnRemoveButtonClicked(object sender, EventArgs e)
        {
            if (_removeButtonClickEvent != null
                && (uxRemoveButton.Enabled == true))
            {
                _removeButtonClickEvent(sender, e);
            }
        }

        /// <summary>
        /// Shared by the bar group's edit-license button and the in-product double-click, so both
        /// raise the same EditLicenseButtonClick event.
        /// </summary>
        void uxFeaturesInProductGroup_EditLicenseButtonClick(object sender, EventArgs e)
        {
            if (_editLicenseButtonClickEvent != null)
            {
                _editLicenseButtonClickEvent(sender, e);
            }
        }
        void uxFeaturesInProductGroup_NewLicenseButtonClick(object sender, EventArgs e)
        {
            if (_newLicenseButtonClickEvent != null)
            {
                _newLicenseButtonClickEvent(sender, e);
            }
        }
        void uxFeaturesInProductGroup_LeaveFeatureClicked(object sender, EventArgs e)
        {
            // Leave requests are relayed only in cancellation or modification mode and are
            // silently dropped in the other modes.
            if (_cancelProductMode || _modificationProductMode)
            {
                if (_leaveFeatureClickedEvent != null)
                {
                    _leaveFeatureClickedEvent(sender, e);
                }
            }
        }
        void uxFeaturesInProductGroup_CancelFeatureClicked(object sender, EventArgs e)
        {
            // Cancel requests follow the same mode rule as Leave.
            if (_cancelProductMode || _modificationProductMode)
            {
                if (_cancelFeatureClickedEvent != null)
                {
                    _cancelFeatureClickedEvent(sender, e);
                }
            }
        }

        /// <summary>
        /// Determines whether is current selected features enabled.
        /// </summary>
        /// <param name="inInProduct">if set to <c>true</c> [in product].</param>
        /// <returns>
        /// 	<c>true</c> if is current selected features enabled, otherwise <c>false</c>.
        /// </returns>
        bool IsCurrentSelectedFeaturesEnabled(bool inInProduct)
        {
            // Returns true only if at least one selected tag is non-null and every non-null tag is
            // enabled. For example, [enabled, disabled] gives false, and an empty selection or one
            // holding only nulls also gives false.
            bool retVal = false;
            var featInfoList = GetSelectedFeatureItemInfoList(inInProduct);
            if (featInfoList != null)
            {
                foreach (FeatureListItemInfo featInfo in featInfoList)
                {
                    if (featInfo != null)
                    {
                        retVal = featInfo.ItemEnabled;
                        if (retVal == false) break;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Only checks that a node is focused in the in-product list; the row's ItemEnabled flag is
        /// not consulted.
        /// </summary>
        bool IsCurrentFocusedFeatureInProductEnabled()
        {
            bool retVal = false;
            if (uxFeaturesInProductTreeList.FocusedNode != null)
            {
                retVal = true;
            }
            return retVal;
        }
        /// <summary>
        /// Handles the Click event of the uxAddButton control.
        /// Fires the global action event for adding selected features to the product.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        void uxAddButton_Click(object sender, EventArgs e)
        {
            this.OnAddButtonClicked(sender, e);
        }

        /// <summary>
        /// Handles the Click event of the uxRemoveButton control.
        /// Fires the global action event for removing selected features from the product.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        void uxRemoveButton_Click(object sender, EventArgs e)
        {
            this.OnRemoveButtonClicked(sender, e);
        }
        /// <summary>
        /// Handles the FocusedNodeChanged changed event of the uxFeaturesInProductTreeList.
        /// Updates bindings for all controls.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        void uxFeaturesInProductTreeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Focus changes must refresh the buttons, because the Remove button depends on the
            // focused node and not only on the selection.
            UpdateAllControls();
        }

        private void uxAvailableFeaturesTreeList_CompareNodeValues(object sender, CompareNodeValuesEventArgs e)
        {
            // Sorts the number column by integer value instead of as text. For example, "12"
            // against "9" gives 12 - 9 = 3, so 9 sorts first, whereas string order would put "12"
            // first. Values that do not parse count as 0.
            if (e.Column.AbsoluteIndex == 0)
            {
                var nVal1 = AksConvert.ToInt32(e.NodeValue1.ToString(), 0);
                var nVal2 = AksConvert.ToInt32(e.NodeValue2.ToString(), 0);
                e.Result = nVal1 - nVal2;
            }
        }

        /// <summary>
        /// Handles the TreeList selection changed event.
        /// Updates all selections flags for tree list nodes and buttons.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        void uxFeaturesInProductTreeList_SelectionChanged(object sender, EventArgs e)
        {
            // Copies the node selection into the tags before the refresh, so hosts reading
            // ItemSelected see the current selection.
            SetTreeListSelectionFlags(uxFeaturesInProductTreeList);
            UpdateAllControls();
        }

        /// <summary>
        /// Handles the TreeList selection changed event.
        /// Updates all selections flags for tree list nodes and buttons.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        void uxAvailableFeaturesTreeList_SelectionChanged(object sender, EventArgs e)
        {
            SetTreeListSelectionFlags(uxAvailableFeaturesTreeList);
            UpdateAllControls();
        }
        static void SetTreeListSelectionFlags(TreeList inTreeList)
        {
            // Visits only root-level nodes; every row appended by AddFeature is a root node.
            foreach (TreeListNode node in inTreeList.Nodes)
            {
                FeatureListItemInfo featureItemTag = node.Tag as FeatureListItemInfo;
                if (featureItemTag != null)
                {
                    featureItemTag.ItemSelected = node.Selected;
                }
            }
        }
        /// <summary>
        /// Handles the PreviewKeyDown event of the uxFeaturesInProductTreeList control.
        /// Perfoms ctrl+A keys combination.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.PreviewKeyDownEventArgs" /> instance containing the event data.</param>
        void uxFeaturesInProductTreeList_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)
            {
                // Ctrl+A builds the full selection first and applies it with one Set call, instead
                // of selecting nodes one at a time.
                TreeListMultiSelection selection = new TreeListMultiSelection(uxFeaturesInProductTreeList);
                foreach (TreeListNode node in this.uxFeaturesInProductTreeList.Nodes)
                {
                    selection.Add(node);
                }
                this.uxFeaturesInProductTreeList.Selection.Set(selection);
            }
        }
        /// <summary>
        /// Handles the LeftButtonDoubleClickEvent of the uxFeaturesInProductTreeList control.
        /// Starts editing feature if editing button is enabled.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        void uxFeaturesInProductTreeList_LeftButtonDoubleClickEvent(object sender, EventArgs e)
        {
            // A double-click opens license editing only when every selected row is enabled, so
            // rows loaded as disabled (for example in spectator mode) cannot be edited this way.
            if (IsCurrentSelectedFeaturesEnabled(true))
            {
                this.uxFeaturesInProductGroup_EditLicenseButtonClick(sender, e);
            }
        }

        void uxAvailableFeaturesTreeList_LeftButtonDoubleClickEvent(object sender, EventArgs e)
        {
            // Double-clicking an available feature acts like pressing Add, including the Enabled
            // check in OnAddButtonClicked.
            this.OnAddButtonClicked(sender, e);
        }

        /// <summary>
        /// Searches only the in-product list and matches ItemParam by reference, so the caller must
        /// pass the same object it gave to AddFeature. An unknown param returns false.
        /// </summary>
        public bool GetIsExcludable(object itemParam)
        {
            foreach (TreeListNode node in uxFeaturesInProductTreeList.Nodes)
            {
                FeatureListItemInfo featureItemTag = node.Tag as FeatureListItemInfo;
                if (featureItemTag != null && featureItemTag.ItemParam == itemParam)
                {
                    return featureItemTag.IsExcludable;
                }
            }
            return false;
        }
        private void uxFeaturesInProductTreeList_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            // Each request for an excludable cell builds a fresh checkbox editor with its own
            // CheckedChanged subscription, and the row's tag is attached to it. When e.Node is
            // null the editor is not assigned, and the cell keeps its default editor.
            if (e.Column.Name == uxColumnExcludable.Name)
            {
                var editor = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit() { };
                editor.CheckedChanged += new EventHandler(repositoryItemCheckEdit_CheckedChanged);

                if (e.Node != null)
                {
                    editor.Tag = e.Node.Tag;
                    e.RepositoryItem = editor;
                }
            }
        }

        private void repositoryItemCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (sender != null && sender is DevExpress.XtraEditors.CheckEdit)
            { 
                var editor = sender as DevExpress.XtraEditors.CheckEdit;

                // One tick applies to every selected row, not just the clicked one. For example,
                // with three rows selected, checking one box marks all three excludable in the
                // grid and in their tags.
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode item in this.uxFeaturesInProductTreeList.Selection)
                {
                    item.SetValue(2, editor.Checked);
                    if (item.Tag != null && item.Tag is FeatureListItemInfo)
                    {
                        var tag = item.Tag as FeatureListItemInfo;
                        if (tag != null && tag.ItemParam != null && tag.ItemParam is AksEditProductFormManager.FeatureInfo)
                        {
                            var t = tag.ItemParam as AksEditProductFormManager.FeatureInfo;
                            // The flag is written both to the list tag and to the FeatureInfo it
                            // wraps, so GetIsExcludable and the host's own FeatureInfo object
                            // agree. Rows whose param is not a FeatureInfo get only the cell value
                            // updated.
                            tag.IsExcludable = t.IsExcludable = editor.Checked;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handlers receive the selected rows in the event arguments and answer by setting
        /// IsMultipleEditAllowed, which UpdateAllControls then uses for the Define button.
        /// </summary>
        public delegate void CheckMultipleEditingEvent(CheckMultipleEditingEventArgs e);

        private class FeaturesInProductTreeList : AksTreeList
        {
            /// <summary>
            /// Returns false only for a mouse position inside a cell of the column named
            /// uxColumnExcludable, and true in every other case. The checkbox handler acts on the
            /// whole Selection, so clicking a checkbox is treated differently from clicking other
            /// cells.
            /// </summary>
            protected override bool IsCancelSelection(bool mouseInCell, TreeListColumn column)
            {
                if (mouseInCell && column.Name == "uxColumnExcludable")
                {
                    return false;
                }
                return true;
            }
        }
    }
}
