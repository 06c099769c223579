/*
 * Shows the items of Actions as one group of icon-and-text links in a NavBarControl and raises
 * ItemClick when a link is clicked. Callers fill Actions and then call RearrangeAllActions. Later
 * changes to the collection appear only after another call, because the links are built from the
 * items as they were at that moment. Each link's Tag holds its ActionBarItem, which the click
 * handler reads back to build the event arguments.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraNavBar;
using DevExpress.XtraNavBar.ViewInfo;

namespace Aladdin.CustomControls
{
    /// <summary>
    /// Action bar control.
    /// </summary>
	public partial class ActionBar : UserControl
	{
        /// <summary>
        /// Action bar sender handle.
        /// </summary>
        public delegate void ActionBarItemClickEventHandler(Object sender, ActionBarEventArgs e);

		/// <summary>
		/// Readonly, so Actions always returns this same instance and callers edit it in place
		/// rather than replacing it.
		/// </summary>
		private readonly ActionBarItemCollection _actionsCollection;

        /// <summary>
        /// Backing delegate for ItemClick; it is null while no handler is attached, which the click
        /// handler checks before raising it.
        /// </summary>
        private event ActionBarItemClickEventHandler _itemClickedEvent;

        public ActionBar()
        {
            InitializeComponent();
            _actionsCollection = new ActionBarItemCollection();
        }

        public event ActionBarItemClickEventHandler ItemClick
        {
            add { _itemClickedEvent += value; }
            remove { _itemClickedEvent -= value; }
        }

        /// <summary>
        /// Get or set collection of action items to add on pane.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public ActionBarItemCollection Actions
        {
			get {return _actionsCollection;}
        }
        
        /// <summary>
        /// Get or set the images list.
        /// </summary>
        public ImageList ActionsImageList
        {
            // The as cast yields null when SmallImages holds something other than an ImageList.
            get { return uxNavBarControl.SmallImages as ImageList; }
            set { uxNavBarControl.SmallImages = value; }
        }

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

        /// <summary>
        /// Rearrange all added action as icons.
        /// </summary>
        public void RearrangeAllActions()
        {
            // Clearing groups and items first lets the method be called again: two calls still
            // yield one group, not duplicate links.
            uxNavBarControl.Groups.Clear();
            uxNavBarControl.Items.Clear();

            NavBarGroup actionGroup = uxNavBarControl.Groups.Add();
            actionGroup.Name = "Actions";
            actionGroup.Caption = "Actions";
            actionGroup.Expanded = true;
            actionGroup.GroupStyle = NavBarGroupStyle.SmallIconsText;
			uxNavBarControl.ActiveGroup = actionGroup;
        
            foreach (ActionBarItem actionItem in _actionsCollection)
            {
				NavBarItem item = uxNavBarControl.Items.Add();
				item.SmallImageIndex = actionItem.ImageIndex;
				item.Appearance.ForeColor = System.Drawing.Color.Black;
				item.SmallImage = actionItem.ItemImage;
				item.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
				item.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
                item.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
				item.Caption = actionItem.ItemName;
				item.Name = actionItem.ItemName;
				// Tag links the NavBarItem back to its ActionBarItem; uxNavBarControl_LinkClicked
				// relies on it to report which action was clicked.
				item.Tag = actionItem;
                item.Hint = actionItem.ToolTip;
				item.Enabled = actionItem.ItemEnabled;
				
				actionGroup.ItemLinks.Add(item);
            }

			
        }

        /// <summary>
        /// Using a parameter, find the action item in the collection and return it.
        /// </summary>
        /// <param name="inParam">Object use to search item.</param>
        /// <returns>ActionBarItem</returns>
        public ActionBarItem GetActionBarItemByParam(Object inParam)
        {
            ActionBarItem resultItem = null;

            // Returns the first match in collection order, compared through the item's
            // Param.Equals so that type's own equality applies; null when nothing matches.
            foreach (ActionBarItem item in _actionsCollection)
            {
                if (item.Param.Equals(inParam))
                {
                    resultItem = item;
                    break;
                }
            }

            return resultItem;
        }

        private void uxNavBarControl_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            if (_itemClickedEvent != null)
            {
                // The as cast returns null for a link whose Tag is not an ActionBarItem, and such
                // a click raises nothing.
                ActionBarItem selectedItem = e.Link.Item.Tag as ActionBarItem;
                if (selectedItem != null)
                {
                    ActionBarEventArgs myEvent = new ActionBarEventArgs(selectedItem);
                    _itemClickedEvent(this, myEvent);
                }
            }

            
        }
	}
}
