/*
 * Identifies which window supplies report inputs, with None as the implicit zero default.
 */
namespace Aladdin.HaspSrm.FactorySrm.Controls.Reports
{
    public enum InputsEnvironment
    {
        None,
        ReportWindow,
        ScheduleWindow
    }
}
