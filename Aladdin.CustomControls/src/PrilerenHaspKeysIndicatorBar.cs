/*
 * Draws a bar of icons, one per protection-key type, and lets a host switch each icon on or off,
 * set its caption, and set or enable its hover tooltip. The control keeps no item state of its
 * own. A KeysIndicatorBarPainter holds the icon items, and every public setter finds the item for
 * a key type through it and changes that item. Painting is handed to the painter from the
 * background pass. On every mouse move, the item under the pointer is looked up through the
 * painter and the shared ToolTip is updated.
 */
using System;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace Aladdin.CustomControls
{
    public class AksHaspKeysIndicatorBar : UserControl
    {
        /// <summary>
        /// Created once in the constructor, before any icon is added, and holds every icon item;
        /// all lookups, painting and hit-testing go through it.
        /// </summary>
        private readonly KeysIndicatorBarPainter _painter;
        /// <summary>
        /// One ToolTip serves the whole control, so the text under the pointer replaces the
        /// previous text instead of each icon having its own tooltip.
        /// </summary>
        private readonly ToolTip _tooltipCtrl = new ToolTip();
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Overwritten on every mouse move, and only read within that same handler call.
        /// </summary>
        private KeysIndicatorIconItem _hoveredIndicatorIconItem;

        /// <summary>
        /// Time is 0 and the rest follow in order, so Net is 1 and ExpressCard is 6; items are
        /// matched by value, not by position in the bar.
        /// </summary>
        public enum HaspKeyType : int
        {
            Time = 0,
            Net,            
            NetTime,           
            Pro,
            Max,
            Drive,
            ExpressCard
        }

        /// <summary>
        /// The painter must exist before InitializeKeyIcons runs, because that method adds items
        /// only when _painter is non-null.
        /// </summary>
        public AksHaspKeysIndicatorBar()
        {
            _painter = new KeysIndicatorBarPainter();
            InitializeComponent();
            InitializeKeyIcons();
        }

        protected override void Dispose(bool disposing)
        {           
            if (disposing)
            {
                _tooltipCtrl.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Name = "PrilerenHaspKeysIndicatorBar";
            this.Size = new Size(424, 88);
            this.MouseHover += new EventHandler(PrilerenHaspKeysIndicatorBar_MouseHover);
            this.MouseMove += new MouseEventHandler(PrilerenHaspKeysIndicatorBar_MouseMove);
        }
              
        /// <summary>
        /// The painter draws the whole bar during the background pass, laid out for the whole client
        /// area even when only part of it is invalid; the base background is used only if no
        /// painter exists.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            if (_painter != null)
            {
                _painter.Paint(new PaintEventArgs(pevent.Graphics, ClientRectangle));
            }
            else
            {
                base.OnPaintBackground(pevent);
            }
        }

        /// <summary>
        /// A key type with no matching item is ignored silently; otherwise the control repaints at
        /// once so the enabled or disabled image shows.
        /// </summary>
        public void EnableKeyIcon(HaspKeyType inKeyType, bool inEnable)
        {
            KeysIndicatorIconItem indItem = GetIndicatorIconItemByKeyType(inKeyType);
            if (indItem != null)
            {
                indItem.Enabled = inEnable;
                Refresh();
            }
        }

        /// <summary>
        /// No repaint here, because the tooltip text is only read on the next mouse move over the
        /// icon.
        /// </summary>
        public void SetKeyIconTooltip(HaspKeyType inKeyType, string inTooltip)
        {
            KeysIndicatorIconItem indItem = GetIndicatorIconItemByKeyType(inKeyType);
            if (indItem != null)
            {
                indItem.IconTooltip = inTooltip;
            }
        }

        public void EnableKeyIconTooltip(HaspKeyType inKeyType, bool inEnable)
        {
            KeysIndicatorIconItem indItem = GetIndicatorIconItemByKeyType(inKeyType);
            if (indItem != null)
            {
                indItem.EnableTooltip = inEnable;
                Refresh();
            }
        }

        /// <summary>
        /// Repaints right away so the new caption is drawn.
        /// </summary>
        public void SetKeyIconText(HaspKeyType inKeyType, string inIconText)
        {
            KeysIndicatorIconItem indItem = GetIndicatorIconItemByKeyType(inKeyType);
            if (indItem != null)
            {
                indItem.IconText = inIconText;
                Refresh();
            }
        }
      
        /// <summary>
        /// Items are added in the order Net, Time, NetTime, Pro, Max, Drive, ExpressCard, not in
        /// enum order; lookups go by Param, so this order affects only what the painter does with
        /// the sequence. A missing resource leaves that image null.
        /// </summary>
        private void InitializeKeyIcons()
        {
            if (_painter != null)
            {
                KeysIndicatorIconItem indItemNet = new KeysIndicatorIconItem();
                indItemNet.IconDisabledImage = GetIconFromResource("3 - Net - Disabled.png");
                indItemNet.IconEnabledImage = GetIconFromResource("3 - Net - Enabled.png");
                indItemNet.Param = HaspKeyType.Net;
                indItemNet.Offset = 0;
                _painter.AddIndicatorBarItem(indItemNet);

                KeysIndicatorIconItem indItemTime = new KeysIndicatorIconItem();
                indItemTime.IconDisabledImage = GetIconFromResource("4 - Time - Disabled.png");
                indItemTime.IconEnabledImage = GetIconFromResource("4 - Time - Enabled.png");
                indItemTime.Param = HaspKeyType.Time;
                indItemTime.Offset = 0;
                _painter.AddIndicatorBarItem(indItemTime);

                KeysIndicatorIconItem indItemNetTime = new KeysIndicatorIconItem();
                indItemNetTime.IconDisabledImage = GetIconFromResource("5 - NeTime - Disabled.png");
                indItemNetTime.IconEnabledImage = GetIconFromResource("5 - NeTime - Enabled.png");
                indItemNetTime.Param = HaspKeyType.NetTime;
                indItemNetTime.Offset = 0;
                _painter.AddIndicatorBarItem(indItemNetTime);

                KeysIndicatorIconItem indItemPro = new KeysIndicatorIconItem();
                indItemPro.IconDisabledImage = GetIconFromResource("1 - Pro - Disabled.png");
                indItemPro.IconEnabledImage = GetIconFromResource("1 - Pro - Enabled.png");
                indItemPro.Param = HaspKeyType.Pro;
                indItemPro.Offset = 0;
                _painter.AddIndicatorBarItem(indItemPro);

                KeysIndicatorIconItem indItemMax = new KeysIndicatorIconItem();
                indItemMax.IconDisabledImage = GetIconFromResource("2 - Max - Disabled.png");
                indItemMax.IconEnabledImage = GetIconFromResource("2 - Max - Enabled.png");
                indItemMax.Param = HaspKeyType.Max;
                indItemMax.Offset = 0;
                _painter.AddIndicatorBarItem(indItemMax);

                KeysIndicatorIconItem indItemDrive = new KeysIndicatorIconItem();
                indItemDrive.IconDisabledImage = GetIconFromResource("6 - Drive - Disabled.png");
                indItemDrive.IconEnabledImage = GetIconFromResource("6 - Drive - Enabled.png");
                indItemDrive.Param = HaspKeyType.Drive;
                indItemDrive.Offset = 0;
                _painter.AddIndicatorBarItem(indItemDrive);

                KeysIndicatorIconItem indItemExpressCard = new KeysIndicatorIconItem();
                indItemExpressCard.IconDisabledImage = GetIconFromResource("7 - ExpressCard - Disabled.png");
                indItemExpressCard.IconEnabledImage = GetIconFromResource("7 - ExpressCard - Enabled.png");
                indItemExpressCard.Param = HaspKeyType.ExpressCard;
                // ExpressCard is the only item given a non-zero Offset (13); all the others use 0.
                indItemExpressCard.Offset = 13;
                _painter.AddIndicatorBarItem(indItemExpressCard);

                // The painter is also given a separate info image next to the per-key images.
                _painter.SetIconTooltipIndicator(GetIconFromResource("info_icon_18x16.png"));
            }
        }

        /// <summary>
        /// Returns null when there is no painter or no item for the key type, and every public
        /// setter treats that as a no-op.
        /// </summary>
        private KeysIndicatorIconItem GetIndicatorIconItemByKeyType(HaspKeyType inKeyType)
        {
            KeysIndicatorIconItem result = null;
           
            if (_painter != null)
            {
                result = _painter.GetIndicatorBarItemByParam(inKeyType);
            }
            return result;
        }

        private static Image GetIconFromResource(string inResourceName)
        {
            Image img = null;

            // Resources are found by the fixed prefix "Aladdin.CustomControls.icons." followed by
            // the file name, so a renamed file or namespace makes this return null instead of
            // throwing.
            Stream iconFileStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Aladdin.CustomControls.icons." + inResourceName);
            if (iconFileStream != null)
            {
                img = Image.FromStream(iconFileStream);
            }

            return img;
        }

        private void PrilerenHaspKeysIndicatorBar_MouseHover(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Over an item with its tooltip disabled, the empty string is set, which clears the
        /// tooltip. Over no item at all, nothing is changed, so the last tooltip stays set.
        /// </summary>
        private void PrilerenHaspKeysIndicatorBar_MouseMove(object sender, MouseEventArgs e)
        {
            string strTooltip = string.Empty;

            if (_painter != null)
            {
                _hoveredIndicatorIconItem = _painter.GetIndicatorBarItemFromPoint(e.X, e.Y);
                if (_hoveredIndicatorIconItem != null)
                {
                    if (_hoveredIndicatorIconItem.EnableTooltip)
                    {
                        strTooltip = _hoveredIndicatorIconItem.IconTooltip;
                    }
                    // The shown tooltip hides itself after 5000 milliseconds.
                    _tooltipCtrl.AutoPopDelay = 5000;
                    _tooltipCtrl.SetToolTip(this, strTooltip);
                }
            }
        }
    }
}
