/*
 * Builds a licensing panel where the user turns concurrency on, picks a count type from a combo
 * box, ticks detaching and sets the concurrency amount through an embedded
 * AksLicenseConcurrencyModify control. Most value properties pass straight through to that
 * embedded control or to the check boxes. Each mode setter forwards to the base class and, except
 * SetViewOnlyMode, to the embedded control. SetOrderMode, SetOrderFullFreeMode, SetViewOnlyMode
 * and ConcurrencyEnabled then call UpdateAllControls, which recomputes which parts are enabled
 * from the inherited _orderMode and _viewOnlyMode and the local _enableModifyConcurrency. Changes
 * in the embedded control or the count combo box are re-raised as ConcurrencyChanged, and toggling
 * the allow check box raises ConcurrencyCheckedChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Aladdin.HaspSrm.FactorySrm;
using Aladdin.HaspSrm.FactorySrm.Controls;
using Aladdin.HaspSrm.FactorySrm.Utilities;

namespace Aladdin.HaspSrm.FactorySrm.Controls.Licensing
{
    public class AksLicenseConcurrency : AksLicenseBase
    {
        // --------------------------------------------------
        // Class CountTypeItemInfo
        // --------------------------------------------------
        public class CountTypeItemInfo
        {
            /// <summary>
            /// Pairs a display text with an integer count type; the combo box holds these items,
            /// and SelectCountType and GetSelectedCountType work only on Type.
            /// </summary>
            private string  _itemText = string.Empty;
            private int     _itemType = 0;

            public CountTypeItemInfo(string inText, int inItemType)
            {
                _itemText = inText;
                _itemType = inItemType;
            }

            public string Text
            {
                get { return _itemText; }
                set { _itemText = value; }
            }

            public int Type
            {
                get { return _itemType; }
                set { _itemType = value; }
            }

            /// <summary>
            /// Returning the text makes the combo box show the text, not the type name.
            /// </summary>
            public override string ToString()
            { 
                return _itemText;
            }
         
        } // End of Class CountTypeItemInfo

        /// <summary>
        /// Explicit accessors store handlers in private delegate fields, which only the handlers
        /// further down invoke.
        /// </summary>
        public event EventHandler           ConcurrencyCheckedChanged
        {
            add { _concurrencyCheckedChangedEvent += value; }
            remove { _concurrencyCheckedChangedEvent -= value; }
        }

        public event EventHandler           ConcurrencyChanged
        {
            add { _concurrencyChangedEvent += value; }
            remove { _concurrencyChangedEvent -= value; }
        }
        
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl uxConcurrencyGroupControl;
        private DevExpress.XtraEditors.PanelControl uxConcurrencyPanelControl;
        private DevExpress.XtraEditors.PanelControl uxCountPanelControl;
        private System.Windows.Forms.Label uxCountLabelRight;
        private DevExpress.XtraEditors.CheckEdit uxExportDetachableCheckEdit;
        private DevExpress.XtraEditors.ComboBoxEdit uxCountComboBoxEdit;
        private System.Windows.Forms.Label uxCountLabelLeft;
        private DevExpress.XtraEditors.PanelControl uxUsersPanelControl;
        private DevExpress.XtraEditors.PanelControl uxConcurrentPanel;
        private AksLicenseConcurrencyModify uxAksLicenseConcurrencyModify;
        private DevExpress.XtraEditors.CheckEdit uxAllowConcurrencyCheckEdit;

        /// <summary>
        /// Both stay null until something subscribes, so every raise checks for null first.
        /// </summary>
        private EventHandler                _concurrencyChangedEvent        = null;
        private EventHandler                _concurrencyCheckedChangedEvent = null;
        /// <summary>
        /// Set by ConcurrencyEnabled and combined with view-only state in UpdateAllControls, so a
        /// later mode change keeps honouring it.
        /// </summary>
        private bool                        _enableModifyConcurrency        = true;

        public bool ConcurrencyChecked
        {
            get { return uxAllowConcurrencyCheckEdit.Checked; }
            set { uxAllowConcurrencyCheckEdit.Checked = value; }
        }

        public bool DetachingChecked
        {
            get { return uxExportDetachableCheckEdit.Checked; }
            set { uxExportDetachableCheckEdit.Checked = value; }
        }

        /// <summary>
        /// Write-only: hides or shows the detaching box without touching its checked state.
        /// </summary>
        public bool AllowDetaching
        {
            set { uxExportDetachableCheckEdit.Visible = value; }
        }

        public bool EnableDetaching
        {
            set 
            {   uxExportDetachableCheckEdit.Enabled = value; 
            
                // Disabling also clears the check at that moment, so a box the user can no longer
                // change does not keep reading true.
                if (!value)
                {   DetachingChecked = false;
                }
            }
        }

        /// <summary>
        /// Pass-through: this and the next properties hold no state of their own and read or write
        /// the embedded control.
        /// </summary>
        public bool SetAtOrderTimeChecked
        {
            get { return uxAksLicenseConcurrencyModify.SetAtOrderTimeChecked; }
            set 
            {   uxAksLicenseConcurrencyModify.SetAtOrderTimeChecked = value; 
            }
        }

        public bool SetUnlimitedChecked
        {
            get { return uxAksLicenseConcurrencyModify.SetUnlimitedChecked; }
            set 
            {   uxAksLicenseConcurrencyModify.SetUnlimitedChecked = value; 
            }
        }

        public bool SetAddSubstractChecked
        {
            get { return uxAksLicenseConcurrencyModify.SetAddSubstractChecked; }
            set 
            {   uxAksLicenseConcurrencyModify.SetAddSubstractChecked = value; 
            }
        }

        public decimal ConcurrencyValue
        {
            get { return uxAksLicenseConcurrencyModify.ConcurrencyValue; }
            set { uxAksLicenseConcurrencyModify.ConcurrencyValue = value; }
        }

        /// <summary>
        /// Write-only bounds forwarded to the embedded control; this class does not clamp
        /// ConcurrencyValue itself.
        /// </summary>
        public decimal MaximumConcurrencyValue
        {
            set { uxAksLicenseConcurrencyModify.MaximumConcurrencyValue = value; }
        }

        public decimal MinimunConcurrencyValue
        {
            set { uxAksLicenseConcurrencyModify.MinimunConcurrencyValue = value; }
        }

        /// <summary>
        /// Applies the new flag at once instead of waiting for the next mode change.
        /// </summary>
        public void ConcurrencyEnabled(bool inEnable)
        {   
            _enableModifyConcurrency = inEnable;
            UpdateAllControls(); 
        }

        public AksLicenseConcurrency()
        {
            InitializeComponent();
            // Subscribes after InitializeComponent because the embedded control is created there;
            // the designer's initial ConcurrencyValue of 10 is therefore set before this handler
            // is attached.
            uxAksLicenseConcurrencyModify.ConcurrencyChanged += new System.EventHandler(uxAksLicenseConcurrencyModify_ConcurrencyChanged);
        }

        public void ClearAllCountTypes()
        {
            uxCountComboBoxEdit.Properties.Items.Clear();
        }

        /// <summary>
        /// Duplicate types are not rejected; SelectCountType stops at the first match.
        /// </summary>
        public void AddCountType(string inCountTypeName, int inCountType)
        {
            AksLicenseConcurrency.CountTypeItemInfo tmpCountTypeItemInfo = new AksLicenseConcurrency.CountTypeItemInfo(inCountTypeName, inCountType);
            uxCountComboBoxEdit.Properties.Items.Add(tmpCountTypeItemInfo);
        }

        public void SelectCountType(int inItemType)
        {
            // Casts every item, so it relies on AddCountType being the only method here that fills
            // the list; any other item type would throw during the loop.
            foreach(AksLicenseConcurrency.CountTypeItemInfo tmpCountTypeItemInfo in uxCountComboBoxEdit.Properties.Items)
            {
                if (tmpCountTypeItemInfo.Type == inItemType)
                {
                    // Changing the selection can raise ConcurrencyChanged through
                    // uxCountComboBoxEdit_SelectedIndexChanged; with no matching type the
                    // selection is left as it was.
                    uxCountComboBoxEdit.SelectedItem = tmpCountTypeItemInfo;
                    break;
                }
            }
        }

        public int GetSelectedCountType()
        {
            // Returns 0 when nothing is selected, so a count type registered as 0 cannot be told
            // apart from no selection.
            int                                 lRetVal     = 0;
            AksLicenseConcurrency.CountTypeItemInfo tmpCountTypeItemInfo = uxCountComboBoxEdit.SelectedItem as AksLicenseConcurrency.CountTypeItemInfo;

            if (tmpCountTypeItemInfo != null)
            {
                lRetVal = tmpCountTypeItemInfo.Type;
            }
            
            return lRetVal;
        }

        public override void LicenseSetMode(bool inSetModeOn)
        {
            base.LicenseSetMode(inSetModeOn);
            uxAksLicenseConcurrencyModify.LicenseSetMode(inSetModeOn);
        }

        public override void SetOrderMode(bool inOrderMode)
        {
            // The embedded control goes into order mode if either flag is on, using
            // _isOrderFullFreeMode as stored now: with full-free on, SetOrderMode(false) still
            // passes true. SetOrderFullFreeMode does not call this, so the embedded order mode
            // only picks up a full-free change on the next SetOrderMode.
            uxAksLicenseConcurrencyModify.SetOrderMode((inOrderMode || _isOrderFullFreeMode));

            base.SetOrderMode(inOrderMode);

            // Runs after the base call, so it reads whatever that call left in _orderMode.
            UpdateAllControls();
        }

        public override void SetOrderFullFreeMode(bool inOrderFullFreeMode)
        {
            uxAksLicenseConcurrencyModify.SetOrderFullFreeMode(inOrderFullFreeMode);

            base.SetOrderFullFreeMode(inOrderFullFreeMode);

            UpdateAllControls();
        }

        public void SetSlOnlyMode()
        {
            // Changes only the caption of the detaching box, taken from the string table.
            uxExportDetachableCheckEdit.Text = AksToolbox.GetString(HaspSrmStringID.LICENSE_Allow_Detaching);
        }

        public void SetHlAndSlMode()
        {
            uxExportDetachableCheckEdit.Text = AksToolbox.GetString(HaspSrmStringID.LICENSE_Allow_Detaching_SL);
        }

        public override void SetViewOnlyMode(bool inViewOnlyMode)
        {
            base.SetViewOnlyMode(inViewOnlyMode);

            UpdateAllControls();
        }

        private void UpdateAllControls()
        {
            // Order mode and view-only mode lock the allow box and the count panel; for example
            // order mode on and view-only off disables both while the embedded control stays
            // enabled if _enableModifyConcurrency is true.
            uxAllowConcurrencyCheckEdit.Enabled     = (!_orderMode && !_viewOnlyMode);
            uxCountPanelControl.Enabled             = (!_orderMode && !_viewOnlyMode);
            uxAksLicenseConcurrencyModify.EnableConcurrency(_enableModifyConcurrency && !_viewOnlyMode);
        }

        /// <summary>
        /// Re-raises with the original sender, so subscribers see the embedded control as sender,
        /// not this panel.
        /// </summary>
        private void uxAksLicenseConcurrencyModify_ConcurrencyChanged(object sender, EventArgs e)
        {
            FireConcurrencyChangedEvent(sender, e);
        }

        private void uxAllowConcurrencyCheckEdit_CheckedChanged(object sender, System.EventArgs e)
        {
            // UpdateAllControls never touches this panel, so both rules combine: a child it
            // enables still sits inside a disabled parent while the box is unchecked.
            uxConcurrencyPanelControl.Enabled   = uxAllowConcurrencyCheckEdit.Checked;

            // Raised after the panel state is updated, so subscribers see the new enabled state.
            if (_concurrencyCheckedChangedEvent != null)
            {   _concurrencyCheckedChangedEvent(sender, e); }
        }
 
        /// <summary>
        /// A change of count type is reported through the same ConcurrencyChanged event, with the
        /// combo box as sender.
        /// </summary>
        private void uxCountComboBoxEdit_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            FireConcurrencyChangedEvent(sender, e);
        }

        private void FireConcurrencyChangedEvent(object sender, System.EventArgs e)
        {
            if (_concurrencyChangedEvent != null)
            {   _concurrencyChangedEvent(sender, e); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksLicenseConcurrency));
            this.uxConcurrencyGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.uxConcurrencyPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.uxCountPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.uxCountLabelRight = new System.Windows.Forms.Label();
            this.uxExportDetachableCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.uxCountComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.uxCountLabelLeft = new System.Windows.Forms.Label();
            this.uxUsersPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.uxConcurrentPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxAksLicenseConcurrencyModify = new Aladdin.HaspSrm.FactorySrm.Controls.Licensing.AksLicenseConcurrencyModify();
            this.uxAllowConcurrencyCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMainPanel)).BeginInit();
            this.uxMainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxConcurrencyGroupControl)).BeginInit();
            this.uxConcurrencyGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxConcurrencyPanelControl)).BeginInit();
            this.uxConcurrencyPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxCountPanelControl)).BeginInit();
            this.uxCountPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxExportDetachableCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCountComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxUsersPanelControl)).BeginInit();
            this.uxUsersPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxConcurrentPanel)).BeginInit();
            this.uxConcurrentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxAllowConcurrencyCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // uxMainPanel
            // 
            this.uxMainPanel.Controls.Add(this.uxConcurrencyGroupControl);
            resources.ApplyResources(this.uxMainPanel, "uxMainPanel");
            // 
            // uxConcurrencyGroupControl
            // 
            resources.ApplyResources(this.uxConcurrencyGroupControl, "uxConcurrencyGroupControl");
            this.uxConcurrencyGroupControl.Controls.Add(this.uxConcurrencyPanelControl);
            this.uxConcurrencyGroupControl.Controls.Add(this.uxAllowConcurrencyCheckEdit);
            this.uxConcurrencyGroupControl.Name = "uxConcurrencyGroupControl";
            // 
            // uxConcurrencyPanelControl
            // 
            resources.ApplyResources(this.uxConcurrencyPanelControl, "uxConcurrencyPanelControl");
            this.uxConcurrencyPanelControl.Controls.Add(this.uxCountPanelControl);
            this.uxConcurrencyPanelControl.Controls.Add(this.uxUsersPanelControl);
            this.uxConcurrencyPanelControl.Name = "uxConcurrencyPanelControl";
            // 
            // uxCountPanelControl
            // 
            this.uxCountPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxCountPanelControl.Controls.Add(this.uxCountLabelRight);
            this.uxCountPanelControl.Controls.Add(this.uxExportDetachableCheckEdit);
            this.uxCountPanelControl.Controls.Add(this.uxCountComboBoxEdit);
            this.uxCountPanelControl.Controls.Add(this.uxCountLabelLeft);
            resources.ApplyResources(this.uxCountPanelControl, "uxCountPanelControl");
            this.uxCountPanelControl.Name = "uxCountPanelControl";
            // 
            // uxCountLabelRight
            // 
            resources.ApplyResources(this.uxCountLabelRight, "uxCountLabelRight");
            this.uxCountLabelRight.Name = "uxCountLabelRight";
            // 
            // uxExportDetachableCheckEdit
            // 
            resources.ApplyResources(this.uxExportDetachableCheckEdit, "uxExportDetachableCheckEdit");
            this.uxExportDetachableCheckEdit.Name = "uxExportDetachableCheckEdit";
            this.uxExportDetachableCheckEdit.Properties.Caption = resources.GetString("uxExportDetachableCheckEdit.Properties.Caption");
            // 
            // uxCountComboBoxEdit
            // 
            resources.ApplyResources(this.uxCountComboBoxEdit, "uxCountComboBoxEdit");
            this.uxCountComboBoxEdit.Name = "uxCountComboBoxEdit";
            this.uxCountComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.uxCountComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.uxCountComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.uxCountComboBoxEdit_SelectedIndexChanged);
            // 
            // uxCountLabelLeft
            // 
            resources.ApplyResources(this.uxCountLabelLeft, "uxCountLabelLeft");
            this.uxCountLabelLeft.Name = "uxCountLabelLeft";
            // 
            // uxUsersPanelControl
            // 
            this.uxUsersPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxUsersPanelControl.Controls.Add(this.uxConcurrentPanel);
            resources.ApplyResources(this.uxUsersPanelControl, "uxUsersPanelControl");
            this.uxUsersPanelControl.Name = "uxUsersPanelControl";
            // 
            // uxConcurrentPanel
            // 
            this.uxConcurrentPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxConcurrentPanel.Controls.Add(this.uxAksLicenseConcurrencyModify);
            resources.ApplyResources(this.uxConcurrentPanel, "uxConcurrentPanel");
            this.uxConcurrentPanel.Name = "uxConcurrentPanel";
            // 
            // uxAksLicenseConcurrencyModify
            // 
            this.uxAksLicenseConcurrencyModify.ConcurrencyValue = ((decimal)(10));
            resources.ApplyResources(this.uxAksLicenseConcurrencyModify, "uxAksLicenseConcurrencyModify");
            this.uxAksLicenseConcurrencyModify.Name = "uxAksLicenseConcurrencyModify";
            this.uxAksLicenseConcurrencyModify.SetAddSubstractChecked = true;
            this.uxAksLicenseConcurrencyModify.SetAtOrderTimeChecked = false;
            this.uxAksLicenseConcurrencyModify.SetUnlimitedChecked = false;
            // 
            // uxAllowConcurrencyCheckEdit
            // 
            resources.ApplyResources(this.uxAllowConcurrencyCheckEdit, "uxAllowConcurrencyCheckEdit");
            this.uxAllowConcurrencyCheckEdit.Name = "uxAllowConcurrencyCheckEdit";
            this.uxAllowConcurrencyCheckEdit.Properties.Caption = resources.GetString("uxAllowConcurrencyCheckEdit.Properties.Caption");
            this.uxAllowConcurrencyCheckEdit.CheckedChanged += new System.EventHandler(this.uxAllowConcurrencyCheckEdit_CheckedChanged);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "AksLicenseConcurrency";
            ((System.ComponentModel.ISupportInitialize)(this.uxMainPanel)).EndInit();
            this.uxMainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxConcurrencyGroupControl)).EndInit();
            this.uxConcurrencyGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxConcurrencyPanelControl)).EndInit();
            this.uxConcurrencyPanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxCountPanelControl)).EndInit();
            this.uxCountPanelControl.ResumeLayout(false);
            this.uxCountPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxExportDetachableCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCountComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxUsersPanelControl)).EndInit();
            this.uxUsersPanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxConcurrentPanel)).EndInit();
            this.uxConcurrentPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxAllowConcurrencyCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
