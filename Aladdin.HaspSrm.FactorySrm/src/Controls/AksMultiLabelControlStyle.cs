/*
 * Lists four label-emphasis styles, numbered explicitly 0 to 3, for a multi-label control.
 */
namespace Aladdin.HaspSrm.FactorySrm.Controls
{
    public enum AksMultiLabelControlStyle
    {
        NONE = 0,
        SECOND_LABEL_BOLD = 1,
        SECOND_AND_FIFTH_BOLD = 2,
        FIRST_THIRD_AND_FIFTH_STEELBLUE_AND_BOLD = 3,
    }
}
