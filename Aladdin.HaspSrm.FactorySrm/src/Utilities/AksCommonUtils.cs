/*
 * Declares the PrilerenKeyHandler event signature, a sender plus a PrilerenKeyHandlerEventArgs.
 * Any method with that parameter pair and a void return can subscribe to events of this type.
 */
using DevExpress.XtraEditors;
using System.Net;
using System.Net.NetworkInformation;
using static System.Net.WebRequestMethods;
using Microsoft.VisualBasic;
using System.Security.Cryptography;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using System.Windows.Forms;
using static System.Windows.Forms.DataFormats;
using System.Security;
using DevExpress.XtraBars;
using System.Security.Principal;

namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
    public delegate void PrilerenKeyHandlerEventHandler(object sender, PrilerenKeyHandlerEventArgs e);
}
