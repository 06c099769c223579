
/*
 * Declares two parameterless void delegates, ValidationUpdatedDelegate and HLKeysDelegate.
 */
namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
    public delegate void ValidationUpdatedDelegate();
    public delegate void HLKeysDelegate();
}
