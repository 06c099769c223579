/*
 * User control with two whole-number spin editors, one for how many product keys to issue and one
 * for how many activations each key allows. Both values are exposed as text, so callers parse and
 * format them themselves. The designer limits each editor to values from 1 to 10000.
 */
using System;
using System.Windows.Forms;
using Aladdin.HaspSrm.FactorySrm.Controls;
using Aladdin.HaspSrm.FactorySrm.Forms;

using Aladdin.HaspSrm.FactorySrm.Utilities;

using DevExpress.XtraEditors; 
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList; 
using DevExpress.XtraTreeList.Columns; 
using DevExpress.XtraTreeList.Nodes; 
using DevExpress.XtraPrinting;

namespace Aladdin.HaspSrm.FactorySrm.Controls
{
    public partial class AksOrderDetailsProductKeysControl : DevExpress.XtraEditors.XtraUserControl
    {
        public string NumberOfProductKeys {
            get { return uxNumberOfProductKeysSpinEdit.Text; }
            set { uxNumberOfProductKeysSpinEdit.Text = value; }
        }

        public string ProductKeyAllowedActivations {
            get { return uxProductKeyAllowedSpinEdit.Text; }
            set { uxProductKeyAllowedSpinEdit.Text = value; }
        }

        public AksOrderDetailsProductKeysControl() {
            InitializeComponent();
        }

        private void label2_Click(object sender, EventArgs e) {

        }

        private void AksOrderDetailsProductKeysControl_Load(object sender, EventArgs e) {

        }
    }
}
