using DevExpress.XtraTreeList.Nodes;

namespace Aladdin.HaspSrm.FactorySrm.Views
{
    // Business studio view for the R&D activities of the vendor.
    public class AksRnDActivitiesView : AksActionBarViewBase
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.Utils.ToolTipController uxActivitiesToolTipController;
        private Aladdin.HaspSrm.FactorySrm.Controls.AksTreeList uxActivitiesTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxDateColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxActivityColumn;

        #region Constructor & destructor

        public AksRnDActivitiesView()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Activities list

        public void ClearAllActivities()
        {
            uxActivitiesTreeList.Nodes.Clear();
        }

        public void BeginAddActivities()
        {
            uxActivitiesTreeList.BeginUnboundLoad();
        }

        public void EndAddActivities()
        {
            uxActivitiesTreeList.EndUnboundLoad();
        }

        public void AddRnDActivity(string inDate, string inActivityName, object inParam)
        {
            TreeListNode vNode = uxActivitiesTreeList.AppendNode(null, -1);

            vNode.SetValue(0, inDate);
            vNode.SetValue(1, inActivityName);

            vNode.Tag = inParam;
        }

        public void SetSelectedRnDActivityByIndex(int inItemIndex)
        {
            if (inItemIndex >= uxActivitiesTreeList.Nodes.Count)
            {
                inItemIndex = uxActivitiesTreeList.Nodes.Count - 1;
            }

            if (inItemIndex >= 0 && uxActivitiesTreeList.Nodes.Count > 0)
            {
                // This will trigger unique selection.
                uxActivitiesTreeList.SetFocusedNode(uxActivitiesTreeList.Nodes[inItemIndex]);
            }
        }

        #endregion

        #region Overrides

        protected override DevExpress.XtraTreeList.TreeList GetItemsList()
        {
            return uxActivitiesTreeList;
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.uxActivitiesTreeList = new Aladdin.HaspSrm.FactorySrm.Controls.AksTreeList();
            this.uxDateColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxActivityColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxActivitiesToolTipController = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.uxActionBarPanel)).BeginInit();
            this.uxActionBarPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxLeftPanel)).BeginInit();
            this.uxLeftPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxActivitiesTreeList)).BeginInit();
            this.SuspendLayout();
            // 
            // aksHelpActionBar
            // 
            this.aksHelpActionBar.TopicID = Aladdin.HaspSrm.FactorySrm.Utilities.AksHelpTopicIDMapper.HelpTopicID.RndActivities;
            // 
            // uxLeftPanel
            // 
            this.uxLeftPanel.Controls.Add(this.uxActivitiesTreeList);
            this.uxLeftPanel.Controls.SetChildIndex(this.uxActivitiesTreeList, 0);
            // 
            // uxActivitiesTreeList
            // 
            this.uxActivitiesTreeList.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxActivitiesTreeList.Appearance.HeaderPanel.Options.UseFont = true;
            this.uxActivitiesTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxActivitiesTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.uxDateColumn,
            this.uxActivityColumn});
            this.uxActivitiesTreeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxActivitiesTreeList.Name = "uxActivitiesTreeList";
            this.uxActivitiesTreeList.OptionsBehavior.Editable = false;
            this.uxActivitiesTreeList.OptionsMenu.EnableColumnMenu = false;
            this.uxActivitiesTreeList.OptionsMenu.EnableFooterMenu = false;
            this.uxActivitiesTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.uxActivitiesTreeList.OptionsView.ShowFocusedFrame = false;
            this.uxActivitiesTreeList.OptionsView.ShowRoot = false;
            this.uxActivitiesTreeList.TabIndex = 0;
            this.uxActivitiesTreeList.ToolTipController = this.uxActivitiesToolTipController;
            // 
            // uxDateColumn
            // 
            this.uxDateColumn.Caption = "Date";
            this.uxDateColumn.FieldName = "Date";
            this.uxDateColumn.Name = "uxDateColumn";
            this.uxDateColumn.OptionsColumn.AllowEdit = false;
            this.uxDateColumn.OptionsColumn.ReadOnly = true;
            this.uxDateColumn.VisibleIndex = 0;
            this.uxDateColumn.Width = 150;
            // 
            // uxActivityColumn
            // 
            this.uxActivityColumn.Caption = "Activity";
            this.uxActivityColumn.FieldName = "Activity";
            this.uxActivityColumn.Name = "uxActivityColumn";
            this.uxActivityColumn.OptionsColumn.AllowEdit = false;
            this.uxActivityColumn.OptionsColumn.ReadOnly = true;
            this.uxActivityColumn.VisibleIndex = 1;
            this.uxActivityColumn.Width = 300;
            // 
            // AksRnDActivitiesView
            // 
            this.Name = "AksRnDActivitiesView";
            ((System.ComponentModel.ISupportInitialize)(this.uxActionBarPanel)).EndInit();
            this.uxActionBarPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxLeftPanel)).EndInit();
            this.uxLeftPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxActivitiesTreeList)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
