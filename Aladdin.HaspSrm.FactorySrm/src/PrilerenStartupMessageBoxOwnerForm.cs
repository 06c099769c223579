using System.Drawing;
using System.Windows.Forms;

namespace Aladdin.HaspSrm.FactorySrm
{
    /// <summary>
    /// The owner of a message box shown at start, before the main window exists: an invisible topmost
    /// window, so that the message comes up in front of the other windows.
    /// </summary>
    internal class PrilerenStartupMessageBoxOwnerForm : Form
    {
        public PrilerenStartupMessageBoxOwnerForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PrilerenStartupMessageBoxOwnerForm
            // 
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PrilerenStartupMessageBoxOwnerForm";
            this.ShowInTaskbar = false;
            this.Size = new System.Drawing.Size(1, 1);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
