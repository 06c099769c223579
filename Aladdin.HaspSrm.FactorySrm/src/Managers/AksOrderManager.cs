/*
 * Declares the add-product-to-order handler signature, taking a sender and
 * AddProductToOrderEventArgs.
 */
using System.Windows.Forms;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    public delegate void AddProductToOrderEventHandler(object sender, AddProductToOrderEventArgs e);
}
