/*
 * A DevExpress user control for updating a batch of HASP keys. It holds a spin editor for how many
 * keys to update, value labels for located keys and pending C2Vs, a locate button, and two
 * radio-style delivery options. Host code reads and writes these through the properties. It
 * subscribes to two events that pass on the spin editor's value changes and the button's clicks,
 * with this control as sender. SetNumberOfHaspsEqualLocatedHaspsMode switches the locate panel and
 * the located-count label between an orange highlight and neutral colours.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Aladdin.HaspSrm.FactorySrm.Controls
{
    public class PrilerenOrderDetailsHaspUpdateControl : XtraUserControl
    {
        #region Events

        /// <summary>
        /// Backing delegate behind the explicit add/remove accessors; it is raised only from the
        /// spin editor's EditValueChanged handler.
        /// </summary>
        private EventHandler _numberOfHaspsUpdateChangedEvent;
        public event EventHandler NumberOfHaspsUpdateChanged
        {
            add { _numberOfHaspsUpdateChangedEvent += value; }
            remove { _numberOfHaspsUpdateChangedEvent -= value; }
        }

        private EventHandler _locateHaspsButtonClickEvent;
        public event EventHandler LocateHaspsButtonClick
        {
            add { _locateHaspsButtonClickEvent += value; }
            remove { _locateHaspsButtonClickEvent -= value; }
        }
        #endregion Events

        #region Properties

        public int NumberOfHaspsToUpdate
        {
            // The spin editor allows only whole numbers from 1 to 1000 (IsFloatValue is false), so
            // the cast to int keeps the full value.
            get { return (int)uxNoOfHaspsToUpdateSpinEdit.Value; }
            set { uxNoOfHaspsToUpdateSpinEdit.Value = value; }
        }

        public string NumberOfHaspsLocated
        {
            // Plain text, so callers pass an already formatted count.
            get { return uxHaspLocatedValueLabel.Text; } 
            set { uxHaspLocatedValueLabel.Text = value; }
        }

        public string NumberOfPendingC2Vs
        {
            get { return uxPendingC2VValueLabel.Text; }
            set { uxPendingC2VValueLabel.Text = value; }
        }

        public bool DeliveryMethodAutomatic
        {
            get { return uxAutomaticCheckEdit.Checked; }
            set
            {
                // Both check edits are set so exactly one stays checked. Setting true checks
                // Automatic and clears Manual; setting false does the reverse.
                uxAutomaticCheckEdit.Checked = value;
                uxManualViaV2CCheckEdit.Checked = !value;
            }
        }

        public bool DeliveryMethodManualViaV2C
        {
            get { return uxManualViaV2CCheckEdit.Checked; }
            set
            {
                // Mirror of DeliveryMethodAutomatic; writing either property fully decides the
                // pair.
                uxManualViaV2CCheckEdit.Checked = value;
                uxAutomaticCheckEdit.Checked = !value;
            }
        }
        #endregion Properties

        #region Constructor
        public PrilerenOrderDetailsHaspUpdateControl()
        {
            InitializeComponent();
            // Applies the colours for the flag's default false, so a new control starts with the
            // orange highlight.
            UpdateAllControls();
        }
        #endregion Constructor

        #region Overrides

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call, then the base releases
            // the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Overrides

        #region Private methods
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrilerenOrderDetailsHaspUpdateControl));
            uxSeparatorPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            uxNoOfHaspsToUpdateLabel = new System.Windows.Forms.Label();
            uxLocateHaspsButton = new DevExpress.XtraEditors.SimpleButton();
            uxHaspsLocatedLabel = new System.Windows.Forms.Label();
            uxHaspLocatedValueLabel = new System.Windows.Forms.Label();
            uxPendingC2VLabel = new System.Windows.Forms.Label();
            uxPendingC2VValueLabel = new System.Windows.Forms.Label();
            uxLocateHaspsPanel = new DevExpress.XtraEditors.PanelControl();
            uxDeliveryMethodLabel = new System.Windows.Forms.Label();
            uxAutomaticCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            uxManualViaV2CCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            uxHASPKeysLabel = new System.Windows.Forms.Label();
            uxNoOfHaspsToUpdateSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(uxSeparatorPictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(uxLocateHaspsPanel)).BeginInit();
            uxLocateHaspsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(uxAutomaticCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(uxManualViaV2CCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(uxNoOfHaspsToUpdateSpinEdit.Properties)).BeginInit();
            SuspendLayout();
            // 
            // uxSeparatorPictureEdit
            // 
            resources.ApplyResources(uxSeparatorPictureEdit, "uxSeparatorPictureEdit");
            uxSeparatorPictureEdit.Name = "uxSeparatorPictureEdit";
            uxSeparatorPictureEdit.Properties.AllowFocused = false;
            uxSeparatorPictureEdit.Properties.Appearance.BackColor = Color.Transparent;
            uxSeparatorPictureEdit.Properties.Appearance.Options.UseBackColor = true;
            uxSeparatorPictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            uxSeparatorPictureEdit.Properties.ShowMenu = false;
            uxSeparatorPictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            // 
            // uxNoOfHaspsToUpdateLabel
            // 
            resources.ApplyResources(uxNoOfHaspsToUpdateLabel, "uxNoOfHaspsToUpdateLabel");
            uxNoOfHaspsToUpdateLabel.Name = "uxNoOfHaspsToUpdateLabel";
            // 
            // uxLocateHaspsButton
            // 
            resources.ApplyResources(uxLocateHaspsButton, "uxLocateHaspsButton");
            uxLocateHaspsButton.Name = "uxLocateHaspsButton";
            uxLocateHaspsButton.Click += uxLocateHaspsButton_Click;
            // 
            // uxHaspsLocatedLabel
            // 
            resources.ApplyResources(uxHaspsLocatedLabel, "uxHaspsLocatedLabel");
            uxHaspsLocatedLabel.Name = "uxHaspsLocatedLabel";
            // 
            // uxHaspLocatedValueLabel
            // 
            resources.ApplyResources(uxHaspLocatedValueLabel, "uxHaspLocatedValueLabel");
            uxHaspLocatedValueLabel.ForeColor = Color.OrangeRed;
            uxHaspLocatedValueLabel.Name = "uxHaspLocatedValueLabel";
            // 
            // uxPendingC2VLabel
            // 
            resources.ApplyResources(uxPendingC2VLabel, "uxPendingC2VLabel");
            uxPendingC2VLabel.Name = "uxPendingC2VLabel";
            // 
            // uxPendingC2VValueLabel
            // 
            resources.ApplyResources(uxPendingC2VValueLabel, "uxPendingC2VValueLabel");
            uxPendingC2VValueLabel.Name = "uxPendingC2VValueLabel";
            // 
            // uxLocateHaspsPanel
            // 
            uxLocateHaspsPanel.Appearance.BackColor = Color.Orange;
            uxLocateHaspsPanel.Appearance.Options.UseBackColor = true;
            uxLocateHaspsPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            uxLocateHaspsPanel.Controls.Add(uxLocateHaspsButton);
            resources.ApplyResources(uxLocateHaspsPanel, "uxLocateHaspsPanel");
            uxLocateHaspsPanel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            uxLocateHaspsPanel.LookAndFeel.UseDefaultLookAndFeel = false;
            uxLocateHaspsPanel.Name = "uxLocateHaspsPanel";
            // 
            // uxDeliveryMethodLabel
            // 
            resources.ApplyResources(uxDeliveryMethodLabel, "uxDeliveryMethodLabel");
            uxDeliveryMethodLabel.Name = "uxDeliveryMethodLabel";
            // 
            // uxAutomaticCheckEdit
            // 
            resources.ApplyResources(uxAutomaticCheckEdit, "uxAutomaticCheckEdit");
            uxAutomaticCheckEdit.Name = "uxAutomaticCheckEdit";
            uxAutomaticCheckEdit.Properties.Caption = resources.GetString("uxAutomaticCheckEdit.Properties.Caption");
            uxAutomaticCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            uxAutomaticCheckEdit.Properties.RadioGroupIndex = 1;
            uxAutomaticCheckEdit.TabStop = false;
            // 
            // uxManualViaV2CCheckEdit
            // 
            resources.ApplyResources(uxManualViaV2CCheckEdit, "uxManualViaV2CCheckEdit");
            uxManualViaV2CCheckEdit.Name = "uxManualViaV2CCheckEdit";
            uxManualViaV2CCheckEdit.Properties.Caption = resources.GetString("uxManualViaV2CCheckEdit.Properties.Caption");
            uxManualViaV2CCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            uxManualViaV2CCheckEdit.Properties.RadioGroupIndex = 1;
            uxManualViaV2CCheckEdit.TabStop = false;
            // 
            // uxHASPKeysLabel
            // 
            resources.ApplyResources(uxHASPKeysLabel, "uxHASPKeysLabel");
            uxHASPKeysLabel.Name = "uxHASPKeysLabel";
            // 
            // uxNoOfHaspsToUpdateSpinEdit
            // 
            resources.ApplyResources(uxNoOfHaspsToUpdateSpinEdit, "uxNoOfHaspsToUpdateSpinEdit");
            uxNoOfHaspsToUpdateSpinEdit.Name = "uxNoOfHaspsToUpdateSpinEdit";
            uxNoOfHaspsToUpdateSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, DevExpress.Utils.HorzAlignment.Center, null) });
            uxNoOfHaspsToUpdateSpinEdit.Properties.IsFloatValue = false;
            uxNoOfHaspsToUpdateSpinEdit.Properties.Mask.EditMask = resources.GetString("uxNoOfHaspsToUpdateSpinEdit.Properties.Mask.EditMask");
            uxNoOfHaspsToUpdateSpinEdit.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
            uxNoOfHaspsToUpdateSpinEdit.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            uxNoOfHaspsToUpdateSpinEdit.EditValueChanged += uxNoOfHaspsToUpdateSpinEdit_EditValueChanged;
            // 
            // PrilerenOrderDetailsHaspUpdateControl
            // 
            Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            Appearance.Options.UseFont = true;
            Controls.Add(uxNoOfHaspsToUpdateSpinEdit);
            Controls.Add(uxHASPKeysLabel);
            Controls.Add(uxManualViaV2CCheckEdit);
            Controls.Add(uxAutomaticCheckEdit);
            Controls.Add(uxDeliveryMethodLabel);
            Controls.Add(uxLocateHaspsPanel);
            Controls.Add(uxPendingC2VValueLabel);
            Controls.Add(uxPendingC2VLabel);
            Controls.Add(uxHaspLocatedValueLabel);
            Controls.Add(uxHaspsLocatedLabel);
            Controls.Add(uxNoOfHaspsToUpdateLabel);
            Controls.Add(uxSeparatorPictureEdit);
            Name = "PrilerenOrderDetailsHaspUpdateControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(uxSeparatorPictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(uxLocateHaspsPanel)).EndInit();
            uxLocateHaspsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(uxAutomaticCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(uxManualViaV2CCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(uxNoOfHaspsToUpdateSpinEdit.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private void UpdateAllControls()
        {
            // True means the counts match, so the highlight is removed; false keeps the orange
            // panel and OrangeRed count that the designer code also sets.
            if (_numberOfHaspsEqualLocatedHaspsMode)
            {
                uxLocateHaspsPanel.BackColor = Color.Transparent;
                uxHaspLocatedValueLabel.ForeColor = Color.Black;
            }
            else
            {
                uxLocateHaspsPanel.BackColor = Color.Orange;
                uxHaspLocatedValueLabel.ForeColor = Color.OrangeRed;
            }
        }
        #endregion Private methods

        #region Public methods

        public void SetNumberOfHaspsEqualLocatedHaspsMode(bool inEqual)
        {
            // Stored before the refresh because UpdateAllControls reads the field, not a
            // parameter.
            _numberOfHaspsEqualLocatedHaspsMode = inEqual;

            UpdateAllControls();
        }
        #endregion Public methods

        #region Event handling
        private void uxLocateHaspsButton_Click(object sender, EventArgs e)
        {
            // A null delegate means no subscribers. Otherwise the click is passed on with this
            // control as sender rather than the inner button.
            if (_locateHaspsButtonClickEvent != null)
                _locateHaspsButtonClickEvent(this, e);
        }
        private void uxNoOfHaspsToUpdateSpinEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (_numberOfHaspsUpdateChangedEvent != null)
                _numberOfHaspsUpdateChangedEvent(this, e);
        }
        #endregion Event handling
    

        #region Class specific data

        /// <summary>
        /// Starts false, matching the highlighted colours set at construction.
        /// </summary>
        private bool _numberOfHaspsEqualLocatedHaspsMode;

        #endregion Class specific data
        private PictureEdit uxSeparatorPictureEdit;
        private Label uxNoOfHaspsToUpdateLabel;
        private SimpleButton uxLocateHaspsButton;
        private Label uxHaspsLocatedLabel;
        private Label uxHaspLocatedValueLabel;
        private Label uxPendingC2VLabel;
        private Label uxPendingC2VValueLabel;
        private PanelControl uxLocateHaspsPanel;
        private Label uxDeliveryMethodLabel;
        private CheckEdit uxAutomaticCheckEdit;
        private CheckEdit uxManualViaV2CCheckEdit;
        private Label uxHASPKeysLabel;
        private SpinEdit uxNoOfHaspsToUpdateSpinEdit;
        #region Auto-generated fields

        // Required designer variable.
        private System.ComponentModel.Container components = null;

        #endregion Auto-generated fields

    }
}
