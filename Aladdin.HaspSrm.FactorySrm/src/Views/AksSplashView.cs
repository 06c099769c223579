/*
 * Shows a splash view: a fixed splash image in a borderless panel, with a legal notice under it
 * built from a localized format string and a localized year.
 */
using System;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using Aladdin.HaspSrm;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.HaspSrm.Resources.ZenneLor;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Aladdin.HaspSrm.FactorySrm.Views
{
    #region class - AksSplashView
    public sealed class AksSplashView : PrilerenViewBase
    {
        #region constructor
        public AksSplashView()
        {
            // This must run before the next lines, since the picture box and label stay null until
            // it creates them.
            InitializeComponent();
            pictureBox1.Image = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenMiscIcons.BusinessStudioSplash);

            // read legal note from the resources
            string sLeagalNote = AksToolbox.GetString(HaspSrmStringID.STGF_LeagalNote);

            // translate resources
            uxLabelLeagal.Text = String.Format(sLeagalNote, AksToolbox.GetString(HaspSrmStringID.CURRENT_YEAR));
        }
        #endregion
        #region InitializeComponent
        /// <summary>
        /// Creates the panel, label and picture box, then applies sizes and texts from the view's
        /// resources, with layout suspended until everything is added.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksSplashView));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.uxLabelLeagal = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.uxLabelLeagal);
            this.panelControl1.Controls.Add(this.pictureBox1);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // uxLabelLeagal
            // 
            resources.ApplyResources(this.uxLabelLeagal, "uxLabelLeagal");
            this.uxLabelLeagal.BackColor = System.Drawing.Color.Transparent;
            this.uxLabelLeagal.ForeColor = System.Drawing.Color.DarkGray;
            this.uxLabelLeagal.Name = "uxLabelLeagal";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // AksSplashView
            // 
            this.Controls.Add(this.panelControl1);
            this.Name = "AksSplashView";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private PanelControl panelControl1;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// The constructor sets its text, not the designer resources, by filling the legal-note
        /// format string with the year string.
        /// </summary>
        private System.Windows.Forms.Label uxLabelLeagal;
    }
    #endregion
}
