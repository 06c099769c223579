/*
 * Paints a TreeList so that cells in the column at absolute index 0 show a centered icon instead
 * of default content. The icon is chosen from the node's Tag when the Tag is a
 * PrilerenSellableProductsView.ProductItemInfo. The host assigns the icons through properties
 * backed by private fields, and any icon left null draws nothing. Headers and all other cells use
 * the base painter. A separate method draws the test icon under the same Tag rules.
 */
using System.Drawing;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Painter;

using Aladdin.HaspSrm.FactorySrm.Views;

namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
	class AksSellableProductsViewTreeListPaintHelper : TreeListPaintHelper
	{
        /// <summary>
        /// All icons stay null until assigned. A null icon leaves its cell empty rather than
        /// failing.
        /// </summary>
        private System.Drawing.Image _Base;
        private System.Drawing.Image _cancellingImage;
        private System.Drawing.Image _checkMarkImage;
        private System.Drawing.Image _initialImage;
        private System.Drawing.Image _modificationImage;
        private System.Drawing.Image _testImage;

        // ProductItemInfo images
        public System.Drawing.Image ProductInitialIcon
        {
            get
            {
                return _initialImage;
            }
            set
            {
                _initialImage = value;
            }
        }

        public System.Drawing.Image ProductCancellingIcon
        {
            get
            {
                return _cancellingImage;
            }
            set
            {
                _cancellingImage = value;
            }
        }

        public System.Drawing.Image ProductModificationIcon
        {
            get
            {
                return _modificationImage;
            }
            set
            {
                _modificationImage = value;
            }
        }

        public System.Drawing.Image ProductTestIcon
        {
            get
            {
                return _testImage;
            }
            set
            {
                _testImage = value;
            }
        }

        public System.Drawing.Image CheckMarkIcon
        {
            get
            {
                return _checkMarkImage;
            }
            set
            {
                _checkMarkImage = value;
            }
        }

        public System.Drawing.Image BaseIcon
        {
            get
            {
                return _Base;
            }
            set
            {
                _Base = value;
            }
        }

        /// <summary>
        /// Both branches call the base painter, so column headers draw exactly as the TreeList
        /// default.
        /// </summary>
        public override void DrawColumn(CustomDrawColumnHeaderEventArgs e)
        {
            if (e != null && e.Column != null)
            {                
                base.DrawColumn(e);
                return;
            }

            base.DrawColumn(e);
        }

        /// <summary>
        /// For the column at absolute index 0 the base painter is not called, so that cell shows
        /// only the product-kind icon, or nothing. All other columns get default drawing.
        /// </summary>
        public override void DrawNodeCell(CustomDrawNodeCellEventArgs e)
		{
            int absoluteIndex = e.Column.AbsoluteIndex;

            if (absoluteIndex == 0)
            {
                DrawProductTypeValue(e);            
            }
            else
            {
                base.DrawNodeCell(e);
            }
        }

        /// <summary>
        /// Centers the image without scaling by halving the spare space with a right shift. For a
        /// cell at left 10 and width 40 with a 16-pixel image, (40-16)&gt;&gt;1 = 12, so x = 22. If
        /// the image is wider than the cell the difference is negative. For example, width 10 with
        /// a 16-pixel image gives -6&gt;&gt;1 = -3, so the image overhangs by 3 pixels on each
        /// side.
        /// </summary>
        protected virtual void DrawCellImage(System.Drawing.Image inRowImage,              
             CustomDrawNodeCellEventArgs e)
        {
            if (inRowImage != null)
            {
                int x, y;

                x = e.Bounds.Left + ((e.Bounds.Width - inRowImage.Width) >> 1);
                y = e.Bounds.Top + ((e.Bounds.Height - inRowImage.Height) >> 1);

                e.Graphics.DrawImage(inRowImage, x, y, inRowImage.Width, inRowImage.Height);    
            }
        }

        /// <summary>
        /// The first true flag wins, in the order initial, cancelling, modification, base. A
        /// product flagged both initial and base gets the initial icon. A null Tag, a Tag of
        /// another type, or no flag set leaves the cell blank.
        /// </summary>
        protected virtual void DrawProductTypeValue(CustomDrawNodeCellEventArgs e)
        {
            System.Drawing.Image image = null;
            {
                object tagObject = e.Node.Tag;

                if (tagObject != null)
                {
                    //Tag node image on ProductItemInfo type                  
                    AksSellableProductsView.ProductItemInfo product = tagObject as AksSellableProductsView.ProductItemInfo;
                    if (product != null)
                    {
                        if (product.InitialProduct == true)
                        {
                            image = this._initialImage;
                        }
                        else if (product.CancellingProduct == true)
                        {
                            image = this._cancellingImage;
                        }
                        else if (product.ModificationProduct == true)
                        {
                            image = this._modificationImage;
                        }
                        else if (product.BaseProduct == true)
                        {
                            image = this._Base;
                        }                      
                        if (image != null)
                        {   
                            DrawCellImage(image, e);                                                
                        }                                                                                                                                      
                    }                                       
                }                
            }

        }

        /// <summary>
        /// Draws the test icon only when TestProduct is true. If ProductTestIcon was never
        /// assigned, DrawCellImage receives null and draws nothing.
        /// </summary>
        protected virtual void DrawProductTestValue(CustomDrawNodeCellEventArgs e)
        {
            object tagObject = e.Node.Tag;

            if (tagObject != null)
            {
                //Tag node image on ProductItemInfo type                  
                AksSellableProductsView.ProductItemInfo product = tagObject as AksSellableProductsView.ProductItemInfo;
                if (product != null)
                {
                    System.Drawing.Image image = this._testImage;
                    if (product.TestProduct == true)
                    {
                        DrawCellImage(image, e);
                    }                                        
                }
            }
        }
    }
}
