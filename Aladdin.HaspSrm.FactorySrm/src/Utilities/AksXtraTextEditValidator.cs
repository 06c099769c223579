using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
    /// <summary>
    /// Watches the text of one edit box of a form: when Required, the box is valid only while it holds
    /// more than blanks. Each change of the text calls the form's update delegate, which reads Valid
    /// (setting Required does not: the form reads Valid itself then).
    /// </summary>
    public class AksXtraTextEditValidator
    {
        private readonly Control _owner;
        private readonly TextEdit _textEdit;
        private readonly ValidationUpdatedDelegate _validationUpdated;
        private bool _required;

        public AksXtraTextEditValidator(Control inOwner, TextEdit inTextEdit, ValidationUpdatedDelegate inValidationUpdated)
        {
            _owner = inOwner;
            _textEdit = inTextEdit;
            _validationUpdated = inValidationUpdated;
            _textEdit.TextChanged += TextEditTextChanged;
            if (_owner != null)
            {
                _owner.Disposed += OwnerDisposed;
            }
        }

        public bool Required
        {
            get { return _required; }
            set { _required = value; }
        }

        public bool Valid
        {
            get { return !_required || IsFilled(_textEdit.Text ?? string.Empty); }
        }

        /// <summary>Whether a required box counts as filled.</summary>
        protected virtual bool IsFilled(string inText)
        {
            return inText.Trim().Length > 0;
        }

        private void TextEditTextChanged(object sender, EventArgs e)
        {
            if (_validationUpdated != null)
            {
                _validationUpdated();
            }
        }

        private void OwnerDisposed(object sender, EventArgs e)
        {
            _textEdit.TextChanged -= TextEditTextChanged;
            _owner.Disposed -= OwnerDisposed;
        }
    }
}
