/*
 * The number box of InsertOrderForm and LicensePropertiesForm. Mono's NumericUpDown leaves its
 * ChangingText flag set when it rewrites its text to the same number, so the next typed character is
 * not counted as an edit and Value keeps the old number; this box clears the flag after each rewrite,
 * so Value is the number the box shows.
 */
using System.Windows.Forms;

namespace HaspBssSample
{
    public class TypedNumericUpDown : NumericUpDown
    {
        protected override void UpdateEditText()
        {
            base.UpdateEditText();
            ChangingText = false;
        }
    }
}
