/*
 * Custom cell painting for a DevExpress tree list: the cell in the column at absolute index 5
 * shows an image chosen from the row's key type, and every other cell is drawn by the base helper.
 * The caller assigns one image per key family through the properties before painting. Each node's
 * Tag carries a PrilerenFormatTreeListNodeTag whose KeyType selects the image. A single shared
 * node painter receives the chosen image and paints it into the cell.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Drawing;
using System.Drawing;
using Aladdin.HaspSrm.FactorySrm.Controls;
using DevExpress.XtraTreeList.Painter;
using DevExpress.XtraTreeList.ViewInfo;


namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
    internal class PrilerenFormatTreeListPaintHelper : TreeListPaintHelper
    {
        /// <summary>
        /// Key type codes as carried in the node tag's KeyType; the three network codes share one
        /// image, as do the three network-time codes.
        /// </summary>
        private const int KEY_TYPE_DRIVE = 111;
        private const int KEY_TYPE_MAX = 6;
         private const int KEY_TYPE_NET_10 = 10;
         private const int KEY_TYPE_NET_250 = 14;
         private const int KEY_TYPE_NET_50 = 12;
         private const int KEY_TYPE_NETTIME_10 = 15;
         private const int KEY_TYPE_NETTIME_250 = 17;
         private const int KEY_TYPE_NETTIME_50 = 16;
         private const int KEY_TYPE_PRO = 4;
         private const int KEY_TYPE_SL = 18;
         private const int KEY_TYPE_TIME = 8;

        /// <summary>
        /// Absolute column indexes of the tree list; DrawNodeCell compares the cell's column
        /// against KEY_TYPE_IMAGE_COLUMN to choose custom painting.
        /// </summary>
        private const int FORMAT_CHECKBOX_COLUMN = 0;
        private const int KEY_TYPE_IMAGE_COLUMN = 5;
        private const int KEY_ID_COLUMN = 1;
        private const int KEY_TYPE_COLUMN = 2;
        private const int BATCH_CODE_COLUMN = 3;
        private const int FORMAT_STATUS_COLUMN = 4;

        readonly PrilerenTreeListPainterTextByIconNode  _productFeatureLicenseNodePainter = new PrilerenTreeListPainterTextByIconNode();
        /// <summary>
        /// Reused for every image cell; its NodeImage is overwritten just before each Paint call,
        /// so it always carries the image of the cell being painted.
        /// </summary>
        readonly PrilerenTreeListPainterImageNode _nodePainter = new PrilerenTreeListPainterImageNode();

        /// <summary>
        /// The caller sets these images; a key type whose image is still null gets nothing painted
        /// by this helper.
        /// </summary>
        Image _proKeyImage;
        public Image ProKeyImage
        {
            get { return _proKeyImage; }
            set { _proKeyImage = value; }
        }
        Image _maxKeyIamge;
        public Image MaxKeyIamge
        {
            get { return _maxKeyIamge; }
            set { _maxKeyIamge = value; }
        }
        Image _timeKeyImage;
        public Image TimeKeyImage
        {
            get { return _timeKeyImage; }
            set { _timeKeyImage = value; }
        }
        Image _netKeyImage;
        public Image NetKeyImage
        {
            get { return _netKeyImage; }
            set { _netKeyImage = value; }
        }
        Image _netTimeKeyImage;
        public Image NetTimeKeyImage
        {
            get { return _netTimeKeyImage; }
            set { _netTimeKeyImage = value; }
        }
        Image _slKeyImage;
        public Image SlKeyImage
        {
            get { return _slKeyImage; }
            set { _slKeyImage = value; }
        }
		Image _driveKeyImage;
		public Image DriveKeyImage
		{
			get { return _driveKeyImage; }
			set { _driveKeyImage = value; }
		}
        
        public override void DrawNodeCell(CustomDrawNodeCellEventArgs e)
        {
            //  get column index 
            int colIndex = e.Column.AbsoluteIndex;
            // For the key type column the base drawing is skipped entirely, so DrawKeyTypeValue
            // alone decides what appears in that cell.
            if (colIndex == KEY_TYPE_IMAGE_COLUMN)
            {
                DrawKeyTypeValue(e);
            }
            else
            {
                base.DrawNodeCell(e);
            }
        }

        private void DrawKeyTypeValue(CustomDrawNodeCellEventArgs e)
        {
            // get key type
            if (null != e.Node.Tag)
            {
                // A Tag of any other type gives null here, leaving keyTypeImage null so nothing is
                // painted.
                PrilerenFormatTreeListNodeTag currTag = e.Node.Tag as PrilerenFormatTreeListNodeTag;
                Image keyTypeImage = null;
                if (null != currTag)
                {
                    // Example: KeyType 12 matches KEY_TYPE_NET_50 and uses _netKeyImage, the same
                    // image as codes 10 and 14; KeyType 16 uses _netTimeKeyImage together with 15
                    // and 17; KeyType 111 uses the drive image.
                    switch (currTag.KeyType)
                    {
                        case KEY_TYPE_PRO:
                            keyTypeImage = _proKeyImage;
                            break;

                        case KEY_TYPE_MAX:
                            keyTypeImage = _maxKeyIamge;
                            break;

                        case KEY_TYPE_TIME:
                            keyTypeImage = _timeKeyImage;
                            break;

                        case KEY_TYPE_NET_10:
                        case KEY_TYPE_NET_50:
                        case KEY_TYPE_NET_250:
                            keyTypeImage = _netKeyImage;
                            break;

                        case KEY_TYPE_NETTIME_10:
                        case KEY_TYPE_NETTIME_50:
                        case KEY_TYPE_NETTIME_250:
                            keyTypeImage = _netTimeKeyImage;
                            break;

                        case KEY_TYPE_SL:
                            keyTypeImage = _slKeyImage;
                            break;
						case KEY_TYPE_DRIVE:
							keyTypeImage = _driveKeyImage;
							break;
                        // Any unlisted code keeps keyTypeImage null.
                        default:
                            break;

                    }
                
                }

                //  draw key type image in cell
                if (null != keyTypeImage)
                {
                    // Reached only when an image was chosen; otherwise neither this painter nor
                    // base.DrawNodeCell runs for the cell.
                    _nodePainter.NodeImage = keyTypeImage;
                    _nodePainter.Paint(e);
                }
            }
        }
    }
}
