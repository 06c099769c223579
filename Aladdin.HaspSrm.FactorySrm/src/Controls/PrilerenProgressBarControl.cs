/*
 * Wraps the DevExpress marquee progress bar so that one flag can switch off the start and stop
 * calls. The constructor sets the animation speed and the wait cursor. StartProgressBar and
 * StopProgressBar change Properties.Stopped only while AutomaticProgress is true.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Aladdin.HaspSrm.FactorySrm.Controls
{
    public class PrilerenProgressBarControl : DevExpress.XtraEditors.MarqueeProgressBarControl
    {

        private System.ComponentModel.IContainer components;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
        #endregion


        /// <summary>
        /// Starts as true, matching the DefaultValue attribute on AutomaticProgress, so a new bar
        /// obeys StartProgressBar and StopProgressBar.
        /// </summary>
        private bool _autoProgress = true;

        #region Constructors:

        public PrilerenProgressBarControl()
        {
            this.InitializeComponent();
            this.Properties.MarqueeAnimationSpeed = 50;
            // Set once and never cleared here, so the wait cursor shows over the bar whether or
            // not the marquee is running.
            this.UseWaitCursor = true; 
        }
        #endregion Constructors

        #region Public properties:

        [DefaultValue(true)]
        [Description("Enables/Disables the Process bar automatic progress.")]
        [Category("Automtic Progress")]
        public bool AutomaticProgress
        {
            get { return _autoProgress; }
            set { _autoProgress = value; }
        }
        #endregion Public properties

        #region Public Methods:

        /// <summary>
        /// When AutomaticProgress is false this and StopProgressBar do nothing, and the marquee
        /// keeps the running state it had before.
        /// </summary>
        public void StartProgressBar()
        {
            if (_autoProgress)
            {
                this.Properties.Stopped = false;
            }
        }

        public void StopProgressBar()
        {
            if (this._autoProgress)
            {
                this.Properties.Stopped = true;
            }
        }

        #endregion Public Methods
    }
}
