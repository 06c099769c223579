/*
 * Holds one mission bar entry's name, enabled flag, image, selectability and caller parameter,
 * along with the fonts and colors that MissionBar copies onto the built item. The constructor
 * fixes the fonts and colors once from the enabled flag, so changing Enabled later does not change
 * them.
 */
using System;
using System.Drawing;

namespace Aladdin.CustomControls
{
	/// <summary>Class represents a single mission bar item</summary>
	public class MissionBarItem
	{
		#region Properties

		public bool ItemSelectable
		{
			get { return _itemSelectable; }
			set
			{ _itemSelectable = value; }
		}

		public string ItemName
		{
			get { return _itemName; }
			set { _itemName = value; }
		}

		public bool Enabled
		{
			get { return _itemEnabled; }
			set { _itemEnabled = value; }
		}

		public Font Font
		{
			get { return _itemFont; }
		}

		public Font FontHotTracked
		{
			get { return _itemFontHotTracked; }
		}

		public Font FontPressed
		{
			get { return _itemFontPressed; }
		}

		public Color Color
		{
			get { return _itemColor; }
		}

		public Color ColorHotTracked
		{
			get { return _itemHotTrackedColor; }
		}

		public Color ColorPressed
		{
			get { return _itemPressedColor; }
		}

		public Image Image
		{
			get { return _itemImage; }
			set { _itemImage = value; }
		}

		/// <summary>Object member param, to be returned on click event</summary>
		public object Param
		{
			get { return _objectParam; }
			set { _objectParam = value; }
		}
		#endregion

		#region Private Members

		private Color _itemColor;
		private bool _itemEnabled = true;
		private Font _itemFont;
		private Font _itemFontHotTracked;
		private Font _itemFontPressed;
		private Color _itemHotTrackedColor;
		private Image _itemImage;
		private string _itemName = string.Empty;
		private Color _itemPressedColor;
		/// <summary>
		/// No constructor argument sets this, so items are selectable unless the property is
		/// changed.
		/// </summary>
		private bool _itemSelectable = true;
		private object _objectParam;

		#endregion

		#region Methods

		/// <summary>
		/// Generate the different fonts for the task item
		/// </summary>
		private void GenerateFonts()
		{
			// Enabled items use bold Tahoma 8.25 and disabled ones use regular. All three fonts
			// are identical, and only the color differs: SteelBlue when normal, Black when
			// hot-tracked or pressed.
			FontStyle fontStyle = FontStyle.Regular;
			if (_itemEnabled)
				fontStyle |= FontStyle.Bold;

			_itemFont = new Font("Tahoma", 8.25F, fontStyle);
			_itemFontHotTracked = new Font("Tahoma", 8.25F, fontStyle);
			_itemFontPressed = new Font("Tahoma", 8.25F, fontStyle);
			_itemColor = Color.SteelBlue;
			_itemHotTrackedColor = Color.Black;
			_itemPressedColor = Color.Black;
		}
		#endregion

		#region Ctor
		/// <summary>Construction</summary>
		public MissionBarItem(string inName, bool inEnabled, Image inImage, object inParam)
		{
			_itemName = inName;
			_itemEnabled = inEnabled;
			_itemImage = inImage;
			_objectParam = inParam;
			// Must run after _itemEnabled is assigned, since the font style depends on it.
			GenerateFonts();
		}
		#endregion
	}
}
