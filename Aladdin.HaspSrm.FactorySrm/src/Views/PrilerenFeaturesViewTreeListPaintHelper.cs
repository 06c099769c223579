/*
 * Declares a tree list paint helper that adds no members to TreeListPaintHelper, so nodes it
 * paints are drawn entirely by the inherited base class behaviour.
 */
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Painter;
using DevExpress.XtraTreeList.Nodes;
using Aladdin.CustomControls;
using Aladdin.HaspSrm.FactorySrm.Controls;
using Aladdin.HaspSrm.Resources;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.VendorCenter.FactoryDB;

namespace Aladdin.HaspSrm.FactorySrm.Views
{
    internal class PrilerenFeaturesViewTreeListPaintHelper : TreeListPaintHelper
    {
    }
}
