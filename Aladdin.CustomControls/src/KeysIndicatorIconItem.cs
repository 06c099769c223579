/*
 * Holds one indicator's images, state and placement for KeysIndicatorBarPainter. The painter picks
 * the enabled or disabled image from Enabled, adds a marker when EnableTooltip is set, matches
 * Param in its lookup and writes X and Y on every paint.
 */
using System;
using System.Drawing;

namespace Aladdin.CustomControls
{
    class KeysIndicatorIconItem
    {
        bool _enableTooltip;
        /// <summary>
        /// Drawn while Enabled is false; its size also defines the item's clickable area.
        /// </summary>
        Image _iconDisabledImage;
        /// <summary>
        /// An item is laid out and drawn only when this is set, and its width sets the item's share
        /// of the bar.
        /// </summary>
        Image _iconEnabledImage;
        string _iconText;
        string _iconTooltip;
        /// <summary>
        /// Written by the painter's layout on every paint, so any value set here is overwritten for
        /// items that get laid out.
        /// </summary>
        int _iconXPos;
        int _iconYPos;
        bool _itemEnabled;
        /// <summary>
        /// Matched with Equals by the painter's lookup by parameter.
        /// </summary>
        Object _itemParam;
        /// <summary>
        /// Not set in the constructor, so it starts at 0 by the field default.
        /// </summary>
        int _offset;

        public KeysIndicatorIconItem()
        {
            _iconEnabledImage = null;
            _iconDisabledImage = null;
            _iconText = String.Empty;
            _iconTooltip = String.Empty;
            _enableTooltip = false;
            _itemEnabled = false;
            _itemParam = null;
            _iconXPos = 0;
            _iconYPos = 0;
        }

        public Image IconEnabledImage
        {
            get
            {
                return _iconEnabledImage;
            }
            set
            {
                _iconEnabledImage = value;
            }
        }

        public Image IconDisabledImage
        {
            get
            {
                return _iconDisabledImage;
            }
            set
            {
                _iconDisabledImage = value;
            }
        }

        public String IconText
        {
            get
            {
                return _iconText;
            }
            set
            {
                _iconText = value;
            }
        }

        public String IconTooltip
        {
            get
            {
                return _iconTooltip;
            }
            set
            {
                _iconTooltip = value;
            }
        }

        public bool EnableTooltip
        {
            get
            {
                return _enableTooltip;
            }
            set
            {
                _enableTooltip = value;
            }
        }

        public bool Enabled
        {
            get
            {
                return _itemEnabled;
            }
            set
            {
                _itemEnabled = value;
            }
        }

        public Object Param
        {
            get
            {
                return _itemParam;
            }
            set
            {
                _itemParam = value;
            }
        }

        public int X
        {
            get
            {
                return _iconXPos;
            }
            set
            {
                _iconXPos = value;
            }
        }

        public int Y
        {
            get
            {
                return _iconYPos;
            }
            set
            {
                _iconYPos = value;
            }
        }

        /// <summary>
        /// Pixels added before the icon in its slot and counted in the total icon length, leaving
        /// room for the tooltip marker.
        /// </summary>
        public int Offset
        {
            get
            {
                return _offset;
            }
            set
            {
                _offset = value;
            }
        }
    }
}
