/*
 * Implements a modal dialog for entering or editing a memory segment: start address, length, name,
 * description, colour and a free-memory flag. The caller sets these values through the public
 * properties before showing the form. The Load handler then snapshots them as the "original"
 * values. On OK, both the current and original values are packed into a
 * SegmentEditFormDataValidateArgs and passed to SegmentDataValidate subscribers. The dialog closes
 * with DialogResult.OK only if no subscriber sets Cancel. Hex mode changes both how the start
 * address is parsed and the input mask, so it must be chosen before FromAddress is assigned.
 */
namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Mask;
    using Aladdin.Utilities.AksUtils;

    public class PrilerenMemorySegmentEditForm : AksForm
    {
        public delegate void SegmentEditFormDataValidateDelegate(object sender, SegmentEditFormDataValidateArgs e);
        /// <summary>
        /// Form height captured once in the constructor, so SetForProvisionalProduct always works
        /// from the full height and repeated calls never shrink the form twice.
        /// </summary>
        private readonly int _formHight;
        private Label uxColorLabel;
        private Label uxFromAddressLabel;
        private TextEdit uxFromAddressTextEdit;
        private CheckEdit uxIsFreeMemory;
        private Label uxLengthLabel;
        private TextEdit uxLengthTextEdit;
        private SimpleButton uxOkButton;
        private ColorEdit uxSegmentColorEdit;
        private Label uxSegmentDescriptionLabel;
        private MemoEdit uxSegmentDescriptionTextBox;
        private Label uxSegmentNameLabel;
        private TextEdit uxSegmentNameTextEdit;
        /// <summary>
        /// Not used by the form itself; it is only forwarded to validation handlers through the
        /// event args.
        /// </summary>
        private int _addressSpaceSize;
        /// <summary>
        /// False until ActivateHexMode(true), so the constructor installs the decimal address mask.
        /// </summary>
        private bool _hexAddressModeActive;
        private Color _originalColor;
        /// <summary>
        /// These original* fields are filled in the Load handler and only read when building the
        /// validation args.
        /// </summary>
        private int _originalFromAddres;
        private bool _originalIsFreeMemory;
        private int _originalLength;
        private string _originalSegmentDescription;
        private string _originalSegmentName;
        private SegmentEditFormDataValidateDelegate _segmentEditorDataValidateEventHandler;
        /// <summary>
        /// When true, the Load handler records empty originals instead of the prefilled values, so
        /// handlers see the entry as new rather than as an edit of a prefilled segment.
        /// </summary>
        private bool _suggestionModeActive;
        private PanelControl uxBottomPanel;
        private SimpleButton uxCancelButton;
        private PanelControl uxMidPanelControl;
        private PanelControl uxTopPanel;

        public PrilerenMemorySegmentEditForm()
        {
            this.InitializeComponent();
            // Installs the decimal mask at startup, because _hexAddressModeActive is still false
            // here.
            this.UpdateGotoAddressTextbox();
            // Read after InitializeComponent, so this is the designer height with the middle panel
            // still included.
            this._formHight = base.Height;
        }

        public int FromAddress
        {
            get
            {
                return this.GetFromAddressValue();
            }
            set
            {
                this.SetFromAddressValue(value);
            }
        }

        public int Length
        {
            get
            {
                return this.GetLengthValue();
            }
            set
            {
                this.SetLengthValue(value);
            }
        }

        public Color SegmentColor
        {
            get
            {
                return this.uxSegmentColorEdit.Color;
            }
            set
            {
                this.uxSegmentColorEdit.Color = value;
            }
        }

        public string SegmentName
        {
            get
            {
                return this.GetSegmentNameValue();
            }
            set
            {
                this.SetSegmentNameValue(value);
            }
        }

        public string SegmentDescription
        {
            get
            {
                return this.GetSegmentDescriptionValue();
            }
            set
            {
                this.SetSegmentDescriptionValue(value);
            }
        }

        public int AddressSpaceSize
        {
            get
            {
                return this._addressSpaceSize;
            }
            set
            {
                this._addressSpaceSize = value;
            }
        }

        public bool IsFreeMemory
        {
            get
            {
                return this.uxIsFreeMemory.Checked;
            }
            set
            {
                this.uxIsFreeMemory.Checked = value;
            }
        }

        public event SegmentEditFormDataValidateDelegate SegmentDataValidate
        {
            add
            {
                this._segmentEditorDataValidateEventHandler += value;
            }
            remove
            {
                this._segmentEditorDataValidateEventHandler -= value;
            }
        }
        
        /// <summary>
        /// Hides the free-memory panel for provisional products and shrinks the form by that
        /// panel's height. For example, a stored height of 300 and a panel of 40 give 260; passing
        /// false restores 300.
        /// </summary>
        public void SetForProvisionalProduct(bool isProvisional)
        {
            var frmHight = this._formHight;
            this.uxIsFreeMemory.Visible = !isProvisional;
            this.uxMidPanelControl.Visible = !isProvisional;
            if (isProvisional)
            {
                frmHight = this._formHight - this.uxMidPanelControl.Height;
            }
            base.Height = frmHight;
        }

        /// <summary>
        /// Clears the address text before swapping masks. Any value already assigned through
        /// FromAddress is lost, so callers must switch hex mode first. Hex mode allows up to four
        /// hex digits after a literal "0x" (at most 0xFFFF = 65535). Decimal mode allows up to four
        /// digits (at most 9999).
        /// </summary>
        private void UpdateGotoAddressTextbox()
        {
            this.uxFromAddressTextEdit.Text = string.Empty;
            if (this._hexAddressModeActive)
            {
                this.uxFromAddressTextEdit.Properties.Mask.EditMask = @"\0x[0-9a-fA-F]{1,4}";
                this.uxFromAddressTextEdit.Properties.Mask.MaskType = MaskType.RegEx;
                this.uxFromAddressTextEdit.Properties.Mask.PlaceHolder = '0';
                this.uxFromAddressTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            }
            else
            {
                this.uxFromAddressTextEdit.Properties.Mask.EditMask = "[0-9]{1,4}";
                this.uxFromAddressTextEdit.Properties.Mask.MaskType = MaskType.RegEx;
                this.uxFromAddressTextEdit.Properties.Mask.PlaceHolder = '0';
                this.uxFromAddressTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            }
        }

        /// <summary>
        /// Picks a colour from the editor's custom palette, wrapping the index with modulo. With
        /// the 16 colours set in the designer, index 18 selects entry 2. The index must be
        /// non-negative: C# % keeps the sign, so -1 yields -1 and the array access throws. An empty
        /// palette leaves the colour unchanged.
        /// </summary>
        public void SetSegmentColorByIndex(int inColorIndex)
        {
            var colorsCount = this.uxSegmentColorEdit.Properties.CustomColors.Length;
            if (colorsCount > 0)
            {
                var colorIndex = inColorIndex%colorsCount;
                this.uxSegmentColorEdit.Color = this.uxSegmentColorEdit.Properties.CustomColors[colorIndex];
            }
        }
        
        /// <summary>
        /// Only takes effect if called before the form loads, since the flag is read once in the
        /// Load handler.
        /// </summary>
        public void ActivateSuggestedMode(bool inActive)
        {
            this._suggestionModeActive = inActive;
        }

        public void ActivateHexMode(bool inActivate)
        {
            this._hexAddressModeActive = inActivate;
            this.UpdateGotoAddressTextbox();
        }
        
        public bool IsHexModeActive()
        {
            return this._hexAddressModeActive;
        }

        /// <summary>
        /// OK is enabled only when both address and length have text. The content is not checked
        /// here; range checks are left to SegmentDataValidate handlers.
        /// </summary>
        private void UpdateAllControls()
        {
            var gotoAddressNotEmpty = this.uxFromAddressTextEdit.Text.Length > 0;
            var gotoLengthNotEmpty = this.uxLengthTextEdit.Text.Length > 0;

            var okBtnEnabled = (gotoAddressNotEmpty && gotoLengthNotEmpty);
            this.uxOkButton.Enabled = okBtnEnabled;
        }

        private void SetFromAddressValue(int inValue)
        {
            // Writes bare hex digits (255 becomes "ff") without the "0x" prefix used by the hex
            // edit mask.
            this.uxFromAddressTextEdit.Text = this._hexAddressModeActive
                                                  ? inValue.ToString("x")
                                                  : inValue.ToString();
        }
        
        /// <summary>
        /// Returns 0 for empty text. In hex mode Convert.ToInt32 with base 16 accepts an optional
        /// 0x prefix, so "0x1F" gives 31. Any parse failure is swallowed and also gives 0.
        /// </summary>
        private int GetFromAddressValue()
        {
            var gotoAddressValue = 0;
            var addr = this.uxFromAddressTextEdit.Text;
            if (addr.Length > 0)
            {
                if (this._hexAddressModeActive)
                {
                    try
                    {
                        gotoAddressValue = Convert.ToInt32(addr, 16);
                    }
                    // ReSharper disable EmptyGeneralCatchClause
                    catch
                        // ReSharper restore EmptyGeneralCatchClause
                    {
                    }
                }
                else
                {
                    gotoAddressValue = AksConvert.ToInt32(addr, 0);
                }
            }
            return gotoAddressValue;
        }

        private void SetLengthValue(int inValue)
        {
            this.uxLengthTextEdit.Text = inValue.ToString();
        }

        private int GetLengthValue()
        {
            return AksConvert.ToInt32(this.uxLengthTextEdit.Text, 0);
        }

        private void SetSegmentNameValue(string inValue)
        {
            this.uxSegmentNameTextEdit.Text = inValue;
        }

        private string GetSegmentNameValue()
        {
            return this.uxSegmentNameTextEdit.Text;
        }
        
        private void SetSegmentDescriptionValue(string inValue)
        {
            this.uxSegmentDescriptionTextBox.Text = inValue;
        }

        private string GetSegmentDescriptionValue()
        {
            return this.uxSegmentDescriptionTextBox.Text;
        }

        /// <summary>
        /// Without any subscriber the click sets no DialogResult, so the dialog stays open. Args
        /// start with Cancel false; a handler sets Cancel to true to reject the input and keep the
        /// form open for correction.
        /// </summary>
        private void uxOkButton_Click(object sender, EventArgs e)
        {
            if (this._segmentEditorDataValidateEventHandler != null)
            {
                var args = new SegmentEditFormDataValidateArgs(false);
                args.FromAddress = this.GetFromAddressValue();
                args.Length = this.GetLengthValue();
                args.Color = this.uxSegmentColorEdit.Color;
                args.SegmentName = this.GetSegmentNameValue();
                args.SegmentDescription = this.GetSegmentDescriptionValue();
                args.IsFreeMemory = this.uxIsFreeMemory.Checked;
                args.OriginalFromAddress = this._originalFromAddres;
                args.OriginalLength = this._originalLength;
                args.OriginalColor = this._originalColor;
                args.OriginalSegmentName = this._originalSegmentName;
                args.OriginalSegmentDescription = this._originalSegmentDescription;
                args.OriginalIsFreeMemory = this._originalIsFreeMemory;
                args.AddressSpaceSize = this._addressSpaceSize;

                this._segmentEditorDataValidateEventHandler(this, args);
                if (!args.Cancel)
                {
                    base.DialogResult = DialogResult.OK;
                }
            }
        }

        private void uxCancelButton_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }
        
        /// <summary>
        /// Runs after the caller has set the properties and before the user edits anything. The
        /// snapshot taken here is what handlers compare against to detect changes.
        /// </summary>
        private void PrilerenMemorySegmentEditForm_Load(object sender, EventArgs e)
        {
            if (this._suggestionModeActive)
            {
                this._originalFromAddres = 0;
                this._originalLength = 0;
                this._originalSegmentName = string.Empty;
                this._originalSegmentDescription = string.Empty;
                this._originalColor = Color.Empty;
                this._originalIsFreeMemory = false;
            }
            else
            {
                this._originalFromAddres = this.GetFromAddressValue();
                this._originalLength = this.GetLengthValue();
                this._originalSegmentName = this.GetSegmentNameValue();
                this._originalSegmentDescription = this.GetSegmentDescriptionValue();
                this._originalColor = this.uxSegmentColorEdit.Color;
                this._originalIsFreeMemory = this.uxIsFreeMemory.Checked;
            }
            // Sets the initial OK-button state from the prefilled address and length.
            this.UpdateAllControls();
        }

        private void uxFromAddressTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            this.UpdateAllControls();
        }

        private void uxLengthTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            this.UpdateAllControls();
        }

        /// <summary>
        /// Colour changes re-run the same enable check, although the colour does not affect the
        /// result.
        /// </summary>
        private void uxSegmentColorEdit_EditValueChanged(object sender, EventArgs e)
        {
            this.UpdateAllControls();
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new global::System.ComponentModel.ComponentResourceManager(typeof(PrilerenMemorySegmentEditForm));
            this.uxFromAddressLabel = new global::System.Windows.Forms.Label();
            this.uxLengthLabel = new global::System.Windows.Forms.Label();
            this.uxFromAddressTextEdit = new global::DevExpress.XtraEditors.TextEdit();
            this.uxLengthTextEdit = new global::DevExpress.XtraEditors.TextEdit();
            this.uxCancelButton = new global::DevExpress.XtraEditors.SimpleButton();
            this.uxOkButton = new global::DevExpress.XtraEditors.SimpleButton();
            this.uxTopPanel = new global::DevExpress.XtraEditors.PanelControl();
            this.uxSegmentDescriptionTextBox = new global::DevExpress.XtraEditors.MemoEdit();
            this.uxSegmentDescriptionLabel = new global::System.Windows.Forms.Label();
            this.uxSegmentNameTextEdit = new global::DevExpress.XtraEditors.TextEdit();
            this.uxSegmentNameLabel = new global::System.Windows.Forms.Label();
            this.uxSegmentColorEdit = new global::DevExpress.XtraEditors.ColorEdit();
            this.uxColorLabel = new global::System.Windows.Forms.Label();
            this.uxIsFreeMemory = new global::DevExpress.XtraEditors.CheckEdit();
            this.uxBottomPanel = new global::DevExpress.XtraEditors.PanelControl();
            this.uxMidPanelControl = new global::DevExpress.XtraEditors.PanelControl();
            ((global::System.ComponentModel.ISupportInitialize)(this.uxFromAddressTextEdit.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.uxLengthTextEdit.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).BeginInit();
            this.uxTopPanel.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.uxSegmentDescriptionTextBox.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.uxSegmentNameTextEdit.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.uxSegmentColorEdit.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.uxIsFreeMemory.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).BeginInit();
            this.uxBottomPanel.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.uxMidPanelControl)).BeginInit();
            this.uxMidPanelControl.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.uxFromAddressLabel, "uxFromAddressLabel");
            this.uxFromAddressLabel.BackColor = global::System.Drawing.Color.Transparent;
            this.uxFromAddressLabel.Name = "uxFromAddressLabel";
            resources.ApplyResources(this.uxLengthLabel, "uxLengthLabel");
            this.uxLengthLabel.BackColor = global::System.Drawing.Color.Transparent;
            this.uxLengthLabel.Name = "uxLengthLabel";
            resources.ApplyResources(this.uxFromAddressTextEdit, "uxFromAddressTextEdit");
            this.uxFromAddressTextEdit.Name = "uxFromAddressTextEdit";
            this.uxFromAddressTextEdit.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("uxFromAddressTextEdit.Properties.Mask.PlaceHolder")));
            this.uxFromAddressTextEdit.EditValueChanged += new global::System.EventHandler(this.uxFromAddressTextEdit_EditValueChanged);
            resources.ApplyResources(this.uxLengthTextEdit, "uxLengthTextEdit");
            this.uxLengthTextEdit.Name = "uxLengthTextEdit";
            this.uxLengthTextEdit.Properties.Mask.EditMask = resources.GetString("uxLengthTextEdit.Properties.Mask.EditMask");
            this.uxLengthTextEdit.Properties.Mask.MaskType = ((global::DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("uxLengthTextEdit.Properties.Mask.MaskType")));
            this.uxLengthTextEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("uxLengthTextEdit.Properties.Mask.UseMaskAsDisplayFormat")));
            this.uxLengthTextEdit.Properties.MaxLength = 4029;
            this.uxLengthTextEdit.Properties.ValidateOnEnterKey = true;
            this.uxLengthTextEdit.EditValueChanged += new global::System.EventHandler(this.uxLengthTextEdit_EditValueChanged);
            resources.ApplyResources(this.uxCancelButton, "uxCancelButton");
            this.uxCancelButton.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this.uxCancelButton.Name = "uxCancelButton";
            this.uxCancelButton.Click += new global::System.EventHandler(this.uxCancelButton_Click);
            resources.ApplyResources(this.uxOkButton, "uxOkButton");
            this.uxOkButton.Name = "uxOkButton";
            this.uxOkButton.Click += new global::System.EventHandler(this.uxOkButton_Click);
            this.uxTopPanel.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxTopPanel.Controls.Add(this.uxSegmentDescriptionTextBox);
            this.uxTopPanel.Controls.Add(this.uxSegmentDescriptionLabel);
            this.uxTopPanel.Controls.Add(this.uxSegmentNameTextEdit);
            this.uxTopPanel.Controls.Add(this.uxSegmentNameLabel);
            this.uxTopPanel.Controls.Add(this.uxSegmentColorEdit);
            this.uxTopPanel.Controls.Add(this.uxColorLabel);
            this.uxTopPanel.Controls.Add(this.uxFromAddressLabel);
            this.uxTopPanel.Controls.Add(this.uxLengthLabel);
            this.uxTopPanel.Controls.Add(this.uxFromAddressTextEdit);
            this.uxTopPanel.Controls.Add(this.uxLengthTextEdit);
            resources.ApplyResources(this.uxTopPanel, "uxTopPanel");
            this.uxTopPanel.Name = "uxTopPanel";
            resources.ApplyResources(this.uxSegmentDescriptionTextBox, "uxSegmentDescriptionTextBox");
            this.uxSegmentDescriptionTextBox.Name = "uxSegmentDescriptionTextBox";
            this.uxSegmentDescriptionTextBox.Properties.MaxLength = 250;
            resources.ApplyResources(this.uxSegmentDescriptionLabel, "uxSegmentDescriptionLabel");
            this.uxSegmentDescriptionLabel.Name = "uxSegmentDescriptionLabel";
            resources.ApplyResources(this.uxSegmentNameTextEdit, "uxSegmentNameTextEdit");
            this.uxSegmentNameTextEdit.Name = "uxSegmentNameTextEdit";
            this.uxSegmentNameTextEdit.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("uxSegmentNameTextEdit.Properties.Mask.ShowPlaceHolders")));
            this.uxSegmentNameTextEdit.Properties.MaxLength = 50;
            resources.ApplyResources(this.uxSegmentNameLabel, "uxSegmentNameLabel");
            this.uxSegmentNameLabel.Name = "uxSegmentNameLabel";
            resources.ApplyResources(this.uxSegmentColorEdit, "uxSegmentColorEdit");
            this.uxSegmentColorEdit.Name = "uxSegmentColorEdit";
            this.uxSegmentColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.uxSegmentColorEdit.Properties.CustomColors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0))))),
        System.Drawing.Color.Yellow,
        System.Drawing.Color.Lime,
        System.Drawing.Color.Aqua,
        System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255))))),
        System.Drawing.Color.Olive,
        System.Drawing.Color.Green};
            this.uxSegmentColorEdit.Properties.ShowSystemColors = false;
            this.uxSegmentColorEdit.Properties.ShowWebColors = false;
            this.uxSegmentColorEdit.EditValueChanged += new global::System.EventHandler(this.uxSegmentColorEdit_EditValueChanged);
            resources.ApplyResources(this.uxColorLabel, "uxColorLabel");
            this.uxColorLabel.Name = "uxColorLabel";
            resources.ApplyResources(this.uxIsFreeMemory, "uxIsFreeMemory");
            this.uxIsFreeMemory.Name = "uxIsFreeMemory";
            this.uxIsFreeMemory.Properties.Caption = resources.GetString("uxIsFreeMemory.Properties.Caption");
            this.uxBottomPanel.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxBottomPanel.Controls.Add(this.uxCancelButton);
            this.uxBottomPanel.Controls.Add(this.uxOkButton);
            resources.ApplyResources(this.uxBottomPanel, "uxBottomPanel");
            this.uxBottomPanel.Name = "uxBottomPanel";
            this.uxMidPanelControl.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxMidPanelControl.Controls.Add(this.uxIsFreeMemory);
            resources.ApplyResources(this.uxMidPanelControl, "uxMidPanelControl");
            this.uxMidPanelControl.Name = "uxMidPanelControl";
            this.AcceptButton = this.uxOkButton;
            this.Appearance.BackColor = global::System.Drawing.SystemColors.Control;
            this.Appearance.BackColor2 = global::System.Drawing.Color.White;
            this.Appearance.BorderColor = global::System.Drawing.Color.Black;
            this.Appearance.ForeColor = global::System.Drawing.Color.Black;
            this.Appearance.GradientMode = global::System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseBorderColor = true;
            this.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.uxCancelButton;
            this.Controls.Add(this.uxMidPanelControl);
            this.Controls.Add(this.uxBottomPanel);
            this.Controls.Add(this.uxTopPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrilerenMemorySegmentEditForm";
            this.Load += new global::System.EventHandler(this.PrilerenMemorySegmentEditForm_Load);
            ((global::System.ComponentModel.ISupportInitialize)(this.uxFromAddressTextEdit.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.uxLengthTextEdit.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).EndInit();
            this.uxTopPanel.ResumeLayout(false);
            this.uxTopPanel.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.uxSegmentDescriptionTextBox.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.uxSegmentNameTextEdit.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.uxSegmentColorEdit.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.uxIsFreeMemory.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).EndInit();
            this.uxBottomPanel.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.uxMidPanelControl)).EndInit();
            this.uxMidPanelControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
