/*
 * Selects whether data, a chart, or both are shown, with None explicitly zero and so the default
 * value.
 */
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using Aladdin.HaspSrm.FactorySrm.Utilities;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    public enum DisplayMode
    {
        None = 0,
        DataAndChart = 1,
        DataOnly = 2,
        ChartOnly = 3
    }
}
