using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
    /// <summary>
    /// An AksXtraTextEditValidator for free text such as passwords, paths and keys, where every
    /// character counts: a required box is filled by any text, blanks included.
    /// </summary>
    public class AksXtraTextEditCustomValidator : AksXtraTextEditValidator
    {
        public AksXtraTextEditCustomValidator(Control inOwner, TextEdit inTextEdit, ValidationUpdatedDelegate inValidationUpdated)
            : base(inOwner, inTextEdit, inValidationUpdated)
        {
        }

        protected override bool IsFilled(string inText)
        {
            return inText.Length > 0;
        }
    }
}
