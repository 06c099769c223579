/*
 * Export dialog where the user picks an export type from a drop-down and a file path from a
 * read-only editor with a browse button. The form opens no file dialog itself: browse-button
 * clicks and type changes are passed to subscribers through its events. Subscribers write the
 * chosen path back through FilePath. Each type or path change re-checks whether Export may be
 * enabled. Export raises a cancelable event and closes the dialog with OK unless a handler
 * cancels.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;


using Aladdin.HaspSrm.FactorySrm.Controls;


namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    public class PrilerenExportForm : AksForm
    {
        #region Constructors and Destructor

        public PrilerenExportForm()
        {
           
            InitializeComponent();
        }

        #endregion Constructors and Destructor

        private DevExpress.XtraEditors.SimpleButton uxCancelButton;
        private DevExpress.XtraEditors.SimpleButton uxExportButton;
        private System.Windows.Forms.Label ExportTypeLable;
        private DevExpress.XtraEditors.ButtonEdit uxTextBoxFindFile;
        private System.Windows.Forms.Label uxLocateFileLable;
        private DevExpress.XtraEditors.ComboBoxEdit uxComboBoxExportType;
        private DevExpress.Utils.DefaultToolTipController defaultToolTipController1;
        private DevExpress.XtraEditors.PanelControl uxBottomPanel;
        private Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton uxPrilerenHelpButton;
        private DevExpress.XtraEditors.PanelControl uxTopPanel;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Backing delegate for ExportButtonClick; raised only from uxExportButton_Click.
        /// </summary>
        private event CancelEventHandler _exportButtonClickEvent;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrilerenExportForm));
            this.uxCancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxExportButton = new DevExpress.XtraEditors.SimpleButton();
            this.ExportTypeLable = new System.Windows.Forms.Label();
            this.uxTextBoxFindFile = new DevExpress.XtraEditors.ButtonEdit();
            this.defaultToolTipController1 = new DevExpress.Utils.DefaultToolTipController(this.components);
            this.uxLocateFileLable = new System.Windows.Forms.Label();
            this.uxPrilerenHelpButton = new Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton();
            this.uxBottomPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxTopPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxComboBoxExportType = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTextBoxFindFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).BeginInit();
            this.uxBottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).BeginInit();
            this.uxTopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxComboBoxExportType.Properties)).BeginInit();
            this.SuspendLayout();
           
            // 
            // uxCancelButton
            // 
            this.uxCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.uxCancelButton, "uxCancelButton");
            this.uxCancelButton.Name = "uxCancelButton";
            // 
            // uxExportButton
            // 
            resources.ApplyResources(this.uxExportButton, "uxExportButton");
            this.uxExportButton.Name = "uxExportButton";
            this.uxExportButton.Click += new System.EventHandler(this.uxExportButton_Click);
            // 
            // ExportTypeLable
            // 
            resources.ApplyResources(this.ExportTypeLable, "ExportTypeLable");
            this.ExportTypeLable.Name = "ExportTypeLable";
            // 
            // uxTextBoxFindFile
            // 
            resources.ApplyResources(this.uxTextBoxFindFile, "uxTextBoxFindFile");
            this.uxTextBoxFindFile.Name = "uxTextBoxFindFile";
            this.uxTextBoxFindFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxTextBoxFindFile.Properties.ReadOnly = true;
            this.uxTextBoxFindFile.ToolTipController = this.defaultToolTipController1.DefaultController;
            this.uxTextBoxFindFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.uxTextBoxFindFile_ButtonClick);
            this.uxTextBoxFindFile.MouseHover += new System.EventHandler(this.uxTextBoxFindFile_MouseHover);
            this.uxTextBoxFindFile.EditValueChanged += new System.EventHandler(this.uxTextBoxFindFile_EditValueChanged);
            // 
            // defaultToolTipController1
            // 
            this.defaultToolTipController1.DefaultController.Rounded = true;
            this.defaultToolTipController1.DefaultController.ShowBeak = true;
            this.defaultToolTipController1.DefaultController.ToolTipLocation = DevExpress.Utils.ToolTipLocation.TopCenter;
            // 
            // uxLocateFileLable
            // 
            resources.ApplyResources(this.uxLocateFileLable, "uxLocateFileLable");
            this.uxLocateFileLable.Name = "uxLocateFileLable";
            // 
            // uxPrilerenHelpButton
            // 
            resources.ApplyResources(this.uxPrilerenHelpButton, "uxPrilerenHelpButton");
            this.uxPrilerenHelpButton.Name = "uxPrilerenHelpButton";
            this.uxPrilerenHelpButton.TopicID = Aladdin.HaspSrm.FactorySrm.Utilities.AksHelpTopicIDMapper.HelpTopicID.ExportFeatures;
            // 
            // uxBottomPanel
            // 
            this.uxBottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxBottomPanel.Controls.Add(this.uxCancelButton);
            this.uxBottomPanel.Controls.Add(this.uxExportButton);
            this.uxBottomPanel.Controls.Add(this.uxPrilerenHelpButton);
            resources.ApplyResources(this.uxBottomPanel, "uxBottomPanel");
            this.uxBottomPanel.Name = "uxBottomPanel";
            // 
            // uxTopPanel
            // 
            this.uxTopPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxTopPanel.Controls.Add(this.uxLocateFileLable);
            this.uxTopPanel.Controls.Add(this.uxComboBoxExportType);
            this.uxTopPanel.Controls.Add(this.ExportTypeLable);
            this.uxTopPanel.Controls.Add(this.uxTextBoxFindFile);
            resources.ApplyResources(this.uxTopPanel, "uxTopPanel");
            this.uxTopPanel.Name = "uxTopPanel";
            // 
            // uxComboBoxExportType
            // 
            resources.ApplyResources(this.uxComboBoxExportType, "uxComboBoxExportType");
            this.uxComboBoxExportType.Name = "uxComboBoxExportType";
            this.uxComboBoxExportType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.uxComboBoxExportType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.uxComboBoxExportType.SelectedIndexChanged += new System.EventHandler(this.uxComboBoxExportType_SelectedIndexChanged);
            // 
            // PrilerenExportForm
            // 
            this.AcceptButton = this.uxExportButton;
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
            this.Controls.Add(this.uxTopPanel);
            this.Controls.Add(this.uxBottomPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrilerenExportForm";
            ((System.ComponentModel.ISupportInitialize)(this.uxTextBoxFindFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).EndInit();
            this.uxBottomPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).EndInit();
            this.uxTopPanel.ResumeLayout(false);
            this.uxTopPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxComboBoxExportType.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Index into the items in the order AddFileType added them, or -1 when nothing is
        /// selected. Setting a different index raises SelectedIndexChanged, which fires
        /// FileTypeChanged and re-evaluates the Export button.
        /// </summary>
        public int SelectedFileType
        {
            get
            {
                return this.uxComboBoxExportType.SelectedIndex;
            }

            set
            {
                this.uxComboBoxExportType.SelectedIndex = value;
            }
        }

        /// <summary>
        /// The editor is read-only, so the path normally arrives here from code such as a
        /// FilePathButtonClicked handler. Setting it raises EditValueChanged, which re-evaluates
        /// the Export button.
        /// </summary>
        public string FilePath
        {
            get
            {
                return this.uxTextBoxFindFile.Text;
            }
            set
            {
                this.uxTextBoxFindFile.Text = value;
            }
        }

        public event CancelEventHandler ExportButtonClick
        {
            add
            {
                _exportButtonClickEvent += value;
            }
            remove
            {
                _exportButtonClickEvent -= value;
            }
        }
        #region File Path and Type Changed Event Handler/Dispatcher

        private event EventHandler _FilePathButtonClicked;
        public event EventHandler FilePathButtonClicked
        {
            add
            {
                _FilePathButtonClicked += value;
            }
            remove
            {
                _FilePathButtonClicked -= value;
            }
        }

        private event EventHandler _FileTypeChanged;
        public event EventHandler FileTypeChanged
        {
            add
            {
                _FileTypeChanged += value;
            }
            remove
            {
                _FileTypeChanged -= value;
            }
        }
        #endregion

        private void uxComboBoxExportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_FileTypeChanged != null)
            {
                _FileTypeChanged(this, e);
            }
            EnableExportButton();
        }
        private void uxTextBoxFindFile_EditValueChanged(object sender, EventArgs e)
        {
            EnableExportButton();
        }
        /// <summary>
        /// The form itself does nothing on a browse click; choosing a path is left to subscribers.
        /// </summary>
        private void uxTextBoxFindFile_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (_FilePathButtonClicked != null)
            {
                _FilePathButtonClicked(this, e);
            }
        }
        /// <summary>
        /// A non-empty path that does not end in a directory separator passes. For example,
        /// "C:\exports\out.xml" is valid, while "C:\exports\" is rejected on Windows because it
        /// names only a folder.
        /// </summary>
        private bool ValidateFilePath(string inFilePath)
        {
            bool isValid = false;

            if (inFilePath != String.Empty && !inFilePath.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
            {
                isValid = true;
            }
            return isValid;
        }
        private void EnableExportButton()
        {
            bool isValid = false;
            // Index 0 is treated like no selection, so the first added file type never enables
            // Export. Only index 1 or higher with a valid path does.
            if (this.uxComboBoxExportType.SelectedIndex > 0)
            {
                isValid = ValidateFilePath(this.uxTextBoxFindFile.Text);
            }
            this.uxExportButton.Enabled = isValid;
        }


        private void uxExportButton_Click(object sender, EventArgs e)
        {
            // With no subscriber, clicking Export leaves the dialog open and DialogResult
            // unchanged.
            if (_exportButtonClickEvent != null)
            {
                CancelEventArgs exportArgs = new CancelEventArgs(false);
                _exportButtonClickEvent(this, exportArgs);
                // A handler sets Cancel to true to keep the dialog open, for example after its
                // export fails.
                if (exportArgs.Cancel == false)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
       }

        private void uxTextBoxFindFile_MouseHover(object sender, EventArgs e)
        {
          // Shows the whole path as a hint, since it may not fit in the editor.
          if (this.uxTextBoxFindFile.Text != string.Empty)
            this.uxTextBoxFindFile.ToolTipController.ShowHint(this.uxTextBoxFindFile.Text);

        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Appends to the drop-down; the item's position becomes its SelectedFileType index, so the
        /// order of calls matters.
        /// </summary>
        public void AddFileType(string inFileType)
        {
            this.uxComboBoxExportType.Properties.Items.Add(inFileType);
        }
    }
}
