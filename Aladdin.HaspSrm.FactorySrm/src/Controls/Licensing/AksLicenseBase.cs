using System.Windows.Forms;

namespace Aladdin.HaspSrm.FactorySrm.Controls.Licensing
{
    /// <summary>
    /// Base control class for license settings. It can serve as base calss for any other specialized license settings controls.
    /// </summary>
    public class AksLicenseBase : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// saved value of ViewOnly mode, we need this if the mode is changed, it has to force repaint
        /// </summary>
        protected bool _viewOnlyMode;

        /// <summary>
        /// Setting, if control should work in Order mode.
        /// </summary>
        protected bool _orderMode;

        /// <summary>
        /// We need this when we order full amount of already owned licenses. 
        /// We need to hide controls, and show them back in other modes
        /// </summary>
        protected bool _isOrderFullFreeMode; 

        /// <summary>
        /// We need this when we decorate SpinEdit with fact, if it is User defined License Manager or not.
        /// </summary>
        protected bool _isProvisional;

        /// <summary>
        /// Flag indicating that the user is in set or delete mode
        /// </summary>
        protected bool _setMode = true; 

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Constructor for AksLicenseBase
        /// </summary>
        public AksLicenseBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the new mode for AksLicenseBase control.
        /// </summary>
        /// <param name="inViewOnlyMode">Determines if the control is in view only (true) or in edit mode (false)</param>
        public virtual void SetViewOnlyMode(bool inViewOnlyMode)
        {
            _viewOnlyMode = inViewOnlyMode;
            return;
        }

        /// <summary>
        /// Sets the new mode for AksLicenseBase control.
        /// </summary>
        /// <param name="inOrderMode">Determines if the control is in order mode (true) or normal mode (false)</param>
        public virtual void SetOrderMode(bool inOrderMode)
        {
            _orderMode = inOrderMode;
            return;
        }

        /// <summary>
        /// Sets the new mode for AksLicenseBase control.
        /// </summary>
        /// <param name="inSetMode">Determines if the control is in set license mode (true) or in update license mode (false)</param>
        public virtual void LicenseSetMode(bool inSetMode)
        {
            _setMode = inSetMode;
            return;
        }

        /// <summary>
        /// Sets the new mode for AksLicenseBase control.
        /// </summary>
        /// <param name="inOrderFullFreeMode">Determines if the full amount of already owned licenses is ordered.</param>
        public virtual void SetOrderFullFreeMode(bool inOrderFullFreeMode)
        {
            _isOrderFullFreeMode = inOrderFullFreeMode;
            return;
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksLicenseBase));
            this.uxMainPanel = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.uxMainPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // uxMainPanel
            // 
            this.uxMainPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.uxMainPanel, "uxMainPanel");
            this.uxMainPanel.Name = "uxMainPanel";
            // 
            // AksLicenseBase
            // 
            this.Controls.Add(this.uxMainPanel);
            this.Name = "AksLicenseBase";
            ((System.ComponentModel.ISupportInitialize)(this.uxMainPanel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


        /// <summary>
        /// Main panel to hold all other elements in the control
        /// </summary>
        protected DevExpress.XtraEditors.PanelControl uxMainPanel;
    }

}
