/*
 * Shows a borderless about box whose text labels are filled by the caller through write-only
 * properties, with a picture loaded in the constructor. A mouse press on the picture, any label or
 * the info panel hides and closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using Aladdin.HaspSrm.Resources.ZenneLor;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
	public class AksAboutForm : AksForm
	{
		private PictureEdit uxPicture;
		private Label uxLabelLeagal;
		private LabelControl uxVersionLabel;
		private LabelControl uxServerLable;
		private LabelControl uxUserLable;
		private LabelControl uxServerVersionLable;
		private PanelControl uxInfoPanel;
		private PanelControl uxPicturePanel;
		private Container components = null;

		#region MyCode
		/// <summary>
		/// Write-only setters: each copies the value straight into its label's Text, so they work
		/// only once the constructor has created the controls.
		/// </summary>
		public string Leagal { set { uxLabelLeagal.Text = value; } }
		public string Server { set { uxServerLable.Text = value; } }
		public string ServerVersion { set { uxServerVersionLable.Text = value; } }
		public string Version { set { uxVersionLabel.Text = value; } }
		public string User { set { uxUserLable.Text = value; } }
		#endregion MyCode

		#region Constructor
		public AksAboutForm()
		{
			InitializeComponent();
			// Must follow InitializeComponent, which is where uxPicture is created.
			this.uxPicture.Image = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenMiscIcons.BusinessStudioAbout);
		}
		#endregion Constructor

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion Dispose

		#region InitializeComponent
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksAboutForm));
			this.uxPicture = new DevExpress.XtraEditors.PictureEdit();
			this.uxLabelLeagal = new System.Windows.Forms.Label();
			this.uxVersionLabel = new DevExpress.XtraEditors.LabelControl();
			this.uxServerLable = new DevExpress.XtraEditors.LabelControl();
			this.uxUserLable = new DevExpress.XtraEditors.LabelControl();
			this.uxServerVersionLable = new DevExpress.XtraEditors.LabelControl();
			this.uxInfoPanel = new DevExpress.XtraEditors.PanelControl();
			this.uxPicturePanel = new DevExpress.XtraEditors.PanelControl();
			((System.ComponentModel.ISupportInitialize)(this.uxPicture.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxInfoPanel)).BeginInit();
			this.uxInfoPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxPicturePanel)).BeginInit();
			this.uxPicturePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// uxPicture
			// 
			resources.ApplyResources(this.uxPicture, "uxPicture");
			this.uxPicture.Name = "uxPicture";
			this.uxPicture.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
			this.uxPicture.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uxPicture_MouseDown);
			// 
			// uxLabelLeagal
			// 
			resources.ApplyResources(this.uxLabelLeagal, "uxLabelLeagal");
			this.uxLabelLeagal.BackColor = System.Drawing.Color.Transparent;
			this.uxLabelLeagal.ForeColor = System.Drawing.Color.DarkGray;
			this.uxLabelLeagal.Name = "uxLabelLeagal";
			this.uxLabelLeagal.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uxVersionLabel_MouseDown);
			// 
			// uxVersionLabel
			// 
			resources.ApplyResources(this.uxVersionLabel, "uxVersionLabel");
			this.uxVersionLabel.Appearance.ForeColor = System.Drawing.Color.DimGray;
			this.uxVersionLabel.Appearance.Options.UseForeColor = true;
			this.uxVersionLabel.Appearance.Options.UseTextOptions = true;
			this.uxVersionLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.uxVersionLabel.Name = "uxVersionLabel";
			this.uxVersionLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uxVersionLabel_MouseDown);
			// 
			// uxServerLable
			// 
			resources.ApplyResources(this.uxServerLable, "uxServerLable");
			this.uxServerLable.Appearance.ForeColor = System.Drawing.Color.DimGray;
			this.uxServerLable.Appearance.Options.UseForeColor = true;
			this.uxServerLable.Appearance.Options.UseTextOptions = true;
			this.uxServerLable.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.uxServerLable.Name = "uxServerLable";
			this.uxServerLable.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uxVersionLabel_MouseDown);
			// 
			// uxUserLable
			// 
			resources.ApplyResources(this.uxUserLable, "uxUserLable");
			this.uxUserLable.Appearance.ForeColor = System.Drawing.Color.DimGray;
			this.uxUserLable.Appearance.Options.UseForeColor = true;
			this.uxUserLable.Appearance.Options.UseTextOptions = true;
			this.uxUserLable.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.uxUserLable.Name = "uxUserLable";
			this.uxUserLable.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uxVersionLabel_MouseDown);
			// 
			// uxServerVersionLable
			// 
			resources.ApplyResources(this.uxServerVersionLable, "uxServerVersionLable");
			this.uxServerVersionLable.Appearance.ForeColor = System.Drawing.Color.DimGray;
			this.uxServerVersionLable.Appearance.Options.UseForeColor = true;
			this.uxServerVersionLable.Appearance.Options.UseTextOptions = true;
			this.uxServerVersionLable.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.uxServerVersionLable.Name = "uxServerVersionLable";
			this.uxServerVersionLable.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uxVersionLabel_MouseDown);
			// 
			// uxInfoPanel
			// 
			this.uxInfoPanel.Appearance.BorderColor = System.Drawing.Color.Black;
			this.uxInfoPanel.Appearance.ForeColor = System.Drawing.Color.Silver;
			this.uxInfoPanel.Appearance.Options.UseBorderColor = true;
			this.uxInfoPanel.Appearance.Options.UseForeColor = true;
			this.uxInfoPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
			this.uxInfoPanel.Controls.Add(this.uxPicturePanel);
			this.uxInfoPanel.Controls.Add(this.uxUserLable);
			this.uxInfoPanel.Controls.Add(this.uxServerVersionLable);
			this.uxInfoPanel.Controls.Add(this.uxVersionLabel);
			this.uxInfoPanel.Controls.Add(this.uxServerLable);
			resources.ApplyResources(this.uxInfoPanel, "uxInfoPanel");
			this.uxInfoPanel.Name = "uxInfoPanel";
			this.uxInfoPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uxVersionLabel_MouseDown);
			// 
			// uxPicturePanel
			// 
			this.uxPicturePanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.uxPicturePanel.Controls.Add(this.uxLabelLeagal);
			this.uxPicturePanel.Controls.Add(this.uxPicture);
			resources.ApplyResources(this.uxPicturePanel, "uxPicturePanel");
			this.uxPicturePanel.Name = "uxPicturePanel";
			// 
			// AksAboutForm
			// 
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(241)))), ((int)(((byte)(254)))));
			this.Appearance.BackColor2 = System.Drawing.Color.White;
			this.Appearance.BorderColor = System.Drawing.Color.Black;
			this.Appearance.ForeColor = System.Drawing.Color.Black;
			this.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseBorderColor = true;
			this.Appearance.Options.UseForeColor = true;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.uxInfoPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AksAboutForm";
			((System.ComponentModel.ISupportInitialize)(this.uxPicture.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxInfoPanel)).EndInit();
			this.uxInfoPanel.ResumeLayout(false);
			this.uxInfoPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxPicturePanel)).EndInit();
			this.uxPicturePanel.ResumeLayout(false);
			this.uxPicturePanel.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion InitializeComponent

		#region Events Handlers
		private void uxPicture_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			CloseAboutForm();
		}

		private void uxInfoPanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			CloseAboutForm();
		}

		/// <summary>
		/// Shared by the legal, version, server, user and server-version labels and the info panel,
		/// so a press on any of them closes the form.
		/// </summary>
		private void uxVersionLabel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			CloseAboutForm();
		}
		#endregion Events Handlers

		#region MyCode
		private void CloseAboutForm()
		{
			Hide();
			Close();
		}

		#endregion MyCode
	}
}
