/*
 * A DevExpress text editor that accepts only non-negative whole numbers. Key presses are filtered
 * first. Every proposed edit value, typed or pasted, is then checked again with UInt64.TryParse,
 * and a change that fails the check is cancelled.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using Aladdin.HaspSrm.FactorySrm.Controls;

namespace Aladdin.HaspSrm.FactorySrm.Controls
{
    internal class AksNumericTextBox : DevExpress.XtraEditors.TextEdit
    {
        private const int CTRL_C = 3;
        private const int BACKSPACE = 8;
        private const int CTRL_V = 22;

        #region Constructor

        public AksNumericTextBox()
        {
        }

        #endregion

        #region Control Event Handlers

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            int inChar = e.KeyChar;
            // Any character that char.IsNumber rejects is marked handled, which suppresses it,
            // unless the switch below lets it through again.
            e.Handled = !char.IsNumber(e.KeyChar);

            if (e.Handled)
            {
                switch (inChar)
                {
                    case CTRL_C:
                    case BACKSPACE:
                        e.Handled = false;
                        break;

                    // Ctrl+V goes through only when the whole trimmed clipboard text parses as
                    // UInt64. For example, "  123 " passes, while "12a" or "-5" is swallowed.
                    case CTRL_V:
                        ulong pasted = 0;
                        if (UInt64.TryParse(Clipboard.GetText().Trim(), out pasted))
                        {
                            e.Handled = false;
                        }
                        break;
                }
            }

            base.OnKeyPress(e);
        }

        protected override void OnEditValueChanging(DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            string newcontent = e.NewValue as string;

            if (newcontent != null && newcontent != string.Empty)
            {
                ulong number = 0;

                // A value above UInt64.MaxValue fails this parse too, so it is rejected.
                if (UInt64.TryParse(newcontent.Trim(), out number))
                {
                    base.OnEditValueChanging(e);
                }
                else
                {
                    // Cancelling keeps the previous value, and the control is then redrawn.
                    e.Cancel = true;
                    this.Refresh();
                }
            }
            else
            {
                // A null or empty value is accepted, so the field can be cleared.
                base.OnEditValueChanging(e);
            }
        }

        #endregion

        #region Support

        private void InitializeComponent()
        {
        }

        #endregion
    }
}
