using System.Windows.Forms;
using Aladdin.HaspSrm.ZenneLor.Hardware.Model;
using Aks.Haspsrm.Wsapi;
using Aladdin.HaspSrm.FactorySrm.Controls;
using Aladdin.HaspSrm.FactorySrm.Views;
using Aladdin.Hasp;
using DevExpress.XtraPrinting;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.HaspSrm.Utilities.Validation;
using Aladdin.HaspSrm.FactorySrm.Controls.Biometry;
using Aks.Common;
using Aladdin.HaspSrm.FactorySrm.Controls.Reports;
using Aladdin.HaspSrm.FactorySrm.Services;
using System.Xml.Serialization;
using Aladdin.HaspSrm.FactorySrm.Controls.Results;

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
