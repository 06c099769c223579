/*
 * Declares the customer event handler signature, passing the sender and a CustomerEventArgs
 * instance.
 */
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using Aladdin.HaspSrm.FactorySrm.Utilities;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    public delegate void CustomerEventHandler(object sender, CustomerEventArgs e);
}
