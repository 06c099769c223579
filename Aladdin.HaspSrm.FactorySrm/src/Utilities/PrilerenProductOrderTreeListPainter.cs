/*
 * Custom cell painting for a product order tree list whose nodes carry
 * PrilerenProductOrderTreeListNodeTag, where level-0 nodes are drawn as products and deeper nodes
 * as features. The product column picks its icon and font by level. The license column colors and
 * strikes out text from the tag's state. The exclude column draws its default content only for
 * excludable level-1 nodes. Nodes without that tag get no drawing from this helper in any column.
 */
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraTreeList;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.VendorCenter.FactoryDB;
using Aladdin.HaspSrm.Resources.ZenneLor;

namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
    public class PrilerenProductOrderTreeListPainter : DevExpress.XtraTreeList.Painter.TreeListPaintHelper
    {
        #region Node Painters

        /// <summary>
        /// Two separate painters keep the icon and font set for the product column from carrying
        /// over into license cells. Both keep their settings between calls, which is why each cell
        /// sets them again.
        /// </summary>
        private readonly PrilerenTreeListPainterTextByIconNode _productNameNodePainter = new PrilerenTreeListPainterTextByIconNode();
        private readonly PrilerenTreeListPainterTextByIconNode _productFeatureLicenseNodePainter = new PrilerenTreeListPainterTextByIconNode();

        #endregion

        #region Private Fields

        /// <summary>
        /// Absolute column indices matched in DrawNodeCell; column 1 and any other column fall
        /// through to the base painting.
        /// </summary>
        private const int EXCLUDE_COLUMN = 3;
        private const int LICENSE_COLUMN = 2;
        private const int PRODUCT_COLUMN = 0;

        private Font _fontFeature;
        private Font _fontProduct;
        private Image _iconFeature;

        private Image _iconProduct;
        private bool _spectatorModeActive;

        #endregion

        #region Public Methods

        public Image ProductIcon
        {
            get { return _iconProduct; }
            set { _iconProduct = value; }
        }

        public Image FeatureIcon
        {
            get { return _iconFeature; }
            set { _iconFeature = value; }
        }

        public Font ProductFont
        {
            get { return _fontProduct; }
            set { _fontProduct = value; }
        }

        public Font FeatureFont
        {
            get { return _fontFeature; }
            set { _fontFeature = value; }
        }

        public bool SpectatorModeActive
        {
            get
            {
                return _spectatorModeActive;
            }
            set
            {
                _spectatorModeActive = value;
            }
        }

        public override void DrawNodeCell(CustomDrawNodeCellEventArgs e)
        {
            PrilerenProductOrderTreeListNodeTag itemInfo = e.Node.Tag as PrilerenProductOrderTreeListNodeTag;

            if (itemInfo != null)
            {
                switch (e.Column.AbsoluteIndex)
                {
                    case PRODUCT_COLUMN:
                        // Only level 0 uses the product icon and font; every deeper level uses the
                        // feature ones.
                        _productNameNodePainter.NodeIcon = e.Node.Level == 0 ? _iconProduct : _iconFeature;
                        _productNameNodePainter.NodeFont = e.Node.Level == 0 ? _fontProduct : _fontFeature;
                        _productNameNodePainter.TextColor  = Color.Black;

                        _productNameNodePainter.Paint(e);
                        break;

                    case EXCLUDE_COLUMN:
                        // Products, and features that are not excludable, get no exclude cell
                        // drawn here.
                        if (e.Node.Level == 1)
                        {
                            if (itemInfo.IsExcludable)
                            {
                                base.DrawNodeCell(e);
                            }
                        }
                        break;

                    case LICENSE_COLUMN:
                        if (e.Node.Level == 1)
                        {
                            // Reset on every call because the painter keeps the previous cell's
                            // color and font.
                            _productFeatureLicenseNodePainter.TextColor = Color.Black;
                            _productFeatureLicenseNodePainter.NodeFont = null;

                            // Precedence: a modified feature turns dark green, otherwise free
                            // license params turn it orange red, and a conflict then overrides
                            // either with gray. For example, a feature that is both modified and
                            // conflicting ends up gray and struck out.
                            if (itemInfo.WasModified)
                            {
                                _productFeatureLicenseNodePainter.TextColor = Color.DarkGreen;
                            }
                            else
                                if (itemInfo.HasFreeLicenseParams ||
                                    itemInfo.HasFullFreeParams)
                                {
                                    _productFeatureLicenseNodePainter.TextColor = Color.OrangeRed;

                                }

                            Font strikeoutFont = null;

                            if (itemInfo.Conflicts)
                            { 
                                _productFeatureLicenseNodePainter.TextColor = Color.Gray;
                            }

                            // Strikeout marks both conflicting and excluded features. The font is
                            // built from the tree's own font for this cell alone and disposed
                            // right after painting.
                            if (itemInfo.Conflicts || itemInfo.IsExcluded)
                            {
                                strikeoutFont = new Font(e.Node.TreeList.Font, FontStyle.Strikeout);
                                _productFeatureLicenseNodePainter.NodeFont = strikeoutFont;
                            }

                            _productFeatureLicenseNodePainter.Paint(e);

                            if (strikeoutFont != null)
                            {
                                strikeoutFont.Dispose();
                            }
                        }
                        break;

                    // Remaining columns, such as index 1, are drawn by the base painting.
                    default:
                        base.DrawNodeCell(e);
                        break;
                }
            }
        }
        #endregion
    }
}
