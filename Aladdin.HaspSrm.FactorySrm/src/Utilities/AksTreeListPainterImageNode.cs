/*
 * Custom-draws a tree-list cell as a single image instead of its content. The image is placed
 * inside the cell bounds according to the column's horizontal and vertical text alignment.
 */
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using System.Drawing;
using Aladdin.Utilities.AksUtils;
using DevExpress.Utils;


namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
	public class PrilerenTreeListPainterImageNode : AksTreeListPainterNode
	{
		#region Fields
		
		private Image _nodeImage = null;
		
		#endregion																								//	Fields

		#region Properties

		public Image NodeImage
		{
			get { return _nodeImage; }
			set { _nodeImage = value; }
		}
		
		#endregion																								//	Properties

		#region Methods

		public override void Paint(DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
		{
			// With no image set, the event is left unhandled and the default drawing runs.
			if (_nodeImage != null)
			{
				HorzAlignment horzAlignment = e.Column.AppearanceCell.TextOptions.HAlignment;
				VertAlignment vertAlignment = e.Column.AppearanceCell.TextOptions.VAlignment;
				Point imagePoint;
				CalculateImageOrigin(horzAlignment,
									  vertAlignment,
									  e.Bounds,
									  new Size(_nodeImage.Width, _nodeImage.Height),
									  out imagePoint);
				e.Graphics.DrawImage(_nodeImage, imagePoint.X, imagePoint.Y,
									 _nodeImage.Width, _nodeImage.Height);
				// Marks the event handled so the default cell content is not drawn over the image.
				e.Handled = true;
			}
		}

		private static void CalculateImageOrigin(HorzAlignment inHAlignment, VertAlignment inVAlignment, Rectangle inCellBounds, Size inImageSize, out Point outOrigin)
		{
			outOrigin = new Point(0, 0);
			switch (inHAlignment)
			{
				case HorzAlignment.Center:
					// ">> 1" halves the spare width: with cell Left 10, Width 50 and a 16-pixel
					// image, X is 10 + 17 = 27. An image wider than the cell gets a negative spare
					// and spills over both sides.
					outOrigin.X = inCellBounds.Left + ((inCellBounds.Width - inImageSize.Width) >> 1);
					break;
				case HorzAlignment.Far:
					outOrigin.X = inCellBounds.Right - inImageSize.Width;
					break;
				default:
					outOrigin.X = inCellBounds.Left;
					break;
			}
			switch (inVAlignment)
			{
				case VertAlignment.Bottom:
					outOrigin.Y = inCellBounds.Bottom - inImageSize.Height;
					break;
				case VertAlignment.Top:
					outOrigin.Y = inCellBounds.Top;
					break;
				default:
					// Any vertical value other than Top and Bottom, including the default, centres
					// the image.
					outOrigin.Y = inCellBounds.Top + ((inCellBounds.Height - inImageSize.Height) >> 1);
					break;
			}
		}

		#endregion																								//	Methods
	}
}
