/*
 * Painter for a key tree list that replaces cells in the column at absolute index 0 with an icon
 * chosen from the node tag's KeyType; other columns use the base drawing. Icons are supplied
 * through the image properties. The chosen icon is handed to one shared
 * PrilerenTreeListPainterImageNode, which does the actual painting.
 */
using System.Drawing;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Painter;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.Utils.Drawing;
using Aladdin.VendorCenter.FactoryDB;
using Aladdin.HaspSrm.FactorySrm.Controls;

namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
    internal class AksHaspKeyTreeListPaintHelper : TreeListPaintHelper
    {
        private Image _proKeyImage;
        private Image _maxKeyIamge;
        private Image _timeKeyImage;
        private Image _netKeyImage;
        private Image _netTimeKeyImage;
        private Image _slKeyImage;
        private Image _driveKeyImage;

        /// <summary>
        /// Codes compared against AksHaspKeyTreeListNodeTag.KeyType; the three NET codes share one
        /// image, and so do the three NETTIME codes.
        /// </summary>
        const int KEY_TYPE_PRO = 4;
        const int KEY_TYPE_MAX = 6;
        const int KEY_TYPE_TIME = 8;
        const int KEY_TYPE_NET_10 = 10;
        const int KEY_TYPE_NET_50 = 12;
        const int KEY_TYPE_NET_250 = 14;
        const int KEY_TYPE_NETTIME_10 = 15;
        const int KEY_TYPE_NETTIME_50 = 16;
        const int KEY_TYPE_NETTIME_250 = 17;
        const int KEY_TYPE_SL = 18;
        const int KEY_TYPE_DRIVE = 111;

        /// <summary>
        /// Compared with AbsoluteIndex, so the match follows the column's position in the column
        /// collection.
        /// </summary>
        const int KEY_TYPE_COLUMN_INDEX = 0;

        /// <summary>
        /// One painter serves every cell. NodeImage is overwritten before each Paint call, so the
        /// last image stays set between calls.
        /// </summary>
        private readonly PrilerenTreeListPainterImageNode _nodePainter = new PrilerenTreeListPainterImageNode();
        

        #region Imgs properties

        public Image ProKeyImage
        {
            get { return _proKeyImage; }
            set { _proKeyImage = value; }
        }

        public Image MaxKeyIamge
        {
            get { return _maxKeyIamge; }
            set { _maxKeyIamge = value; }
        }

        public Image TimeKeyImage
        {
            get { return _timeKeyImage; }
            set { _timeKeyImage = value; }
        }

        public Image NetKeyImage
        {
            get { return _netKeyImage; }
            set { _netKeyImage = value; }
        }

        public Image NetTimeKeyImage
        {
            get { return _netTimeKeyImage; }
            set { _netTimeKeyImage = value; }
        }

        public Image SlKeyImage
        {
            get { return _slKeyImage; }
            set { _slKeyImage = value; }
        }

        public Image DriveKeyImage
        {
            get { return _driveKeyImage; }
            set { _driveKeyImage = value; }
        }

        #endregion

        #region Overrides for Painting

        public override void DrawNodeCell(CustomDrawNodeCellEventArgs e)
        {
            int index = e.Column.AbsoluteIndex;
            // Only this column is custom-drawn, and the base painter is not called for it.
            if (index == KEY_TYPE_COLUMN_INDEX)
            {
                DrawKeyTypeValue(e);
            }
            else
            {
                base.DrawNodeCell(e);
            }
        }

        #endregion

        #region segider da mecanitzeba img handling

        private void DrawKeyTypeValue(CustomDrawNodeCellEventArgs e)
        {
            // A node with no tag gets nothing drawn in this column.
            if (e.Node.Tag != null)
            {
                AksHaspKeyTreeListNodeTag dataTag = e.Node.Tag as AksHaspKeyTreeListNodeTag;
                Image treeImage = null;

                if (dataTag != null)
                {
                    // For example, KeyType 12 selects the net image and 15 the net-time image. Any
                    // unlisted code leaves treeImage null.
                    switch (dataTag.KeyType)
                    {
                        default:
                            break;
                        case KEY_TYPE_PRO:
                            treeImage = _proKeyImage;
                            break;

                        case KEY_TYPE_MAX:
                            treeImage = _maxKeyIamge;
                            break;

                        case KEY_TYPE_TIME:
                            treeImage = _timeKeyImage;  
                            break;

                        case KEY_TYPE_NET_10:
                        case KEY_TYPE_NET_50:
                        case KEY_TYPE_NET_250:
                            treeImage = _netKeyImage;
                            break;

                        case KEY_TYPE_NETTIME_10:
                        case KEY_TYPE_NETTIME_50:
                        case KEY_TYPE_NETTIME_250:
                            treeImage = _netTimeKeyImage;
                            break;

                        case KEY_TYPE_SL:
                            treeImage = _slKeyImage;
                            break;

                        case KEY_TYPE_DRIVE:
                            treeImage = _driveKeyImage;
                            break;
                    }
                }

                // Painting is also skipped when the matching image property was never assigned,
                // leaving the cell undrawn.
                if (treeImage != null)
                {
                    this._nodePainter.NodeImage = treeImage;
                    this._nodePainter.Paint(e);
                }
            }
        }

        #endregion
    }
}
