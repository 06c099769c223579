namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    /// <summary>
    /// The actions of the reports view's action bar (the param of each ActionBarItem).
    /// </summary>
    public enum AksReportsActionBarItemType
    {
        ReportRun,
        ReportSchedule
    }
}
