/*
 * Declares the open-order click handler signature, taking a sender and
 * AksOpenOrderButtonClickEventArgs.
 */
namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
    public delegate void AksOpenOrderButtonClickDelegate(object sender, AksOpenOrderButtonClickEventArgs e);
}
