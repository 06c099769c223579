/*
 * Builds a window for checking in C2V data from a file or a key. It shows a status log, a file
 * path editor with a browse button, file/key option buttons, format and clean buttons, and a key
 * details panel that can be collapsed. Button clicks, path edits and option changes are passed on
 * through the form's public events, and the subscriber writes results back through the properties
 * and the StatusLog methods. Log output is made of lines of tokens: each new line starts with an
 * image and a space, and text or link tokens are then appended to the line it returns.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Aladdin.HaspSrm.FactorySrm.Controls;
using Aladdin.HaspSrm.FactorySrm.CustomControls;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
	/// <summary>
	/// Diese Klasse stellt eine Form zur Auswahl einer C2V-Datei dar.
	/// </summary>
	public class AksViewContainerForm : AksForm
	{
		#region Ereignisdeklarationen
		/// <summary>
		/// Backing delegates for the public events below; each event's add/remove combines into or
		/// removes from its own field, and the private handlers invoke the field only when it is
		/// non-null.
		/// </summary>
		private EventHandler _viewContainerCheckInFileButtonClickEvent;
		private EventHandler _viewContainerCheckInKeyButtonClickEvent;
		private EventHandler _viewContainerFileLocationButtonEditClickEvent;
		private EventHandler _viewContainerFileLocationButtonEditTextChangedEvent;
		private EventHandler _viewContainerCheckInTypeChangedEvent;
		private EventHandler _viewContainerCleanKeyButtonEditClickEvent;
		private EventHandler _viewContainerFormatButtonEditClickEvent;

		/// <summary>
		/// Klickereignis des Check-In File Buttons
		/// </summary>
		public event EventHandler ViewContainerCheckInFileButtonClick
		{
			add { _viewContainerCheckInFileButtonClickEvent += value; }
			remove { _viewContainerCheckInFileButtonClickEvent -= value; }
		}
        /// <summary>
        /// Klickereignis des Check-In Key Button
        /// </summary>
		public event EventHandler ViewContainerCheckInKeyButtonClick
		{
			add { _viewContainerCheckInKeyButtonClickEvent += value; }
			remove { _viewContainerCheckInKeyButtonClickEvent -= value; }
		}

        /// <summary>
        /// Anklickereignis des Dateiauswahl Buttons neben dem Datei Edit
        /// </summary>
		public event EventHandler ViewContainerFileLocationButtonEditClick
		{
			add { _viewContainerFileLocationButtonEditClickEvent += value; }
			remove { _viewContainerFileLocationButtonEditClickEvent -= value; }
		}
        /// <summary>
        /// Textänderungsereignis des datei Edits
        /// </summary>
		public event EventHandler ViewContainerFileLocationButtonEditTextChanged
		{
			add { _viewContainerFileLocationButtonEditTextChangedEvent += value; }
			remove { _viewContainerFileLocationButtonEditTextChangedEvent -= value; }
		}
        /// <summary>
        /// Klickereignis des Clean Buttons
        /// </summary>
		public event EventHandler ViewContainerCleanKeyButtonEditClick
		{
			add { _viewContainerCleanKeyButtonEditClickEvent += value; }
			remove { _viewContainerCleanKeyButtonEditClickEvent -= value; }
		}

		public event EventHandler ViewContainerFormatButtonEditClick
		{
			add { _viewContainerFormatButtonEditClickEvent += value; }
			remove { _viewContainerFormatButtonEditClickEvent -= value; }
		}
		/// <summary>
		/// Ereignis bei ändernung des CheckInTypes (Sentinel-Hasp Key/Datei)
		/// </summary>
		public event EventHandler ViewContainerCheckInTypeChanged
		{
			add { _viewContainerCheckInTypeChangedEvent += value; }
			remove { _viewContainerCheckInTypeChangedEvent -= value; }
		}
		#endregion

		/// <summary>
		/// Both this setter and ComErrorOn write to the same label, so whichever is set last
		/// decides the text shown.
		/// </summary>
		public string NoKeysErrorOn
		{
			set
			{
				uxLabelNoKeysError.Text = value;
			}
		}

		public string ComErrorOn
		{
			set
			{
				uxLabelNoKeysError.Text = value;
			}
		}

		
		/// <summary>
		/// Die aktuelle Dateiposition
		/// </summary>
		public string C2VFileLocation
		{
			get => uxFileLocationButtonEdit.Text;
			// Exceptions thrown while assigning the editor text are caught and discarded, so the
			// caller gets no error and the previous text may stay in place.
			set
			{
				try
				{
					uxFileLocationButtonEdit.Text = value;
				}
				catch
				{
				}
			}
		}

		public Boolean CheckInKeyButtonEnabled
		{
			get { return uxCheckInKeyButton.Enabled; }
			set { uxCheckInKeyButton.Enabled = value; }
		}

		public Boolean CheckInFileButtonEnabled
		{
			set { uxCheckInKeyButton.Enabled = value; }
		}

		public Boolean GenerateFileButtonEnabled
		{
			get { return uxCleanButton.Enabled; }
			set { uxCleanButton.Enabled = value; }
		}

		public Boolean FormatButtonEnabled
		{
			get { return uxFormatKeyButton.Enabled; }
			set { uxFormatKeyButton.Enabled = value; }
		}

		public Boolean DetailsButonEnabled
		{
			get { return uxDetailsCheckEdit.Enabled; }
			set { uxDetailsCheckEdit.Enabled = value; }
		}
		public Boolean CheckInKeyChecked
		{
			get { return uxKeyCheckEdit.Checked; }
			// Sets both option buttons in opposite states, so exactly one of key or file is
			// checked after this call; each edit that changes raises its own CheckedChanged and
			// therefore ViewContainerCheckInTypeChanged.
			set
			{
				uxKeyCheckEdit.Checked = value;
				uxFileCheckEdit.Checked = !value;
			}
		}
		#region Überschriebene Methoden
		/// <summary>
		/// Initialisiert eine neue Instanz der Klasse <see cref="AksViewContainerForm"/>.
		/// </summary>
		public AksViewContainerForm()
		{
			// Must run first, because the lines below read the status log viewer's font and the
			// form height that it configures.
			InitializeComponent();
			_defaultFont = uxAksC2VStatusLogViewer.Font;

			// A 13x10 white bitmap that fills the leading image slot of new log lines and
			// StatusLogAppendSpacer, so text lines up with lines that carry a real icon; the form
			// owns it and frees it in Dispose.
			_spacer = new Bitmap(13, 10);
			using (Graphics g = Graphics.FromImage(_spacer))
			using (SolidBrush backBrush = new SolidBrush(Color.White))
			{
				g.FillRectangle(backBrush, 0, 0, 13, 10);
			}
            NoKeysErrorOn = string.Empty;

			// Records the full height with the details panel visible; ShowDetails later subtracts
			// the center panel's height from this value to collapse the window.
			_hight = this.Height;
			// File mode is the starting state; this is set inside the constructor, so no external
			// handler is subscribed yet to see the change.
			uxFileCheckEdit.Checked = true;
			uxFileLocationButtonEdit.Enabled = true;
		}

		public void ShowKeyDetailes(Boolean inShow)
		{
			uxDetailsCheckEdit.Checked = inShow;
		}
		/// <summary>
		/// Gibt alle vom Formular verwendeten Ressourcen frei.
		/// </summary>
		/// <param name="disposing">true, wenn verwaltete Ressourcen freigegeben werden sollen; andernfalls false.</param>
		protected override void Dispose(bool disposing)
		{
			// The spacer bitmap is released only on an explicit dispose, together with the
			// component container.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				if (_spacer != null)
				{
					_spacer.Dispose();
				}
			}

			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Builds the control tree: a top panel holding the status log and the file/key selection
		/// groups, a center panel with the key details control, and a bottom panel with help,
		/// details toggle and close. It also wires every control event to the private handlers, and
		/// makes the close button the form's CancelButton so Escape closes the window. The two
		/// option edits share RadioGroupIndex 1, so checking one unchecks the other.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksViewContainerForm));
            this.uxTopPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxStatusLogGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.uxLabelNoKeysError = new System.Windows.Forms.Label();
            this.uxAksC2VStatusLogViewer = new Aladdin.HaspSrm.FactorySrm.CustomControls.AksC2VStatusLogViewerControl();
            this.uxFileChooserPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.uxFormatGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.uxFormatKeyButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxCleanButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxIntroduceGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.uxCheckInKeyButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxFileCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.uxKeyCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.uxFileLocationButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.uxCenterPanel = new DevExpress.XtraEditors.PanelControl();
            this.aksKeyDetailsControl = new Aladdin.HaspSrm.FactorySrm.Controls.PrilerenKeyDetailsControl();
            this.uxBottomPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxAksHelpButton = new Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton();
            this.uxDetailsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.uxCloseButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).BeginInit();
            this.uxTopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxStatusLogGroupControl)).BeginInit();
            this.uxStatusLogGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxFileChooserPanelControl)).BeginInit();
            this.uxFileChooserPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxFormatGroupControl)).BeginInit();
            this.uxFormatGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxIntroduceGroupControl)).BeginInit();
            this.uxIntroduceGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxFileCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxKeyCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxFileLocationButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCenterPanel)).BeginInit();
            this.uxCenterPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).BeginInit();
            this.uxBottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDetailsCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // uxTopPanel
            // 
            this.uxTopPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxTopPanel.Controls.Add(this.uxStatusLogGroupControl);
            this.uxTopPanel.Controls.Add(this.uxFileChooserPanelControl);
            resources.ApplyResources(this.uxTopPanel, "uxTopPanel");
            this.uxTopPanel.Name = "uxTopPanel";
            // 
            // uxStatusLogGroupControl
            // 
            resources.ApplyResources(this.uxStatusLogGroupControl, "uxStatusLogGroupControl");
            this.uxStatusLogGroupControl.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.uxStatusLogGroupControl.AppearanceCaption.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uxStatusLogGroupControl.AppearanceCaption.Options.UseFont = true;
            this.uxStatusLogGroupControl.AppearanceCaption.Options.UseForeColor = true;
            this.uxStatusLogGroupControl.Controls.Add(this.uxLabelNoKeysError);
            this.uxStatusLogGroupControl.Controls.Add(this.uxAksC2VStatusLogViewer);
            this.uxStatusLogGroupControl.Name = "uxStatusLogGroupControl";
            // 
            // uxLabelNoKeysError
            // 
            resources.ApplyResources(this.uxLabelNoKeysError, "uxLabelNoKeysError");
            this.uxLabelNoKeysError.ForeColor = System.Drawing.SystemColors.Desktop;
            this.uxLabelNoKeysError.Name = "uxLabelNoKeysError";
            // 
            // uxAksC2VStatusLogViewer
            // 
            resources.ApplyResources(this.uxAksC2VStatusLogViewer, "uxAksC2VStatusLogViewer");
            this.uxAksC2VStatusLogViewer.Name = "uxAksC2VStatusLogViewer";
            // 
            // uxFileChooserPanelControl
            // 
            this.uxFileChooserPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxFileChooserPanelControl.Controls.Add(this.uxFormatGroupControl);
            this.uxFileChooserPanelControl.Controls.Add(this.uxIntroduceGroupControl);
            resources.ApplyResources(this.uxFileChooserPanelControl, "uxFileChooserPanelControl");
            this.uxFileChooserPanelControl.Name = "uxFileChooserPanelControl";
            // 
            // uxFormatGroupControl
            // 
            this.uxFormatGroupControl.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.uxFormatGroupControl.AppearanceCaption.ForeColor = System.Drawing.Color.Black;
            this.uxFormatGroupControl.AppearanceCaption.Options.UseFont = true;
            this.uxFormatGroupControl.AppearanceCaption.Options.UseForeColor = true;
            this.uxFormatGroupControl.Controls.Add(this.uxFormatKeyButton);
            this.uxFormatGroupControl.Controls.Add(this.uxCleanButton);
            resources.ApplyResources(this.uxFormatGroupControl, "uxFormatGroupControl");
            this.uxFormatGroupControl.Name = "uxFormatGroupControl";
            // 
            // uxFormatKeyButton
            // 
            resources.ApplyResources(this.uxFormatKeyButton, "uxFormatKeyButton");
            this.uxFormatKeyButton.Image = ((System.Drawing.Image)(resources.GetObject("uxFormatKeyButton.Image")));
            this.uxFormatKeyButton.Name = "uxFormatKeyButton";
            this.uxFormatKeyButton.Click += new System.EventHandler(this.uxFormatKeyButton_Click);
            // 
            // uxCleanButton
            // 
            resources.ApplyResources(this.uxCleanButton, "uxCleanButton");
            this.uxCleanButton.Image = ((System.Drawing.Image)(resources.GetObject("uxCleanButton.Image")));
            this.uxCleanButton.Name = "uxCleanButton";
            this.uxCleanButton.Click += new System.EventHandler(this.uxCleanButton_Click);
            // 
            // uxIntroduceGroupControl
            // 
            this.uxIntroduceGroupControl.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.uxIntroduceGroupControl.AppearanceCaption.ForeColor = System.Drawing.Color.Black;
            this.uxIntroduceGroupControl.AppearanceCaption.Options.UseFont = true;
            this.uxIntroduceGroupControl.AppearanceCaption.Options.UseForeColor = true;
            this.uxIntroduceGroupControl.Controls.Add(this.uxCheckInKeyButton);
            this.uxIntroduceGroupControl.Controls.Add(this.uxFileCheckEdit);
            this.uxIntroduceGroupControl.Controls.Add(this.uxKeyCheckEdit);
            this.uxIntroduceGroupControl.Controls.Add(this.uxFileLocationButtonEdit);
            resources.ApplyResources(this.uxIntroduceGroupControl, "uxIntroduceGroupControl");
            this.uxIntroduceGroupControl.Name = "uxIntroduceGroupControl";
            this.uxIntroduceGroupControl.Tag = "`";
            // 
            // uxCheckInKeyButton
            // 
            resources.ApplyResources(this.uxCheckInKeyButton, "uxCheckInKeyButton");
            this.uxCheckInKeyButton.Image = ((System.Drawing.Image)(resources.GetObject("uxCheckInKeyButton.Image")));
            this.uxCheckInKeyButton.Name = "uxCheckInKeyButton";
            this.uxCheckInKeyButton.Click += new System.EventHandler(this.uxCheckInKeyButton_Click);
            // 
            // uxFileCheckEdit
            // 
            resources.ApplyResources(this.uxFileCheckEdit, "uxFileCheckEdit");
            this.uxFileCheckEdit.Name = "uxFileCheckEdit";
            this.uxFileCheckEdit.Properties.Caption = resources.GetString("uxFileCheckEdit.Properties.Caption");
            this.uxFileCheckEdit.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.uxFileCheckEdit.Properties.RadioGroupIndex = 1;
            this.uxFileCheckEdit.CheckedChanged += new System.EventHandler(this.uxFileCheckEdit_CheckedChanged);
            // 
            // uxKeyCheckEdit
            // 
            resources.ApplyResources(this.uxKeyCheckEdit, "uxKeyCheckEdit");
            this.uxKeyCheckEdit.Name = "uxKeyCheckEdit";
            this.uxKeyCheckEdit.Properties.Caption = resources.GetString("uxKeyCheckEdit.Properties.Caption");
            this.uxKeyCheckEdit.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.uxKeyCheckEdit.Properties.RadioGroupIndex = 1;
            this.uxKeyCheckEdit.TabStop = false;
            this.uxKeyCheckEdit.CheckedChanged += new System.EventHandler(this.uxKeyCheckEdit_CheckedChanged);
            // 
            // uxFileLocationButtonEdit
            // 
            resources.ApplyResources(this.uxFileLocationButtonEdit, "uxFileLocationButtonEdit");
            this.uxFileLocationButtonEdit.Name = "uxFileLocationButtonEdit";
            this.uxFileLocationButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxFileLocationButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.uxFileLocationButtonEdit_ButtonClick);
            this.uxFileLocationButtonEdit.TextChanged += new System.EventHandler(this.uxFileLocationButtonEdit_TextChanged);
            // 
            // uxCenterPanel
            // 
            this.uxCenterPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxCenterPanel.Controls.Add(this.aksKeyDetailsControl);
            resources.ApplyResources(this.uxCenterPanel, "uxCenterPanel");
            this.uxCenterPanel.Name = "uxCenterPanel";
            // 
            // aksKeyDetailsControl
            // 
            resources.ApplyResources(this.aksKeyDetailsControl, "aksKeyDetailsControl");
            this.aksKeyDetailsControl.Name = "aksKeyDetailsControl";
            // 
            // uxBottomPanel
            // 
            this.uxBottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxBottomPanel.Controls.Add(this.uxAksHelpButton);
            this.uxBottomPanel.Controls.Add(this.uxDetailsCheckEdit);
            this.uxBottomPanel.Controls.Add(this.uxCloseButton);
            resources.ApplyResources(this.uxBottomPanel, "uxBottomPanel");
            this.uxBottomPanel.Name = "uxBottomPanel";
            // 
            // uxAksHelpButton
            // 
            resources.ApplyResources(this.uxAksHelpButton, "uxAksHelpButton");
            this.uxAksHelpButton.Name = "uxAksHelpButton";
            this.uxAksHelpButton.TopicID = Aladdin.HaspSrm.FactorySrm.Utilities.AksHelpTopicIDMapper.HelpTopicID.CheckInC2V;
            // 
            // uxDetailsCheckEdit
            // 
            resources.ApplyResources(this.uxDetailsCheckEdit, "uxDetailsCheckEdit");
            this.uxDetailsCheckEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uxDetailsCheckEdit.Name = "uxDetailsCheckEdit";
            this.uxDetailsCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.uxDetailsCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.uxDetailsCheckEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.uxDetailsCheckEdit.Properties.Caption = resources.GetString("uxDetailsCheckEdit.Properties.Caption");
            this.uxDetailsCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style16;
            this.uxDetailsCheckEdit.Properties.FullFocusRect = true;
            this.uxDetailsCheckEdit.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.uxDetailsCheckEdit.Properties.PictureChecked = ((System.Drawing.Image)(resources.GetObject("uxDetailsCheckEdit.Properties.PictureChecked")));
            this.uxDetailsCheckEdit.Properties.PictureUnchecked = ((System.Drawing.Image)(resources.GetObject("uxDetailsCheckEdit.Properties.PictureUnchecked")));
            this.uxDetailsCheckEdit.TabStop = false;
            this.uxDetailsCheckEdit.CheckedChanged += new System.EventHandler(this.uxDetailsCheckEdit_CheckedChanged);
            // 
            // uxCloseButton
            // 
            resources.ApplyResources(this.uxCloseButton, "uxCloseButton");
            this.uxCloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxCloseButton.Name = "uxCloseButton";
            this.uxCloseButton.Click += new System.EventHandler(this.uxCloseButton_Click);
            // 
            // $this
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((byte)(192)), ((byte)(255)), ((byte)(255)));
            this.Appearance.BorderColor = System.Drawing.Color.Black;
            this.Appearance.ForeColor = System.Drawing.Color.Black;
            this.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseBorderColor = true;
            this.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.uxCloseButton;
            this.Controls.Add(this.uxBottomPanel);
            this.Controls.Add(this.uxCenterPanel);
            this.Controls.Add(this.uxTopPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AksViewContainerForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Load += new System.EventHandler(this.AksViewContainerForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).EndInit();
            this.uxTopPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxStatusLogGroupControl)).EndInit();
            this.uxStatusLogGroupControl.ResumeLayout(false);
            this.uxStatusLogGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxFileChooserPanelControl)).EndInit();
            this.uxFileChooserPanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxFormatGroupControl)).EndInit();
            this.uxFormatGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxIntroduceGroupControl)).EndInit();
            this.uxIntroduceGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxFileCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxKeyCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxFileLocationButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCenterPanel)).EndInit();
            this.uxCenterPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).EndInit();
            this.uxBottomPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxDetailsCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		#region Öffentliche Methoden
		/// <summary>
		/// Löscht den Inhalt des Anzeigebereichs.
		/// </summary>
		public void StatusLogClear()
		{
			// Clearing is wrapped in Begin/End so the viewer treats it as one batch before the
			// single repaint.
			uxAksC2VStatusLogViewer.BeginAddStatusLogLines();
			uxAksC2VStatusLogViewer.Clear();
			uxAksC2VStatusLogViewer.EndAddStatusLogLines();
			uxAksC2VStatusLogViewer.Refresh();
		}

		/// <summary>
		/// Fügt den angegebenen Text als Standardschriftart an die übergebene Zeile an.
		/// </summary>
		/// <param name="inStatusLogLine">Die Zeile, an die der Text angefügt werden soll.</param>
		/// <param name="inText">Der anzufügende Text.</param>
		public void StatusLogAppendText(AksC2VStatusLogLine inStatusLogLine, string inText)
		{
			StatusLogAppendText(inStatusLogLine, inText, false);
		}

		/// <summary>
		/// Fügt den angegebenen Text als Hyperlink an die übergebene Zeile an.
		/// </summary>
		/// <param name="inStatusLogLine">Die Zeile, an die der Text angefügt werden soll.</param>
		/// <param name="inText">Der anzufügende Text.</param>
		/// <param name="inParam">ein optionalens Objekt, auf das bei klick auf den Text zugegriffen werden kann</param>
		/// <param name="inMouseUpEventHandler">auszulösendes Ereignis bei Klick auf den Text</param>
		public void StatusLogAppendLink(AksC2VStatusLogLine inStatusLogLine, string inText, object inParam, AksC2VStatusLogTokenEventHandler inMouseUpEventHandler)
		{
			// A null line or null text adds nothing and raises no error. The link does not repaint
			// the viewer here; a later append or StatusLogUpdate shows it.
			if (inStatusLogLine != null && inText != null)
			{
				AksC2VStatusLogTextToken lToken = new AksC2VStatusLogTextToken();
				if (lToken != null)
				{
					// The link font is derived from the viewer's default font with underline, so
					// links keep the log's typeface and size.
					lToken.Font = new Font(_defaultFont, FontStyle.Underline);
					lToken.Text = inText;
					lToken.ForeColor = Color.Blue;
					lToken.Cursor = Cursors.Hand;
					// Param is stored on the token so the MouseUp handler can find out which item
					// was clicked from the token.
					lToken.Param = inParam;
					if (inMouseUpEventHandler != null)
					{
						lToken.MouseUp += inMouseUpEventHandler;
					}
					inStatusLogLine.AddStatusLogToken(lToken);
				}
			}
		}

		/// <summary>
		/// Fügt den angegebenen Text als Standardschriftart an die übergebene Zeile an.
		/// </summary>
		/// <param name="inStatusLogLine">Die Zeile, an die der Text angefügt werden soll.</param>
		/// <param name="inText">Der anzufügende Text.</param>
		public void StatusLogAppendText(AksC2VStatusLogLine inStatusLogLine, string inText, bool refresh)
		{
			// A null line or null text returns without repainting; otherwise the viewer is
			// repainted and scrolled so the newest text stays visible.
			if (inStatusLogLine != null && inText != null)
			{
				var lToken = new AksC2VStatusLogTextToken();
				if (lToken != null)
				{
					lToken.Text = inText;
					lToken.Font = _defaultFont;
					inStatusLogLine.AddStatusLogToken(lToken);
				}
				uxAksC2VStatusLogViewer.Refresh();
				uxAksC2VStatusLogViewer.ScrollToBottom();
			}
		}

		public AksC2VStatusLogLine StatusLogAppendLine(string inText, bool refresh)
		{
			AksC2VStatusLogLine lLine = null;
			// Null text returns null and adds no line, so callers must expect a null result.
			if (inText != null)
			{
				lLine = StatusLogAppendNewLine();
				StatusLogAppendText(lLine, inText, refresh);
			}
			return lLine;
		}

		public AksC2VStatusLogLine StatusLogAppendLine(string inText)
		{
			return StatusLogAppendLine(inText, false);
		}

		/// <summary>
		/// Fügt an den Inhalt eine neue Zeile an.
		/// </summary>
		public AksC2VStatusLogLine StatusLogAppendNewLine()
		{
			return StatusLogAppendNewLine(false);
		}

		/// <summary>
		/// Fügt an den Inhalt eine neue Zeile an.
		/// </summary>
		public AksC2VStatusLogLine StatusLogAppendNewLine(bool refresh)
		{
			return StatusLogAppendNewLine(_spacer, refresh);
		}

		/// <summary>
		/// Fügt an den Inhalt eine neue Zeile an.
		/// </summary>
		public AksC2VStatusLogLine StatusLogAppendNewLine(Image inImage)
		{
			return StatusLogAppendNewLine(inImage, false);
		}

		/// <summary>
		/// Fügt an den Inhalt eine neue Zeile an.
		/// </summary>
		public AksC2VStatusLogLine StatusLogAppendNewLine(Image inImage, bool refresh)
		{
			// The add is wrapped in Begin/End as one batch; the returned line may be null if the
			// viewer adds none, in which case no tokens are added but the viewer is still
			// refreshed and scrolled.
			uxAksC2VStatusLogViewer.BeginAddStatusLogLines();
			var lLine = uxAksC2VStatusLogViewer.AddStatusLogLine();
			if (lLine != null)
			{
				// Every new line starts with an image token and a single space, so appended text
				// starts one space after the image.
				lLine.AddStatusLogToken(new AksC2VStatusLogImageToken(inImage));
				lLine.AddStatusLogToken(new AksC2VStatusLogTextToken(" "));
			}
			uxAksC2VStatusLogViewer.EndAddStatusLogLines();
			uxAksC2VStatusLogViewer.Refresh();
			uxAksC2VStatusLogViewer.ScrollToBottom();
			return lLine;
		}

		/// <summary>
		/// Fügt den angegebenen Text mit dem angegebenen Attributen an die übergebene Zeile an.
		/// </summary>
		/// <param name="inStatusLogLine">Die Zeile, an die der Text angefügt werden soll.</param>
		/// <param name="inText">Der anzufügende Text.</param>
		/// <param name="inIsBold">Legt fest, ob der Text Fett gesetzt werden soll.</param>
		/// <param name="inColor">Die Schriftfarbe.</param>
		public void StatusLogAppendText(AksC2VStatusLogLine inStatusLogLine, string inText, bool inIsBold, Color inColor, bool refresh)
		{
			if (inStatusLogLine != null && inText != null)
			{
				var lToken = new AksC2VStatusLogTextToken();
				// When inIsBold is false, Font is not assigned here and the token keeps whatever
				// font it starts with.
				if (inIsBold)
				{
					lToken.Font = new Font(_defaultFont, FontStyle.Bold);
				}
				lToken.ForeColor = inColor;
				lToken.Text = inText;
				inStatusLogLine.AddStatusLogToken(lToken);
			}

			// Runs even when the line or text is null, so the viewer is repainted in either case.
			StatusLogUpdate();
		}

		public AksC2VStatusLogLine StatusLogAppendLine(string inText, bool inIsBold, Color inColor, bool refresh) 
		{
			// Unlike the overload without styling, this always adds a new line, even when inText
			// is null; the line is then left with only its spacer image and space.
			AksC2VStatusLogLine lLine = StatusLogAppendNewLine();
			StatusLogAppendText(lLine, inText, inIsBold, inColor, refresh);
			return lLine;
		}

		public void StatusLogUpdate()
		{
			// Refresh invalidates and repaints the viewer, Update paints any pending invalid area
			// at once, and the scroll then keeps the last line visible.
			uxAksC2VStatusLogViewer.Refresh();
			uxAksC2VStatusLogViewer.Update();
			uxAksC2VStatusLogViewer.ScrollToBottom();
		}
        /// <summary>
        /// Fügt ein angegebenes Bild an das angegebene Zeilenobjekt im Statusspeicher an.
        /// </summary>
        /// <param name="inStatusLogLine">Die Zeile, an die das Bild angefügt werden soll.</param>
        /// <param name="inImage">Das anzufügende Bild.</param>
		public void StatusLogAppendImage(AksC2VStatusLogLine inStatusLogLine, Image inImage)
		{
			if (inStatusLogLine != null && inImage != null)
			{
				inStatusLogLine.AddStatusLogToken(new AksC2VStatusLogImageToken(inImage));
			}
		}

		/// <summary>
		/// Fügt an die angegebene Zeile im Statusspeicher ein Leerzeichen an.
		/// </summary>
		/// <param name="inStatusLogLine">Die Zeile im Statusspeicher.</param>
		public void StatusLogAppendSpacer(AksC2VStatusLogLine inStatusLogLine)
		{
			// Adds the white spacer image followed by a space, so the next token on the line is
			// placed as if after an icon.
			StatusLogAppendImage(inStatusLogLine, _spacer);
			StatusLogAppendText(inStatusLogLine, " ", false);
		}

		#endregion


       
		#region Von Riaktionen unterstützte private Methoden

		private void ShowDetails(bool inShow)
		{
			// Worked example: with _hight 500 and a center panel 200 high, hiding sets the form to
			// 300 and showing restores 500. Visibility is set before the height is computed, and
			// the panel's Height is read as it is even when hidden.
			uxCenterPanel.Visible = inShow;
			int lHeigth = _hight - uxCenterPanel.Height;
			if (inShow)
			{
				lHeigth = _hight;
			}
			this.Height = lHeigth;
			// Moves focus to the key details control after the resize.
			this.aksKeyDetailsControl.Select();
		}
		#endregion

		#region Ereignisbehandlungsroutinen
		private void uxCloseButton_Click(object sender, EventArgs e)
		{
			// Closing is done here directly; the close button's Cancel DialogResult and the form's
			// CancelButton setting also let Escape reach this handler.
			Close();
		}

		private void uxCheckInKeyButton_Click(object sender, EventArgs e)
		{
			if (_viewContainerCheckInKeyButtonClickEvent != null)
			{
				_viewContainerCheckInKeyButtonClickEvent(this, e);
			}
		}

		private void uxFileLocationButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			// The ButtonPressedEventArgs is passed on as it arrives, so subscribers can cast it
			// back to find out which editor button was pressed.
			_viewContainerFileLocationButtonEditClickEvent?.Invoke(this, e);
		}

		private void uxFileLocationButtonEdit_TextChanged(object sender, EventArgs e)
		{
			if (_viewContainerFileLocationButtonEditTextChangedEvent != null)
			{
				_viewContainerFileLocationButtonEditTextChangedEvent(this, e);
			}
		}

		private void uxDetailsCheckEdit_CheckedChanged(object sender, EventArgs e)
		{
			ShowDetails(uxDetailsCheckEdit.Checked);
		}

		private void uxCleanButton_Click(object sender, EventArgs e)
		{
			 _viewContainerCleanKeyButtonEditClickEvent?.Invoke(this, e);
		}

		private void AksViewContainerForm_Load(object sender, EventArgs e)
		{
			// Takes the larger of the recorded and the current height, so the full height is
			// correct if the form grew between construction and load. The window then always opens
			// with details collapsed.
			if (this.Size.Height > _hight)
			{
				_hight = this.Size.Height;
			}
			ShowDetails(false);
		}
		#endregion
		/// <summary>
		/// Das aksKeyDetailControl
		/// </summary>
        public PrilerenKeyDetailsControl KeyDetailsControl
        {
            // Lets callers fill the key details panel directly; this form only shows or hides the
            // panel.
            get { return aksKeyDetailsControl; }
        }

		/// <summary>
		/// Gibt an ob das Datei Edit und der Button daneben aktiviert sind oder nicht
		/// </summary>
		/// <param name="inEnable"></param>
		public void EnableFileLocation(Boolean inEnable)
		{
			uxFileLocationButtonEdit.Enabled = inEnable;
		}
		#region private
		#region Felder
		private DevExpress.XtraEditors.PanelControl uxTopPanel;
		private DevExpress.XtraEditors.PanelControl uxCenterPanel;
		private DevExpress.XtraEditors.PanelControl uxBottomPanel;
		private DevExpress.XtraEditors.PanelControl uxFileChooserPanelControl;
		private DevExpress.XtraEditors.SimpleButton uxCloseButton;
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.CheckEdit uxDetailsCheckEdit;
		private GroupControl uxStatusLogGroupControl;
		private Font _defaultFont;
		private DevExpress.XtraEditors.SimpleButton uxCleanButton;
		private AksHelpButton uxAksHelpButton;
		private System.Windows.Forms.Label uxLabelNoKeysError;
		private Bitmap _spacer;
		private PrilerenKeyDetailsControl aksKeyDetailsControl;
		private GroupControl uxIntroduceGroupControl;
		private AksC2VStatusLogViewerControl uxAksC2VStatusLogViewer;
		private GroupControl uxFormatGroupControl;
		private CheckEdit uxKeyCheckEdit;
		private DevExpress.XtraEditors.SimpleButton uxCheckInKeyButton;
		private CheckEdit uxFileCheckEdit;
		private DevExpress.XtraEditors.SimpleButton uxFormatKeyButton;
		private ButtonEdit uxFileLocationButtonEdit;
		/// <summary>
		/// Full form height with details shown; it is only ever raised after construction, in the
		/// Load handler, and is the base for every collapse and expand.
		/// </summary>
		private Int32 _hight;
		#endregion

		private void uxKeyCheckEdit_CheckedChanged(object sender, EventArgs e)
		{
			// Both option edits go through one method, so one user switch can raise
			// ViewContainerCheckInTypeChanged twice, once for the edit that unchecks and once for
			// the one that checks.
			FireCheckedChangedEvent(sender, e);
		}

		private void uxFileCheckEdit_CheckedChanged(object sender, EventArgs e)
		{
			FireCheckedChangedEvent(sender, e);
		}

		private void FireCheckedChangedEvent(object sender, EventArgs e)
		{
			if (_viewContainerCheckInTypeChangedEvent != null)
			{
				// Unlike most events here, the sender passed on is the check edit that changed,
				// not the form, so subscribers can tell which option fired.
				_viewContainerCheckInTypeChangedEvent(sender, e);
			}
		}

		private void uxFormatKeyButton_Click(object sender, EventArgs e)
		{
			if (_viewContainerFormatButtonEditClickEvent!=null)
			{
				// The sender passed on is the format button itself, not the form.
				_viewContainerFormatButtonEditClickEvent(sender, e);
			}
		}
		#endregion
	}
}
