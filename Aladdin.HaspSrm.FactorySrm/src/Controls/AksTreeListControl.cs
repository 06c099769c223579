/*
 * Declares the sort-request handler signature, taking a sender and
 * AksTreeListSortRequestEventArgs.
 */
namespace Aladdin.HaspSrm.FactorySrm.Controls
{
    public delegate void AksTreeListSortRequestEventHandler(object sender, AksTreeListSortRequestEventArgs e);
}
