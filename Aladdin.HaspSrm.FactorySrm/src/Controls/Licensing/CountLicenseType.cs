/*
 * Distinguishes counted licenses by executions or by days; EXECUTIONS is implicitly 0 and DAYS 1.
 */
namespace Aladdin.HaspSrm.FactorySrm.Controls.Licensing
{
    public enum CountLicenseType
    {
        EXECUTIONS,
        DAYS,
    }
}
