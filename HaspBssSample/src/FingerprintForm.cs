/*
 * Shows a read-only grid with one row per fingerprint device given to the constructor, filled once
 * when the form is built.
 */
namespace HaspBssSample
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using www.aladdin.com;

    /// <summary>Fingerprint Form.</summary>
    public partial class FingerprintForm : Form
    {
        public FingerprintForm(IEnumerable<FingerprintDevice> fingerprint)
        {
            this.InitializeComponent();
            string[] row;
            foreach (FingerprintDevice device in fingerprint)
            {
                // Value is written as uppercase hex without leading zeros, so 255 shows as FF.
                row = new string[] { device.Name, device.Value.ToString("X") };
                this.gridViewFingerprint.Rows.Add(row);
            }
        }
    }
}
