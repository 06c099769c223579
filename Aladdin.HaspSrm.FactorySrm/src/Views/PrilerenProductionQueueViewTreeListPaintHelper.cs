using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking;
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


namespace Aladdin.HaspSrm.FactorySrm.Views
{
    #region Production view TreeList Painter
    /// <summary>
    /// A custom implementation of a tree list's painter of nodes
    /// </summary>
    public class PrilerenProductionQueueViewTreeListPaintHelper : TreeListPaintHelper
    {
        private Image _orderTypeKeyImage;
        private Image _orderTypePublicKeysImage;
        private Image _orderTypeHaspUpdateImage;
        private Image _initialOrderImage;
        private readonly PrilerenTreeListPainterImageNode _orderTypeNodePainter = new PrilerenTreeListPainterImageNode();

        #region Public properties
        /// <summary>
        /// Gets or sets the order type key image.
        /// </summary>
        /// <value>The order type key image.</value>
        public Image OrderTypeKeyImage
        {
            get { return _orderTypeKeyImage; }
            set { _orderTypeKeyImage = value; }
        }
        /// <summary>
        /// Gets or sets the order type public key image.
        /// </summary>
        /// <value>The order type public key image.</value>
        public Image OrderTypePublicKeyImage
        {
            get { return _orderTypePublicKeysImage; }
            set { _orderTypePublicKeysImage = value; }
        }
        /// <summary>
        /// Gets or sets the order type hasp update image.
        /// </summary>
        /// <value>The order type hasp update image.</value>
        public Image OrderTypeHaspUpdateImage
        {
            get { return _orderTypeHaspUpdateImage; }
            set { _orderTypeHaspUpdateImage = value; }
        }
        /// <summary>
        /// Gets or sets the initial order image.
        /// </summary>
        /// <value>The initial order image.</value>
        public Image InitialOrderImage
        {
            get { return _initialOrderImage; }
            set { _initialOrderImage = value; }
        }
        #endregion

        /// <summary>
        /// Draws the node cell
        /// </summary>
        /// <param name="e">Event argument</param>
        public override void DrawNodeCell(CustomDrawNodeCellEventArgs e)
        {
            int absoluteIndex = e.Column.AbsoluteIndex;
            switch (absoluteIndex)
            {
                case 0: // order type
                    DrawOrderTypeValue(e);
                    break;
                default:
                    base.DrawNodeCell(e);
                    break;
            }
        }

        #region ServiceMethods
        private void DrawOrderTypeValue(CustomDrawNodeCellEventArgs e)
        {
            // check input data
            if (e.Node.Tag != null)
            {
                PrilerenProductionQueueViewTreeListNodeTag productionQueueNodeValue = e.Node.Tag as PrilerenProductionQueueViewTreeListNodeTag;
                Image nodeImage = null;
                if (productionQueueNodeValue != null)
                {
                    switch (productionQueueNodeValue.OrderType)
                    {
                        case PrilerenOrderType.CUSTOMER_KEY:
                            nodeImage = _orderTypeKeyImage;
                            break;
                        case PrilerenOrderType.KEY_UPDATE:
                            nodeImage = _orderTypePublicKeysImage;
                            break;
                        case PrilerenOrderType.HASP_UPDATE:
                            nodeImage = _orderTypeHaspUpdateImage;
                            break;
                        case PrilerenOrderType.INITIAL_ORDER:
                            nodeImage = _initialOrderImage;
                            break;
                    }
                    // draw value
                    if (nodeImage != null)
                    {
                        _orderTypeNodePainter.NodeImage = nodeImage;
                        _orderTypeNodePainter.Paint(e);
                    }
                }
            }
        }

        #endregion
    }

    #endregion
}
