using System.Windows.Forms;
using Aks.Common;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    public delegate void AddProductToOrderEventHandler(object sender, AddProductToOrderEventArgs e);
}
