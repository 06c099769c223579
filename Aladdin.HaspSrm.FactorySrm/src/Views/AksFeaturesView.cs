/*
 * Shows features as flat rows in a five-column tree list, each row holding an ID, name, status,
 * description and version plus a caller-supplied tag object. Callers fill the list by calling
 * BeginAddFeatures, then AddFeature for each row, then EndAddFeatures. They read rows back by
 * selection or by index. Focus changes and left double clicks on the list are re-raised through
 * the view's own events, with the view as sender. The ID column sorts by number through a custom
 * compare handler, and a custom paint helper draws the rows.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using Aladdin.HaspSrm.FactorySrm;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.Utilities.AksUtils;


namespace Aladdin.HaspSrm.FactorySrm.Views
{
  public sealed class AksFeaturesView : AksActionBarViewBase
  {
    #region Events

    public event EventHandler ListItemDblClick
    {
      add { this._listItemDblClick += value; }
      remove { this._listItemDblClick -= value; }
    }

    public event EventHandler FeatureListItemAfterFocus
    {
      add { this._featureListItemAfterFocusEvent += value; }
      remove { this._featureListItemAfterFocusEvent -= value; }
    }

    #endregion Events

    #region Constructors

    public AksFeaturesView()
    {
      InitializeComponent();

      //Load actions images
      this.uxActionBar.ActionsImageList = this.uxActionsImageList;

      // The paint helper can only be attached here, after InitializeComponent has created the tree
      // list.
      this.uxFeaturesTreeList.Painter.DefaultPaintHelper = new PrilerenFeaturesViewTreeListPaintHelper();
    }

    #endregion Constructors

    #region Designer
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksFeaturesView));
      this.uxActionsImageList = new System.Windows.Forms.ImageList(this.components);
      this.uxFeaturesSelectImageList = new System.Windows.Forms.ImageList(this.components);
      this.uxFeaturesTreeList = new Aladdin.HaspSrm.FactorySrm.Controls.AksTreeList();
      this.uxFeatureIDColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.uxNameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.uxStatusColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.uxDescriptionColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.uxVersionColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.uxFeaturesToolTipController = new DevExpress.Utils.ToolTipController(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.uxLeftPanel)).BeginInit();
      this.uxLeftPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uxActionBarPanel)).BeginInit();
      this.uxActionBarPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uxFeaturesTreeList)).BeginInit();
      this.SuspendLayout();
      // 
      // uxActionBar
      // 
      resources.ApplyResources(this.uxActionBar, "uxActionBar");
      this.uxFeaturesToolTipController.SetSuperTip(this.uxActionBar, null);
      // 
      // aksHelpActionBar
      // 
      resources.ApplyResources(this.aksHelpActionBar, "aksHelpActionBar");
      this.aksHelpActionBar.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.aksHelpActionBar.Appearance.Options.UseBackColor = true;
      this.uxFeaturesToolTipController.SetSuperTip(this.aksHelpActionBar, null);
      this.aksHelpActionBar.TopicID = Aladdin.HaspSrm.FactorySrm.Utilities.AksHelpTopicIDMapper.HelpTopicID.ManageFeatures;
      // 
      // uxLeftPanel
      // 
      this.uxLeftPanel.Controls.Add(this.uxFeaturesTreeList);
      resources.ApplyResources(this.uxLeftPanel, "uxLeftPanel");
      this.uxFeaturesToolTipController.SetSuperTip(this.uxLeftPanel, null);
      // 
      // uxActionBarPanel
      // 
      resources.ApplyResources(this.uxActionBarPanel, "uxActionBarPanel");
      this.uxFeaturesToolTipController.SetSuperTip(this.uxActionBarPanel, null);
      this.uxFeaturesToolTipController.SetSuperTip(this.uxAksPagingOptions, null);
      // 
      // uxActionsImageList
      // 
      this.uxActionsImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("uxActionsImageList.ImageStream")));
      this.uxActionsImageList.TransparentColor = System.Drawing.Color.Transparent;
      this.uxActionsImageList.Images.SetKeyName(0, "");
      // 
      // uxFeaturesSelectImageList
      // 
      this.uxFeaturesSelectImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
      resources.ApplyResources(this.uxFeaturesSelectImageList, "uxFeaturesSelectImageList");
      this.uxFeaturesSelectImageList.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // uxFeaturesTreeList
      // 
      resources.ApplyResources(this.uxFeaturesTreeList, "uxFeaturesTreeList");
      this.uxFeaturesTreeList.Appearance.FocusedRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
      this.uxFeaturesTreeList.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.uxFeaturesTreeList.Appearance.HeaderPanel.Options.UseFont = true;
      this.uxFeaturesTreeList.Appearance.HideSelectionRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
      this.uxFeaturesTreeList.Appearance.SelectedRow.BackColor = System.Drawing.SystemColors.ActiveCaption;
      this.uxFeaturesTreeList.Appearance.SelectedRow.BackColor2 = System.Drawing.SystemColors.InactiveCaption;
      this.uxFeaturesTreeList.Appearance.SelectedRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
      this.uxFeaturesTreeList.Appearance.SelectedRow.Options.UseBackColor = true;
      this.uxFeaturesTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.uxFeaturesTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.uxFeatureIDColumn,
            this.uxNameColumn,
            this.uxStatusColumn,
            this.uxDescriptionColumn,
            this.uxVersionColumn});
      this.uxFeaturesTreeList.Name = "uxFeaturesTreeList";
      this.uxFeaturesTreeList.OptionsBehavior.Editable = false;
      this.uxFeaturesTreeList.OptionsBehavior.ResizeNodes = false;
      this.uxFeaturesTreeList.OptionsMenu.EnableColumnMenu = false;
      this.uxFeaturesTreeList.OptionsMenu.EnableFooterMenu = false;
      this.uxFeaturesTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.uxFeaturesTreeList.OptionsView.ShowFocusedFrame = false;
      this.uxFeaturesTreeList.OptionsView.ShowRoot = false;
      this.uxFeaturesTreeList.ToolTipController = this.uxFeaturesToolTipController;
      this.uxFeaturesTreeList.CompareNodeValues += new DevExpress.XtraTreeList.CompareNodeValuesEventHandler(this.uxFeaturesTreeList_CompareNodeValues);
      this.uxFeaturesTreeList.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.uxFeaturesTreeList_AfterFocusNode);
      this.uxFeaturesTreeList.LeftButtonDoubleClickEvent += new System.EventHandler(this.uxFeaturesTreeList_LeftButtonDoubleClickEvent);
      // 
      // uxFeatureIDColumn
      // 
      resources.ApplyResources(this.uxFeatureIDColumn, "uxFeatureIDColumn");
      this.uxFeatureIDColumn.FieldName = "ID";
      this.uxFeatureIDColumn.Name = "uxFeatureIDColumn";
      this.uxFeatureIDColumn.OptionsColumn.AllowEdit = false;
      this.uxFeatureIDColumn.OptionsColumn.AllowFocus = false;
      this.uxFeatureIDColumn.OptionsColumn.AllowMove = false;
      this.uxFeatureIDColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.uxFeatureIDColumn.OptionsColumn.ShowInCustomizationForm = false;
      // 
      // uxNameColumn
      // 
      resources.ApplyResources(this.uxNameColumn, "uxNameColumn");
      this.uxNameColumn.FieldName = "Name";
      this.uxNameColumn.Name = "uxNameColumn";
      this.uxNameColumn.OptionsColumn.AllowEdit = false;
      this.uxNameColumn.OptionsColumn.AllowFocus = false;
      this.uxNameColumn.OptionsColumn.AllowMove = false;
      this.uxNameColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.uxNameColumn.OptionsColumn.ShowInCustomizationForm = false;
      // 
      // uxStatusColumn
      // 
      resources.ApplyResources(this.uxStatusColumn, "uxStatusColumn");
      this.uxStatusColumn.FieldName = "Status";
      this.uxStatusColumn.Name = "uxStatusColumn";
      this.uxStatusColumn.OptionsColumn.AllowEdit = false;
      this.uxStatusColumn.OptionsColumn.AllowFocus = false;
      this.uxStatusColumn.OptionsColumn.AllowMove = false;
      this.uxStatusColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.uxStatusColumn.OptionsColumn.ShowInCustomizationForm = false;
      // 
      // uxDescriptionColumn
      // 
      resources.ApplyResources(this.uxDescriptionColumn, "uxDescriptionColumn");
      this.uxDescriptionColumn.FieldName = "Description";
      this.uxDescriptionColumn.Name = "uxDescriptionColumn";
      this.uxDescriptionColumn.OptionsColumn.AllowEdit = false;
      this.uxDescriptionColumn.OptionsColumn.AllowFocus = false;
      this.uxDescriptionColumn.OptionsColumn.AllowMove = false;
      this.uxDescriptionColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.uxDescriptionColumn.OptionsColumn.ShowInCustomizationForm = false;
      // 
      // uxVersionColumn
      // 
      resources.ApplyResources(this.uxVersionColumn, "uxVersionColumn");
      this.uxVersionColumn.FieldName = "Version";
      this.uxVersionColumn.Name = "uxVersionColumn";
      this.uxVersionColumn.OptionsColumn.AllowEdit = false;
      this.uxVersionColumn.OptionsColumn.AllowFocus = false;
      this.uxVersionColumn.OptionsColumn.AllowMove = false;
      this.uxVersionColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.uxVersionColumn.OptionsColumn.ShowInCustomizationForm = false;
      // 
      // AksFeaturesView
      // 
      this.Name = "AksFeaturesView";
      resources.ApplyResources(this, "$this");
      this.uxFeaturesToolTipController.SetSuperTip(this, null);
      ((System.ComponentModel.ISupportInitialize)(this.uxLeftPanel)).EndInit();
      this.uxLeftPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uxActionBarPanel)).EndInit();
      this.uxActionBarPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uxFeaturesTreeList)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion Designer

    #region Methods

    public void BeginAddFeatures()
    {
      this.uxFeaturesTreeList.BeginUnboundLoad();
    }

    public void EndAddFeatures()
    {
      this.uxFeaturesTreeList.EndUnboundLoad();
    }

    public void ClearAllFeatures()
    {
      this.uxFeaturesTreeList.Nodes.Clear();
    }

    public void AddFeature(string inID, string inName, string inStatus, string inDescription, string inVersion, object inParam)
    {
      // A null parent makes this a top-level row. The values go in by column position 0 to 4,
      // matching the order the columns are added in InitializeComponent, so reordering those
      // columns would put values under the wrong headers.
      TreeListNode node = this.uxFeaturesTreeList.AppendNode(null, -1);
      node.SetValue(0, inID);
      node.SetValue(1, inName);
      node.SetValue(2, inStatus);
      node.SetValue(3, inDescription);
      node.SetValue(4, inVersion);
      node.Tag = inParam;
    }

    public object GetSelectedFeatureTag()
    {
      object outData = null;

      DevExpress.XtraTreeList.TreeListMultiSelection tmp = this.uxFeaturesTreeList.Selection;

      // Returns null when nothing is selected.
      if (tmp != null && tmp.Count > 0 && tmp[0] != null)
      {
        outData = tmp[0].Tag;
      }

      return outData;
    }

    public int GetSelectedFeatureIndex()
    {
      int outIndex = -1;

      DevExpress.XtraTreeList.TreeListMultiSelection tmp = this.uxFeaturesTreeList.Selection;

      if (tmp != null && tmp.Count > 0)
      {
        // The position is looked up among the top-level nodes only, which is where AddFeature puts
        // every row.
        outIndex = this.uxFeaturesTreeList.Nodes.IndexOf(tmp[0]);
      }

      return outIndex;
    }

    public void SetSelectedItemByIndex(int inItemIndex)
    {
      // An index past the end is clamped to the last row. For example, with 5 rows an index of 7
      // becomes 4. With no rows the clamp gives -1, and the check below then skips the focus
      // change, as it also does for any negative input.
      if (inItemIndex >= this.uxFeaturesTreeList.Nodes.Count)
      { 
				// inItemIndex is the index of the last item
				inItemIndex = this.uxFeaturesTreeList.Nodes.Count - 1;
			}
			
			if ((inItemIndex >= 0) && (this.uxFeaturesTreeList.Nodes.Count > 0))
			{
				// Select the correct features item
				TreeListNode node = this.uxFeaturesTreeList.Nodes[inItemIndex];
				this.uxFeaturesTreeList.SetFocusedNode(node);
			}
		}

    public int GetFeaturesCount()
    {
      return this.uxFeaturesTreeList.Nodes.Count;
    }

    public object GetFeatureTagByIndex(int inIndex)
    {
      object outData = null;
      // Looks the row up by its visible index, so the row returned follows the current display
      // order. Returns null when no row is found.
      TreeListNode node = this.uxFeaturesTreeList.GetNodeByVisibleIndex(inIndex);

      if (node != null)
      {
        outData = node.Tag;
      }

      return outData;
    }
private void uxFeaturesTreeList_CompareNodeValues(object sender, DevExpress.XtraTreeList.CompareNodeValuesEventArgs e)
{
 // Only the ID column gets a custom comparison, and every other column keeps the default ordering.
 // Both values are parsed as integers, and the sign of the difference gives the order, so "9"
 // sorts before "10".
 if (e.Column.AbsoluteIndex == 0)
			{ //Sort featureTypes as numbers
			 
				int a = AksConvert.ToInt32(e.NodeValue1.ToString(), 0);
				int b = AksConvert.ToInt32(e.NodeValue2.ToString(), 0);
				e.Result = a - b;
			}
} 
    #endregion Methods

    #region Data Members
    private System.Windows.Forms.ImageList uxFeaturesSelectImageList;
    private System.Windows.Forms.ImageList uxActionsImageList;
    private Aladdin.HaspSrm.FactorySrm.Controls.AksTreeList uxFeaturesTreeList;
    private DevExpress.XtraTreeList.Columns.TreeListColumn uxFeatureIDColumn;
    private DevExpress.XtraTreeList.Columns.TreeListColumn uxDescriptionColumn;
    private DevExpress.XtraTreeList.Columns.TreeListColumn uxVersionColumn;
    private DevExpress.XtraTreeList.Columns.TreeListColumn uxNameColumn;
    private DevExpress.XtraTreeList.Columns.TreeListColumn uxStatusColumn;
    private DevExpress.Utils.ToolTipController uxFeaturesToolTipController;
    private System.ComponentModel.IContainer components;
    private EventHandler _featureListItemAfterFocusEvent;
    private EventHandler _listItemDblClick;

    #endregion Data Members

    #region Event Handlers
    private void uxFeaturesTreeList_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
    {
      if (this._featureListItemAfterFocusEvent != null)
      {
        // The view itself is passed as sender, not the tree list.
        this._featureListItemAfterFocusEvent(this, e);
      }
    }
    #endregion Event Handlers

    /// <summary>
    /// Gives the base class access to this view's tree list.
    /// </summary>
    protected override DevExpress.XtraTreeList.TreeList GetItemsList()
    {
      return this.uxFeaturesTreeList;
    }
  
    private void uxFeaturesTreeList_LeftButtonDoubleClickEvent(object sender, System.EventArgs e)
    {
      if (this._listItemDblClick != null)
      {
        this._listItemDblClick(this, e);
      }
    }
  }
}
