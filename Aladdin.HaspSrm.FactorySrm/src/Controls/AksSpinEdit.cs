/*
 * Provides a spin editor that cancels a typed value outside Properties.MinValue to MaxValue, which
 * keeps the previous value.
 */
namespace Aladdin.HaspSrm.FactorySrm.Controls
{
    using Aladdin.Utilities.AksUtils;
    using DevExpress.XtraEditors;

    internal class AksSpinEdit : SpinEdit
    {
        public AksSpinEdit()
        {
            base.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.this_EditValueChanging);
        }

        private void InitializeComponent()
        {
        }

        private void this_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Only string values are range-checked here; any other type passes through unchecked.
            string newValue = e.NewValue as string;
            if (newValue != null)
            {
                decimal to = AksConvert.ToDecimal(newValue, 1.0M);
                // Example: with a range of 1 to 100, typing "150" converts to 150, which is above
                // MaxValue, so the change is cancelled.
                if ((to > base.Properties.MaxValue) || (to < base.Properties.MinValue))
                {
                    e.Cancel = true;
                }
            }
        }
    }
}
