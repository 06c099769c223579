/*
 * Displays a license type in a labelled panel, where setting Text fills the inner type label.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Aladdin.HaspSrm.FactorySrm;
using DevExpress.Utils;

namespace Aladdin.HaspSrm.FactorySrm.Controls.Licensing
{
    public partial class AksLicenseTypeText : AksLicenseBase
    {

        public AksLicenseTypeText()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Only the setter is overridden, so reading Text returns the base control's value, not the
        /// label's.
        /// </summary>
        public override string Text
        {
            set
            {
                this.uxTypeLabel.Text = value;
            }
        }
    }
}
