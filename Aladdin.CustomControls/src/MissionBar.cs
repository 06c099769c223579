/*
 * Wraps a DevExpress NavBarControl as a mission bar. Callers fill Categories with
 * MissionBarCategory objects that hold MissionBarItem entries, then call RearrangeAllGroups to
 * rebuild the bar's groups and items from them. Each built group and item keeps its source object
 * in Tag, and that is how clicks and SetSelectdItem map bar entries back to MissionBarItem
 * instances. Clicking a selectable item turns it black, restores the color of the item highlighted
 * before it, and then raises ItemClick. Changes to Categories appear only after the next
 * RearrangeAllGroups, and SetSelectdItem finds only items that a rebuild created.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using DevExpress.XtraNavBar;


namespace Aladdin.CustomControls
{
	/// <summary>Container object for all categories</summary>
	[DefaultProperty("Categories")]
	public class MissionBar : UserControl
	{
		#region Public Members

		[Browsable(false)]
		public MissionBarCategoryCollection Categories
		{
			get { return _categoriesCollection; }
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Private method, handles of any of the navigation items clicked
		/// </summary>
		private void linkClicked(object sender, NavBarLinkEventArgs e)
		{
			// Handle the item selected status
			if (_itemClickedEvent != null)
			{
				// Make sure we get the correct class
				MissionBarItem missionBarItem = e.Link.Item.Tag as MissionBarItem;
				// RearrangeAllGroups sets the Tag, so a link whose item has no MissionBarItem Tag
				// is ignored. With no ItemClick subscriber the handler does nothing at all, not
				// even the highlight.
				if (missionBarItem != null)
				{
					// handle the selected item appearance
					if (missionBarItem.ItemSelectable)
						HandleSelectedItemAppearance(e.Link.Item);

					// Create the args
					MissionBarEventArgs args = new MissionBarEventArgs(missionBarItem);

					// notify the app
					_itemClickedEvent(this, args);
				}
			}
		}

		/// <summary>Handle the applicable appearance effects</summary>
		private void HandleSelectedItemAppearance(NavBarItem inNavBarItem)
		{
			if (inNavBarItem != null)
			{
				// The previous item takes the new item's color as it was before highlighting. For
				// example, if the new item is SteelBlue, the old black item goes back to
				// SteelBlue.
				if (_lastSelectedNavBarItem != null)
					_lastSelectedNavBarItem.Appearance.ForeColor = inNavBarItem.Appearance.ForeColor;

				inNavBarItem.Appearance.ForeColor = Color.Black;
				_lastSelectedNavBarItem = inNavBarItem;
			}
		}

		/// <summary>Rebuilds all groups and items from the categories</summary>
		public void RearrangeAllGroups()
		{
			// Clear out the existing links
			uxNavBarControl.Groups.Clear();
			// Groups and items are both rebuilt from scratch, so each call shows the current
			// Categories collection in its order.
			uxNavBarControl.Items.Clear();

			// Walk each category
			foreach (MissionBarCategory category in _categoriesCollection)
			{
				NavBarGroup navBarGroup = uxNavBarControl.Groups.Add();
				navBarGroup.Name = category.CategoryName;
				navBarGroup.Caption = category.CategoryName;
				navBarGroup.Expanded = true;
				navBarGroup.GroupStyle = NavBarGroupStyle.SmallIconsText;
				navBarGroup.Tag = category;
				navBarGroup.Appearance.Font = _fontGroup;
				navBarGroup.AppearanceHotTracked.Font = _fontGroup;
				navBarGroup.AppearancePressed.Font = _fontGroup;
				
				// Walk each item
				foreach (MissionBarItem item in category.Items)
				{
					NavBarItem navBarItem = uxNavBarControl.Items.Add();
					// Index 0 is the only image loaded into uxMissionBarImageList, and an item's
					// own Image, if set, overrides it below.
					navBarItem.SmallImageIndex = 0;
					navBarItem.Caption = item.ItemName;
					navBarItem.Name = item.ItemName;
					navBarItem.Tag = item;
					navBarItem.Enabled = item.Enabled;
					// Item styling is copied only when the item carries a font; otherwise the
					// skin's defaults apply.
					if (item.Font != null)
					{
						navBarItem.Appearance.Font = item.Font;
						navBarItem.AppearanceHotTracked.Font = item.FontHotTracked;
						navBarItem.AppearanceDisabled.Font = item.Font;
						navBarItem.AppearancePressed.Font = item.FontPressed;
						navBarItem.Appearance.ForeColor = item.Color;
						navBarItem.AppearanceHotTracked.ForeColor = item.ColorHotTracked;
						navBarItem.AppearancePressed.ForeColor = item.ColorPressed;
					}
					if (item.Image != null)
						navBarItem.SmallImage = item.Image;
					
					navBarGroup.ItemLinks.Add(navBarItem);
				}
			}
		}

		/// <summary>Call after rearinging all items to get the selection</summary>
		public void SetSelectdItem(string inItemName)
		{
			// Every item with a matching name is highlighted in turn, so with duplicate names only
			// the last match stays black. ItemSelectable is not checked here.
			foreach (NavBarItem navBarItem in uxNavBarControl.Items)
			{
				MissionBarItem missionBarItem = navBarItem.Tag as MissionBarItem;
				if ((missionBarItem != null) && (missionBarItem.ItemName == inItemName))
				{
					// handle the selected item appearance
					HandleSelectedItemAppearance(navBarItem);
				}
			}
		}

		#endregion

		/// <summary>
		/// Remove all the catagories
		/// </summary>
		public void RemoveCatagories()
		{
			// Only the collection is replaced. The bar keeps showing the old groups until
			// RearrangeAllGroups runs, and references taken earlier from Categories still point to
			// the old collection.
			_categoriesCollection = new MissionBarCategoryCollection();
		}

		#region Delegates

		/// <summary>Delegate - passes item clicked in the bar</summary>
		public delegate void MissionBarItemClickEventHandler(object sender, MissionBarEventArgs e);

		#endregion

		public event MissionBarItemClickEventHandler ItemClick
		{
			add { _itemClickedEvent += value; }
			remove { _itemClickedEvent -= value; }
		}

		#region Private Instance Members

		private event MissionBarItemClickEventHandler _itemClickedEvent;
		private MissionBarCategoryCollection _categoriesCollection;
		/// <summary>
		/// The item currently highlighted, kept so its color can be restored when another item is
		/// selected.
		/// </summary>
		private NavBarItem _lastSelectedNavBarItem;
		private readonly Font _fontGroup;

		#endregion

		#region Constructor

		public MissionBar()
		{
			// GUI
			InitializeComponent();
			// One bold font shared by the normal, hot-tracked and pressed appearance of every
			// group.
			_fontGroup = new Font("Tahoma", 9F, FontStyle.Bold);

			// Stuff
			_categoriesCollection = new MissionBarCategoryCollection();

			// settings
			uxNavBarControl.AllowDrop = false;
			uxNavBarControl.SmallImages = uxMissionBarImageList;

			// Delegate events
			uxNavBarControl.LinkClicked += new NavBarLinkEventHandler(linkClicked);
		}

		#endregion

		#region InitializeComponent

		private System.Windows.Forms.ImageList uxMissionBarImageList;
		private DevExpress.XtraNavBar.NavBarControl uxNavBarControl;
		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MissionBar));
			this.uxMissionBarImageList = new System.Windows.Forms.ImageList(this.components);
			this.uxNavBarControl = new DevExpress.XtraNavBar.NavBarControl();
			((System.ComponentModel.ISupportInitialize)(this.uxNavBarControl)).BeginInit();
			this.SuspendLayout();
			// 
			// uxMissionBarImageList
			// 
			this.uxMissionBarImageList.Images.Add((System.Drawing.Image)(resources.GetObject("uxMissionBarImageList.Image")));
			this.uxMissionBarImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.uxMissionBarImageList.Images.SetKeyName(0, "");
			// 
			// uxNavBarControl
			// 
			this.uxNavBarControl.ActiveGroup = null;
			this.uxNavBarControl.Appearance.GroupBackground.BackColor = System.Drawing.Color.Transparent;
			this.uxNavBarControl.Appearance.GroupBackground.Options.UseBackColor = true;
			this.uxNavBarControl.BackColor = System.Drawing.Color.Transparent;
			this.uxNavBarControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uxNavBarControl.DragDropFlags = DevExpress.XtraNavBar.NavBarDragDrop.None;
			this.uxNavBarControl.Location = new System.Drawing.Point(0, 0);
			this.uxNavBarControl.LookAndFeel.SkinName = "Money Twins";
			this.uxNavBarControl.LookAndFeel.UseDefaultLookAndFeel = false;
			this.uxNavBarControl.Name = "uxNavBarControl";
			this.uxNavBarControl.Size = new System.Drawing.Size(150, 150);
			this.uxNavBarControl.SkinExplorerBarViewScrollStyle = DevExpress.XtraNavBar.SkinExplorerBarViewScrollStyle.ScrollBar;
			this.uxNavBarControl.StoreDefaultPaintStyleName = true;
			this.uxNavBarControl.TabIndex = 0;
			this.uxNavBarControl.Text = "navBarControl1";
			// 
			// MissionBar
			// 
			this.Controls.Add(this.uxNavBarControl);
			this.Name = "MissionBar";
			((System.ComponentModel.ISupportInitialize)(this.uxNavBarControl)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
