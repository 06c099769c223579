/*
 * Names four customer detail fields: reference, address, zip code and contact person. Their values
 * are implicit, 0 to 3 in declaration order, so reordering the members changes them.
 */
using System.Windows.Forms;
using Aladdin.HaspSrm.FactorySrm.Controls;
using Aladdin.HaspSrm.FactorySrm.Views;
using DevExpress.XtraPrinting;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.HaspSrm.FactorySrm.Controls.Reports;
using System.Xml.Serialization;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    public enum CustomerItemDetailName
    {
        CustomerRef,
        Address,
        ZipCode,
        ContactPersonName
    }
}
