using System.Windows.Forms;
using DevExpress.LookAndFeel;
using Aks.Haspsrm.Wsapi;
using Aladdin.HaspSrm.FactorySrm.Utilities;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    public delegate void CustomerEventHandler(object sender, CustomerEventArgs e);
}
