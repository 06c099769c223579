using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
    /// <summary>
    /// A form that runs on its own thread (AksSplashScreenManager shows it modally there). Other threads
    /// close it through RequestCloseUponProgressBarMaxValue, invoked on the form's thread; the form then
    /// closes in TickClosing, which a subclass overrides to finish its progress display first.
    /// </summary>
    public class AksAsyncForm : XtraForm
    {
        public delegate void CloseFormDelegate();

        public AksAsyncForm()
        {
            InitializeComponent();
        }

        public void RequestCloseUponProgressBarMaxValue()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new CloseFormDelegate(RequestCloseUponProgressBarMaxValue));
                return;
            }
            TickClosing();
        }

        protected virtual void TickClosing()
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AksAsyncForm
            // 
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AksAsyncForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
