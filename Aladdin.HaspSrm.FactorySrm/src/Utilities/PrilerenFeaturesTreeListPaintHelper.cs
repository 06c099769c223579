/*
 * Custom painter for a features tree list that takes over the column at absolute index 2 and uses
 * the base painter for all other columns. That column's header is drawn as an empty header with
 * the FeatureInUse image centred on it. Its cells show the same image only for nodes whose Tag is
 * a FeatureListItemInfo with FeatureInUse true; this helper draws nothing in the other cells of
 * that column.
 */
using System;
using System.Drawing;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Painter;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.Utils.Drawing;
using Aladdin.HaspSrm.FactorySrm.Controls;

namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
    internal class PrilerenFeaturesTreeListPaintHelper : TreeListPaintHelper
    {
        /// <summary>
        /// Compared with AbsoluteIndex, so the match follows the column's position in the column
        /// collection, not its visible position.
        /// </summary>
        const int FEATURE_IN_USE_COLUMN_INDEX = 2;

        private Image _featureInUse;

        public Image FeatureInUse
        {
            get { return _featureInUse; }
            set { _featureInUse = value; }
        }


        #region Overrides for Paint

        public override void DrawColumn(CustomDrawColumnHeaderEventArgs e)
        {
            // A null argument or column falls back to the base drawing.
            if (e != null && e.Column != null)
            {
                int index = e.Column.AbsoluteIndex;
                if (index == FEATURE_IN_USE_COLUMN_INDEX)
                {
                    DrawFeatureInUseColumn(e);
                    return;
                }
                else
                {
                    base.DrawColumn(e);
                    return;
                }
            }
            else
            {
                base.DrawColumn(e);
                return;
            }
        }

        public override void DrawNodeCell(CustomDrawNodeCellEventArgs e)
        {
            int index = e.Column.AbsoluteIndex;
            if (index == FEATURE_IN_USE_COLUMN_INDEX)
            {
                DrawFeatureInUseValue(e);
            }
            else
            {
                base.DrawNodeCell(e);
            }
        }

        #endregion

        #region Img handling

        protected virtual void DrawCellImage(Image inRowImage, CustomDrawNodeCellEventArgs e)
        {
            if (inRowImage != null)
            {
                // Centres the image by halving the spare space with >>1. A 40-pixel-wide cell and
                // a 16-pixel image give an offset of 12. An image larger than the cell gets a
                // negative offset and overflows evenly on both sides.
                int x = e.Bounds.Left + ((e.Bounds.Width - inRowImage.Width) >> 1);
                int y = e.Bounds.Top + ((e.Bounds.Height - inRowImage.Height) >> 1);
                e.Graphics.DrawImage(inRowImage, x, y, inRowImage.Width, inRowImage.Height);
            }
        }

        protected virtual void DrawFeatureInUseColumn(CustomDrawColumnHeaderEventArgs e)
        {
            ColumnInfo info = e.ObjectArgs as ColumnInfo;

            if (info != null)
            {
                // Dropping the header's inner elements makes the base call below paint only the
                // header background.
                info.InnerElements.Clear();
            }

            String caption = e.Caption;
            // The caption is blanked so the base draws no text, and restored afterwards so later
            // users of e see the original caption.
            e.Caption = "";
            
            base.DrawColumn(e);
            e.Caption = caption;

            if (_featureInUse != null)
            {
                // Centred in the same way as the cell image, using the header bounds.
                int x = e.Bounds.X + ((e.Bounds.Width - _featureInUse.Width) >> 1);
                int y = e.Bounds.Y + ((e.Bounds.Height - _featureInUse.Height) >> 1);
                e.Graphics.DrawImage(_featureInUse, x, y, _featureInUse.Width, _featureInUse.Height);
            }
        }

        protected virtual void DrawFeatureInUseValue(CustomDrawNodeCellEventArgs e)
        {
            object tag = e.Node.Tag;
            if (tag != null)
            {
                FeatureListItemInfo tagValue = tag as FeatureListItemInfo;
                if (tagValue != null)
                {
                    Image featureInUseImage = _featureInUse;
                    // Nodes with FeatureInUse false get no image, and their cell is not drawn by
                    // the base painter either.
                    if (tagValue.FeatureInUse)
                    {
                        DrawCellImage(featureInUseImage, e);
                    }
                }
            }
        }

        #endregion
    }
}
