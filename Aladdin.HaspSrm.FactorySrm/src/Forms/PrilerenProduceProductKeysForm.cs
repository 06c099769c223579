/*
 * A dialog where the user picks a destination folder and file name for produced product keys. It
 * does no producing itself: clicks on the embedded order-info control and on the location browse
 * button are re-raised as this form's own events, with the form as sender. Generate raises a
 * cancelable event and closes the dialog with OK unless a subscriber cancels. The order properties
 * pass straight through to the embedded control. The file name box is read-only, so it is filled
 * through GenerateFileFilename, which in turn switches the Generate button on or off.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.HaspSrm.FactorySrm.Controls;
// DevEx
using DevExpress.XtraEditors;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
	public class AksProduceProductKeysForm: AksForm
	{
		#region Private members

		/// <summary>
		/// Backing delegates for the custom event accessors below. Each stays null until a
		/// subscriber attaches, which is why every raise site checks for null first.
		/// </summary>
		private	EventHandler						_openOrderButtonClickEvent = null;
		private	EventHandler						_browseForDestClickEvent = null;
		/// <summary>
		/// A CancelEventHandler, so a subscriber can set Cancel to keep the dialog open after
		/// Generate is clicked.
		/// </summary>
		private	CancelEventHandler					_generateOrderButtonClickEvent = null;

		private PrilerenProduceOrderInfoControl			uxPrilerenProduceOrderInfoControl;
		private Label								uxFileLocationLabel;
		private ButtonEdit							uxFileLocationButtonEdit;
		private System.Windows.Forms.Label uxFilenameLabel;
		private DevExpress.XtraEditors.TextEdit uxFilenameTextEdit;
		private DevExpress.XtraEditors.SimpleButton uxGenerateFileButton;
		private DevExpress.XtraEditors.PanelControl uxTopPanel;
		private AksHelpButton uxPrilerenHelpButton;
		private DevExpress.XtraEditors.SimpleButton uxCloseButton;
		private System.ComponentModel.IContainer components;

		// Form variables
		private string					_generateFileFilename		= string.Empty;

		#endregion
		#region Constructor

		public AksProduceProductKeysForm()
		{
			InitializeComponent();

			uxFileLocationButtonEdit.Text	= string.Empty;
			uxFilenameTextEdit.Text			= string.Empty;

			// Only the open-order button is wanted here, so the control's view-keys button is
			// hidden.
			uxPrilerenProduceOrderInfoControl.ShowViewOrderKeysButton(false);

			// Register event handlers
			uxPrilerenProduceOrderInfoControl.OpenOrderButtonClick	+= new EventHandler(this.uxPrilerenProduceOrderInfoControl_OpenOrderButtonClick);
		}

		#endregion
		#region Form implementation

		#region public event interface

		public event EventHandler							OpenOrderButtonClick
		{
			add    { _openOrderButtonClickEvent		+= value; }
			remove { _openOrderButtonClickEvent		-= value; }
		}

		public event EventHandler							BrowseForDestClickEvent
		{
			add    { _browseForDestClickEvent		+= value; }
			remove { _browseForDestClickEvent		-= value; }
		}

		public event CancelEventHandler						GenerateOrderButtonClick
		{
			add    { _generateOrderButtonClickEvent		+= value; }
			remove { _generateOrderButtonClickEvent		-= value; }
		}

		#endregion
		#region public interface

		public string OrderTypeText
		{
			get
			{
				return uxPrilerenProduceOrderInfoControl.OrderTypeText;
			}
			set
			{
				uxPrilerenProduceOrderInfoControl.OrderTypeText = value;
			}
		}

		public string OpenViewOrderButtonText
		{
			get
			{
				return uxPrilerenProduceOrderInfoControl.OpenOrderText;
			}
			set
			{
				uxPrilerenProduceOrderInfoControl.OpenOrderText = value;
			}

		}

		public string OrderComment
		{
			get
			{
				return uxPrilerenProduceOrderInfoControl.OrderComment;
			}
			set
			{
				uxPrilerenProduceOrderInfoControl.OrderComment = value;
			}
		}

		public string OrderRef
		{
			get
			{
				return uxPrilerenProduceOrderInfoControl.OrderRef;
			}
			set
			{
				uxPrilerenProduceOrderInfoControl.OrderRef = value;
			}
		}

		public Image OrderTypeImage
		{
			get
			{
				return uxPrilerenProduceOrderInfoControl.OrderTypeImage;
			}
			set
			{
				uxPrilerenProduceOrderInfoControl.OrderTypeImage = value;
			}
		}

		/// <summary>
		/// The text edit is read-only and has no tab stop, so this setter is how the name gets
		/// changed. Changing it runs uxFilenameTextEdit_EditValueChanged, which enables Generate
		/// only for non-empty text.
		/// </summary>
		public string GenerateFileFilename
		{
			get
			{
				return uxFilenameTextEdit.Text;
			}
			set
			{
				uxFilenameTextEdit.Text = value;
			}
		}

		public string GenerateFileFileLocation
		{
			get
			{
				return uxFileLocationButtonEdit.Text;
			}
			set
			{
				uxFileLocationButtonEdit.Text = value;
			}
		}

		#endregion

		/// <summary>
		/// Designer layout. Enter clicks Generate through AcceptButton. Escape and the close button
		/// end the dialog with DialogResult.Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksProduceProductKeysForm));
			this.uxPrilerenProduceOrderInfoControl = new Aladdin.HaspSrm.FactorySrm.Controls.PrilerenProduceOrderInfoControl();
			this.uxFileLocationLabel = new System.Windows.Forms.Label();
			this.uxFileLocationButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
			this.uxFilenameLabel = new System.Windows.Forms.Label();
			this.uxFilenameTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.uxGenerateFileButton = new DevExpress.XtraEditors.SimpleButton();
			this.uxTopPanel = new DevExpress.XtraEditors.PanelControl();
			this.uxCloseButton = new DevExpress.XtraEditors.SimpleButton();
			this.uxPrilerenHelpButton = new Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton();
			((System.ComponentModel.ISupportInitialize)(this.uxFileLocationButtonEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxFilenameTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).BeginInit();
			this.uxTopPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// uxPrilerenProduceOrderInfoControl
			// 
			this.uxPrilerenProduceOrderInfoControl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			this.uxPrilerenProduceOrderInfoControl.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.uxPrilerenProduceOrderInfoControl, "uxPrilerenProduceOrderInfoControl");
			this.uxPrilerenProduceOrderInfoControl.Name = "uxPrilerenProduceOrderInfoControl";
			this.uxPrilerenProduceOrderInfoControl.OpenOrderText = "Open Order";
			this.uxPrilerenProduceOrderInfoControl.OrderComment = "";
			this.uxPrilerenProduceOrderInfoControl.OrderRef = "";
			this.uxPrilerenProduceOrderInfoControl.OrderTypeImage = null;
			this.uxPrilerenProduceOrderInfoControl.OrderTypeText = "Test...";
			// 
			// uxFileLocationLabel
			// 
			resources.ApplyResources(this.uxFileLocationLabel, "uxFileLocationLabel");
			this.uxFileLocationLabel.Name = "uxFileLocationLabel";
			// 
			// uxFileLocationButtonEdit
			// 
			resources.ApplyResources(this.uxFileLocationButtonEdit, "uxFileLocationButtonEdit");
			this.uxFileLocationButtonEdit.Name = "uxFileLocationButtonEdit";
			this.uxFileLocationButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.uxFileLocationButtonEdit.Properties.ReadOnly = true;
			this.uxFileLocationButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.uxFileLocationButtonEdit_ButtonClick);
			// 
			// uxFilenameLabel
			// 
			resources.ApplyResources(this.uxFilenameLabel, "uxFilenameLabel");
			this.uxFilenameLabel.Name = "uxFilenameLabel";
			// 
			// uxFilenameTextEdit
			// 
			resources.ApplyResources(this.uxFilenameTextEdit, "uxFilenameTextEdit");
			this.uxFilenameTextEdit.Name = "uxFilenameTextEdit";
			this.uxFilenameTextEdit.Properties.ReadOnly = true;
			this.uxFilenameTextEdit.TabStop = false;
			this.uxFilenameTextEdit.EditValueChanged += new System.EventHandler(this.uxFilenameTextEdit_EditValueChanged);
			// 
			// uxGenerateFileButton
			// 
			this.uxGenerateFileButton.Image = ((System.Drawing.Image)(resources.GetObject("uxGenerateFileButton.Image")));
			resources.ApplyResources(this.uxGenerateFileButton, "uxGenerateFileButton");
			this.uxGenerateFileButton.Name = "uxGenerateFileButton";
			this.uxGenerateFileButton.Click += new System.EventHandler(this.uxGenerateFileButton_Click);
			// 
			// uxTopPanel
			// 
			this.uxTopPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.uxTopPanel.Controls.Add(this.uxCloseButton);
			this.uxTopPanel.Controls.Add(this.uxFilenameLabel);
			this.uxTopPanel.Controls.Add(this.uxPrilerenHelpButton);
			this.uxTopPanel.Controls.Add(this.uxFileLocationLabel);
			this.uxTopPanel.Controls.Add(this.uxGenerateFileButton);
			this.uxTopPanel.Controls.Add(this.uxFileLocationButtonEdit);
			this.uxTopPanel.Controls.Add(this.uxFilenameTextEdit);
			this.uxTopPanel.Controls.Add(this.uxPrilerenProduceOrderInfoControl);
			resources.ApplyResources(this.uxTopPanel, "uxTopPanel");
			this.uxTopPanel.Name = "uxTopPanel";
			// 
			// uxCloseButton
			// 
			this.uxCloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.uxCloseButton.Image = ((System.Drawing.Image)(resources.GetObject("uxCloseButton.Image")));
			resources.ApplyResources(this.uxCloseButton, "uxCloseButton");
			this.uxCloseButton.Name = "uxCloseButton";
			// 
			// uxPrilerenHelpButton
			// 
			resources.ApplyResources(this.uxPrilerenHelpButton, "uxPrilerenHelpButton");
			this.uxPrilerenHelpButton.Name = "uxPrilerenHelpButton";
			this.uxPrilerenHelpButton.TopicID = Aladdin.HaspSrm.FactorySrm.Utilities.AksHelpTopicIDMapper.HelpTopicID.ProduceProductKeys;
			// 
			// PrilerenProduceProductKeysForm
			// 
			this.AcceptButton = this.uxGenerateFileButton;
			this.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.Appearance.BackColor2 = System.Drawing.Color.White;
			this.Appearance.BorderColor = System.Drawing.Color.Black;
			this.Appearance.ForeColor = System.Drawing.Color.Black;
			this.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseBorderColor = true;
			this.Appearance.Options.UseForeColor = true;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.uxCloseButton;
			this.Controls.Add(this.uxTopPanel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PrilerenProduceProductKeysForm";
			this.Load += new System.EventHandler(this.PrilerenProduceProductKeysFor_Load);
			((System.ComponentModel.ISupportInitialize)(this.uxFileLocationButtonEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxFilenameTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).EndInit();
			this.uxTopPanel.ResumeLayout(false);
			this.uxTopPanel.PerformLayout();
			this.ResumeLayout(false);

		}

		protected override void Dispose(bool disposing)
		{

			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion


		#region Event handler implementation

		public void EnableOpenOrderButton(bool inEnable)
		{
			uxPrilerenProduceOrderInfoControl.EnableOpenOrderButton(inEnable);
		}

		public void ShowOpenOrderButton(bool inEnable)
		{
			uxPrilerenProduceOrderInfoControl.ShowOpenOrderButton(inEnable);
		}

		/// <summary>
		/// Re-raised with this form as sender, so subscribers see the form rather than the inner
		/// control.
		/// </summary>
		private void uxPrilerenProduceOrderInfoControl_OpenOrderButtonClick(object sender, EventArgs e)
		{
			if (_openOrderButtonClickEvent != null)
			{
				_openOrderButtonClickEvent(this, e);
			}
		}

		/// <summary>
		/// The DevExpress ButtonPressedEventArgs is forwarded as plain EventArgs.
		/// </summary>
		private void uxFileLocationButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			if(_browseForDestClickEvent != null)
			{
				_browseForDestClickEvent(this, e);
			}
		}

		/// <summary>
		/// An empty name leaves Generate disabled, and any non-empty text enables it.
		/// </summary>
		private void uxFilenameTextEdit_EditValueChanged(object sender, EventArgs e)
		{
			uxGenerateFileButton.Enabled = uxFilenameTextEdit.Text != string.Empty;
		}

		/// <summary>
		/// With no subscriber, the click does nothing and the form stays open.
		/// </summary>
		private void uxGenerateFileButton_Click(object sender, EventArgs e)
		{
			if(_generateOrderButtonClickEvent != null)
			{
				CancelEventArgs argReturn = new CancelEventArgs();
				_generateOrderButtonClickEvent(this, argReturn);

				// If a subscriber set Cancel to true, the dialog stays open. Otherwise, setting
				// DialogResult to OK closes a modal form.
				if(!argReturn.Cancel)
				{
					DialogResult = DialogResult.OK;
				}
			}
		}

		private void PrilerenProduceProductKeysFor_Load(object sender, EventArgs e)
		{
			// The file name edit cannot take focus, so focus starts on the location picker.
			uxFileLocationButtonEdit.Select();
		}

		#endregion
	}
}
