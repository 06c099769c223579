/*
 * Declares two delegates: a resize handler with the standard sender and EventArgs pair, and a
 * parameterless void size-setting callback.
 */
using System;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using Aladdin.HaspSrm.FactorySrm.Managers;
using DevExpress.XtraEditors.Controls;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    public delegate void ResizeFormEventHandler(object sender, EventArgs e);
    public delegate void SetFormSizeHandler();
}
