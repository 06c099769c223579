/*
 * Lists page sizes whose underlying values are the same numbers they name, 20 to 500.
 */
using System;

namespace Aladdin.HaspSrm.FactorySrm.Controls
{
    [Flags]
    public enum PageSizes
    {
        Twenty = 20,
        Fifty = 50,
        Hundred = 100,
        TwoHundredFifty = 250,
        FiveHundred = 500,
    }
}
