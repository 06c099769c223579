/*
 * Shows a borderless splash form with a localized message, a marquee progress bar and a splash
 * image drawn on a white background. The form derives from AksAsyncForm and overrides its
 * TickClosing hook, which stops the marquee and then closes the form.
 */
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Aladdin.VendorCenter.FactoryDB;
using Aladdin.HaspSrm.Resources.ZenneLor;

namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
	#region AksSplashScreen.

	public class AksSplashScreen : AksAsyncForm
	{
		private readonly IContainer components;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private DevExpress.XtraEditors.MarqueeProgressBarControl progressBar1;
		private DevExpress.XtraEditors.PanelControl uxMainPanel;

		public AksSplashScreen()
		{
			InitializeComponent();
			label1.Text = AksToolbox.GetString(HaspSrmStringID.SPLASH_Msg);
			Image splashImage = PrepareSplashCanvasImage();
			// When the image lookup yields null, the picture box keeps whatever image it already
			// has.
			if (splashImage != null)
				pictureBox1.Image = splashImage;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		static private Image PrepareSplashCanvasImage()
		{
			Image outImg = null;
			Image srcImage = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenMiscIcons.BusinessStudioSplash);
			if (srcImage != null)
			{
				Graphics g = System.Drawing.Graphics.FromImage(srcImage);
				// This Bitmap constructor takes its resolution from the Graphics object, so the
				// copy matches the source image's resolution as well as its size.
				outImg = new Bitmap(srcImage.Width, srcImage.Height, g);
				g.Dispose();

				Graphics drawingSurface = Graphics.FromImage(outImg);
				// Clearing to white before drawing makes any transparent areas of the source
				// appear white on the splash.
				drawingSurface.Clear(Color.White);

				drawingSurface.DrawImage(srcImage, 0, 0);

				drawingSurface.Dispose();
			}
			return outImg;
		}

		protected override void TickClosing()
		{
				    // The marquee animation is stopped before the form closes.
				    progressBar1.Properties.Stopped = true;
				    base.Close();
		}

		#region Component Designer generated code.
		/// <summary>
		/// Required method for Designer support - do not modify the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksSplashScreen));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.progressBar1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
			this.uxMainPanel = new DevExpress.XtraEditors.PanelControl();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.progressBar1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxMainPanel)).BeginInit();
			this.uxMainPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.BackColor = System.Drawing.Color.White;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(103)))), ((int)(((byte)(136)))));
			this.label1.Name = "label1";
			// 
			// progressBar1
			// 
			resources.ApplyResources(this.progressBar1, "progressBar1");
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Properties.AllowFocused = false;
			this.progressBar1.Properties.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			// 
			// progressBar1.Properties
			// 
			this.progressBar1.Properties.MarqueeAnimationSpeed = 40;
			this.progressBar1.UseWaitCursor = true;
			// 
			// uxMainPanel
			// 
			this.uxMainPanel.Controls.Add(this.pictureBox1);
			this.uxMainPanel.Controls.Add(this.label1);
			this.uxMainPanel.Controls.Add(this.progressBar1);
			resources.ApplyResources(this.uxMainPanel, "uxMainPanel");
			this.uxMainPanel.LookAndFeel.SkinName = "Money Twins";
			this.uxMainPanel.Name = "uxMainPanel";
			// 
			// $this
			// 
			this.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.Appearance.BackColor2 = System.Drawing.Color.White;
			this.Appearance.BorderColor = System.Drawing.Color.Black;
			this.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Appearance.ForeColor = System.Drawing.Color.Black;
			this.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseBorderColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			resources.ApplyResources(this, "$this");
			this.ControlBox = false;
			this.Controls.Add(this.uxMainPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.LookAndFeel.SkinName = "Money Twins";
			this.LookAndFeel.UseDefaultLookAndFeel = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AksSplashScreen";
			this.ShowInTaskbar = true;
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.progressBar1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxMainPanel)).EndInit(); 
			this.uxMainPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}

	#endregion // AksSplashScreen.
}
