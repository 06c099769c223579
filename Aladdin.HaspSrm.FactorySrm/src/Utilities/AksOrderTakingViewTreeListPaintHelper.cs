/*
 * Custom tree-list paint helper that draws the first column of each row as an order-type image and
 * leaves the other columns to the default drawing. The image is chosen from the node's tag, which
 * must be an order-taking node tag whose order type is key, public-data key or key update. The
 * matching image comes from properties the owner sets before painting. One image-node painter is
 * shared by all first-column cells, and its image is swapped just before each paint.
 */
using System.Drawing;
using Aladdin.HaspSrm.FactorySrm.Controls;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Painter;
using DevExpress.XtraTreeList.Registrator;
using DevExpress.XtraTreeList.ViewInfo;

namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
    /// <summary>
    /// AKS paint helper class for needed for painting customaization.
    /// </summary>
    public class AksOrderTakingViewTreeListPaintHelper : TreeListPaintHelper    
    {
        #region Membes
        
        private readonly PrilerenTreeListPainterImageNode _orderTypeNodePainter = new PrilerenTreeListPainterImageNode();

        private Image _orderInitialImage;
        private Image _orderTypeHaspUpdateImage;
        private Image _orderTypeKeyImage;
        private Image _orderTypePublicKeysImage;

        #endregion Membes

        #region Properties

        public Image OrderTypeKeyImage
        {
            get { return _orderTypeKeyImage; }
            set { _orderTypeKeyImage = value; }
        }

        public Image OrderTypePublicKeyImage
        {
            get { return _orderTypePublicKeysImage; }
            set { _orderTypePublicKeysImage = value;   }
        }

        public Image OrderTypeHaspUpdateImage
        {
            get { return _orderTypeHaspUpdateImage; }
            set { _orderTypeHaspUpdateImage = value;  }
        }

        public Image InitialOrderImage
        {
            get { return _orderInitialImage; }
            set { _orderInitialImage = value; }
        }

        #endregion Properties

        #region Overriden methods

        public override void DrawNodeCell(CustomDrawNodeCellEventArgs e)
        {
            // AbsoluteIndex is the column's position in the Columns collection, not its on-screen
            // position; for example, a cell in column 2 goes to the base drawing.
            int  nColIndex = e.Column.AbsoluteIndex;

            if (nColIndex ==0 )
                DrawOrderTypeValue(e);
            else
                base.DrawNodeCell(e);
        }

        #endregion

        #region Private methods
        private void DrawOrderTypeValue(CustomDrawNodeCellEventArgs e)
        {
            // Nothing is drawn, and the base drawing is not called, when the tag is null, is
            // another tag type, holds another order type, or the matching image property was never
            // set.
            if (e.Node.Tag != null)
            {
                AksOrderTakingViewTreeListNodeTag  nodeTag = e.Node.Tag as AksOrderTakingViewTreeListNodeTag;
                Image                              orderTypeImage = null;

                if (nodeTag != null)
                {
                    switch (nodeTag.OrderType)
                    {
                        case AksHaspOrderType.HaspKey:
                            orderTypeImage = _orderTypeKeyImage;
                            break;

                        case AksHaspOrderType.HaspKeyPublicData:
                            orderTypeImage = _orderTypePublicKeysImage;
                            break;

                        case AksHaspOrderType.HaspKeyUpdate:
                            orderTypeImage = _orderTypeHaspUpdateImage;
                            break;
                    }    
                }

                if (orderTypeImage != null)
                {
                    // Paint draws the last image assigned to the shared painter, so this
                    // assignment must come first.
                    _orderTypeNodePainter.NodeImage = orderTypeImage;
                    _orderTypeNodePainter.Paint(e);
                }
            }
        }
        #endregion
    }
}
