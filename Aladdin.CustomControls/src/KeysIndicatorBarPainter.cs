/*
 * Paints a row of key indicator icons into an offscreen bitmap and copies it to the control's
 * surface. It also finds which icon sits at a point or carries a given parameter. Callers add or
 * clear the items. Each Paint call fills a gradient background, lays the visible icons out from
 * left to right, and writes each item's X and Y back into the item. Hit testing reads those stored
 * positions, so it reflects the layout from the last paint.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Aladdin.CustomControls
{
    class KeysIndicatorBarPainter
    {
        const float _backgroundGradientAngle = -10.0f;
        /// <summary>
        /// Items are kept in the order they were added, which is both the left-to-right drawing
        /// order and the order both lookups search.
        /// </summary>
        readonly ArrayList _keysIndicatorIconItems;
        /// <summary>
        /// Marker image drawn over icons whose EnableTooltip is set; while it is null, no marker is
        /// drawn.
        /// </summary>
        Image _iconTooltipIndicator = null;
        readonly Color _backgroundFromColor = Color.LightBlue;
        readonly Color _backgroundToColor = Color.White;

        public KeysIndicatorBarPainter()
        {
            _keysIndicatorIconItems = new ArrayList();
        }

        public void ClearAllIndicatorBarItems()
        {
            if (_keysIndicatorIconItems != null)
            {
                _keysIndicatorIconItems.Clear();
            }
        }

        public void AddIndicatorBarItem(KeysIndicatorIconItem inIndicatorBarItem)
        {
            if (_keysIndicatorIconItems != null)
            {
                _keysIndicatorIconItems.Add(inIndicatorBarItem);
            }
        }

        /// <summary>
        /// Scans the list and returns the first item whose Param equals inParam by Equals, or null
        /// if none does; with duplicates the earliest added item wins.
        /// </summary>
        public KeysIndicatorIconItem GetIndicatorBarItemByParam(Object inParam)
        {
            KeysIndicatorIconItem ret = null;

            if (_keysIndicatorIconItems != null)
            {
                foreach (KeysIndicatorIconItem item in _keysIndicatorIconItems)
                {
                    if (item.Param.Equals(inParam))
                    {
                        ret = item;
                        break;
                    }
                }
            }

            return ret;
        }

        public void SetIconTooltipIndicator(Image inIconTooltipIndicator)
        {
            _iconTooltipIndicator = inIconTooltipIndicator;
        }

        /// <summary>
        /// Returns the first item whose rectangle contains the point, or null. The rectangle starts
        /// at the item's X and Y from the last paint and takes its size from IconDisabledImage,
        /// whichever image was actually drawn.
        /// </summary>
        public KeysIndicatorIconItem GetIndicatorBarItemFromPoint(int inXPos, int inYPos)
        {
            KeysIndicatorIconItem ret = null;

            if (_keysIndicatorIconItems != null)
            {
                foreach (KeysIndicatorIconItem item in _keysIndicatorIconItems)
                {
                    int left = item.X;
                    int top = item.Y;
                    int width = item.IconDisabledImage.Width;
                    int height = item.IconDisabledImage.Height;

                    Rectangle rect = new Rectangle(left, top, width, height);
                    bool inRect = rect.Contains(inXPos, inYPos);

                    if (inRect)
                    {
                        ret = item;
                        break;
                    }
                }
            }

            return ret;
        }

        #region Рисование

        public void Paint(PaintEventArgs e)
        {
            // Everything is drawn into a bitmap the size of the clip rectangle (the bar passes its
            // whole client area) and copied in a single DrawImage, so the background and icons
            // reach the screen together rather than in visible stages.
            Bitmap bitmap = new Bitmap(e.ClipRectangle.Width, e.ClipRectangle.Height);
            Graphics graphics = Graphics.FromImage(bitmap);

            DrawBackground(graphics, e.ClipRectangle);
            DrawAllIcons(graphics, e.ClipRectangle);

            e.Graphics.DrawImage(bitmap, 0, 0);
            // Both objects are released only after the copy, because DrawImage still reads the
            // bitmap.
            graphics.Dispose();
            bitmap.Dispose();
        }

        void DrawBackground(Graphics inGraphics, Rectangle inBounds)
        {
            int width = inBounds.Width;
            int height = inBounds.Height;

            // The gradient runs from light blue to white at -10 degrees, scaled to the rectangle's
            // aspect. The fill starts at 0,0 because the target is the bitmap, not the control.
            LinearGradientBrush linearBrush = new LinearGradientBrush(inBounds, _backgroundFromColor, _backgroundToColor, _backgroundGradientAngle, true);
            inGraphics.FillRectangle(linearBrush, 0, 0, width, height);
            linearBrush.Dispose();
        }

        void DrawAllIcons(Graphics inGraphics, Rectangle inBounds)
        {
            if (_keysIndicatorIconItems != null)
            {
                //подсчет "длины" иконок и количества видимых иконок
                int iconsLength = 0;
                // Only items with an IconEnabledImage are laid out; their widths plus Offset give
                // the total space the icons take up.
                int visibleIconsCount = 0;

                foreach (KeysIndicatorIconItem item in _keysIndicatorIconItems)
                {
                    if (item.IconEnabledImage != null)
                    {
                        iconsLength += (item.IconEnabledImage.Width + item.Offset/*резервируем для тултипов*/);
                        ++visibleIconsCount;
                    }
                }

                int bodyMarginLength = inBounds.Width - iconsLength;        //длина области, свободной от иконок
                // The free space is split into one more gap than there are icons, giving equal
                // gaps before, between and after them. With no visible icons the divisor is 1,
                // never zero. Example: a width of 300 and two icons 32 wide with Offset 8 give
                // iconsLength 80, free space 220 and iconDelta 220 / 3 = 73.
                int iconDelta = bodyMarginLength / (visibleIconsCount + 1); //длина промежутка между иконками

                int currentX = iconDelta;

                foreach (KeysIndicatorIconItem item in _keysIndicatorIconItems)
                {
                    if (item.IconEnabledImage != null)
                    {
                        // Offset shifts the icon right within its slot. Continuing the example,
                        // currentX goes 73 then 178, so the icons land at X 81 and 186.
                        item.X = currentX + item.Offset;  //резервируем место для тултипа
                        // These stored positions are what GetIndicatorBarItemFromPoint tests
                        // against.
                        item.Y = 0;

                        DrawIcon(inGraphics, item);

                        //переходим к следующей иконке в отрисовке (по оси X):
                        currentX += (item.IconEnabledImage.Width + iconDelta);
                    }
                }
            }
        }

        void DrawIcon(Graphics inGraphics, KeysIndicatorIconItem inIconItem)
        {
            if (inGraphics != null && inIconItem != null)
            {
                // The disabled image is the default and is replaced by the enabled one only when
                // Enabled is true. If the chosen image is null, neither the icon nor its marker is
                // drawn.
                Image imageToDraw = inIconItem.IconDisabledImage;

                if (inIconItem.Enabled)
                {
                    imageToDraw = inIconItem.IconEnabledImage;
                }

                if (imageToDraw != null)
                {
                    inGraphics.DrawImage(imageToDraw, inIconItem.X, inIconItem.Y);

                    if (inIconItem.EnableTooltip)
                    {
                        DrawTooltipIndicatorIcon(inGraphics, inIconItem);
                    }
                }
            }
        }

        void DrawTooltipIndicatorIcon(Graphics inGraphics, KeysIndicatorIconItem inIconItem)
        {
            if (_iconTooltipIndicator != null)
            {
                // The marker goes at the icon's left edge and the top of the bar, drawn after the
                // icon so it sits on top of it.
                inGraphics.DrawImage(_iconTooltipIndicator, inIconItem.X, 0);
            }
        }

        #endregion
    }
}
