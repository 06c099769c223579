/*
 * Declares the status-log token mouse handler signature, taking a sender and
 * AksC2VStatusLogTokenMouseEventArgs.
 */
namespace Aladdin.HaspSrm.FactorySrm.CustomControls
{
    public delegate void AksC2VStatusLogTokenEventHandler(object sender, AksC2VStatusLogTokenMouseEventArgs e);
}
