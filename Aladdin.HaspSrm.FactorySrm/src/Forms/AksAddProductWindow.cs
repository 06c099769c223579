/*
 * Declares two event handler signatures, both taking the sender first, one with
 * AddProductProductionOrderEventArgs and one with AddProductSelectProductEventArgs.
 */
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using Aladdin.HaspSrm.FactorySrm.Managers;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    public delegate void AddProductProductionOrderEventHandler(
        object sender, AddProductProductionOrderEventArgs e);
    public delegate void AddProductSelectProductEventHandler(
        object sender, AddProductSelectProductEventArgs e);
}
