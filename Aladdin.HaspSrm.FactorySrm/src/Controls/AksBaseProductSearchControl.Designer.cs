using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Data;
using DevExpress.XtraTreeList.Nodes;

namespace Aladdin.HaspSrm.FactorySrm.Controls
{
    public class AksBaseProductSearchControl : XtraUserControl
    {
        private EventHandler _listItemClickEvent = null;

        public event EventHandler ListItemClick
        {
            add { _listItemClickEvent += value; }
            remove { _listItemClickEvent -= value; }
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        #region Component Designer generated code

        public AksBaseProductSearchControl()
        {
            InitializeComponent();
        }

        public void BeginAddBaseProducts()
        {
            uxBaseProductTreeList.BeginUnboundLoad();
        }

        public void EndAddBaseProducts()
        {
            uxBaseProductTreeList.EndUnboundLoad();
        }

        public void ClearAllBaseProducts()
        {
            uxBaseProductTreeList.Nodes.Clear();
        }

        public void AddBaseProduct( int inScopeId, 
                                    string inName,
                                    string inReference,
                                    string inDescription,
                                    BaseProductInfo inTag)
        {
            TreeListNode aNode = uxBaseProductTreeList.AppendNode(null, -1);

            aNode.SetValue(0, inScopeId);
            aNode.SetValue(1, inName);
            aNode.SetValue(2, inReference);
            aNode.SetValue(3, inDescription);

            aNode.Tag = inTag;
        }

        public BaseProductInfo GetSelectedBaseProductTag()
        {
            BaseProductInfo aProductInfo = null;
            DevExpress.XtraTreeList.TreeListMultiSelection currSelection = 
                                                    this.uxBaseProductTreeList.Selection;
            if (currSelection != null && currSelection.Count > 0 && 
                currSelection[0] != null)
            {
                aProductInfo = currSelection[0].Tag as BaseProductInfo;
            }
            return aProductInfo;
        }

        public int GetBaseProductsCount()
        {
            int baseCnt = 0;
            if (uxBaseProductTreeList.Nodes != null)
                baseCnt = uxBaseProductTreeList.Nodes.Count;
            return baseCnt;
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = 
                new ComponentResourceManager(typeof(AksBaseProductSearchControl));
            this.uxBaseProductTreeList = new DevExpress.XtraTreeList.TreeList();
            this.uxProductIDColumn = new TreeListColumn();
            this.uxProductNameColumn = new TreeListColumn();
            this.uxProductReferenceColumn = new TreeListColumn();
            this.uxProductDescription = new TreeListColumn();
            ((System.ComponentModel.ISupportInitialize) (this.uxBaseProductTreeList)).BeginInit();
            this.SuspendLayout();

            // 
            // uxBaseProductTreeList
            //
            resources.ApplyResources(this.uxBaseProductTreeList, "uxBaseProductTreeList");
            this.uxBaseProductTreeList.BorderStyle = BorderStyles.NoBorder;
            this.uxBaseProductTreeList.Columns.AddRange(new TreeListColumn[] {
            this.uxProductIDColumn,
            this.uxProductNameColumn,
            this.uxProductReferenceColumn,
            this.uxProductDescription});
            this.uxBaseProductTreeList.Name = "uxBaseProductTreeList";
            this.uxBaseProductTreeList.OptionsBehavior.Editable = false;
            this.uxBaseProductTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.uxBaseProductTreeList.OptionsView.ShowFocusedFrame = false;
            this.uxBaseProductTreeList.OptionsView.ShowHorzLines = false;
            this.uxBaseProductTreeList.OptionsView.ShowIndicator = false;
            this.uxBaseProductTreeList.OptionsView.ShowRoot = false;
            this.uxBaseProductTreeList.MouseUp += 
                new System.Windows.Forms.MouseEventHandler(this.uxBaseProductTreeList_MouseUp);
            // 
            // uxProductIDColumn
            // 
            resources.ApplyResources(this.uxProductIDColumn, "uxProductIDColumn");
            this.uxProductIDColumn.FieldName = "ID";
            this.uxProductIDColumn.Name = "uxProductIDColumn";
            this.uxProductIDColumn.OptionsColumn.AllowEdit = false;
            this.uxProductIDColumn.OptionsColumn.AllowFocus = false;
            this.uxProductIDColumn.OptionsColumn.AllowMove = false;
            this.uxProductIDColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxProductIDColumn.OptionsColumn.ReadOnly = true;
            this.uxProductIDColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.uxProductIDColumn.UnboundType = UnboundColumnType.Integer;
            // 
            // uxProductNameColumn
            // 
            resources.ApplyResources(this.uxProductNameColumn, "uxProductNameColumn");
            this.uxProductNameColumn.FieldName = "Name";
            this.uxProductNameColumn.Name = "uxProductNameColumn";
            this.uxProductNameColumn.OptionsColumn.AllowEdit = false;
            this.uxProductNameColumn.OptionsColumn.AllowFocus = false;
            this.uxProductNameColumn.OptionsColumn.AllowMove = false;
            this.uxProductNameColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxProductNameColumn.OptionsColumn.ReadOnly = true;
            this.uxProductNameColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxProductReferenceColumn
            // 
            resources.ApplyResources(this.uxProductReferenceColumn, "uxProductReferenceColumn");
            this.uxProductReferenceColumn.FieldName = "Reference";
            this.uxProductReferenceColumn.Name = "uxProductReferenceColumn";
            this.uxProductReferenceColumn.OptionsColumn.AllowEdit = false;
            this.uxProductReferenceColumn.OptionsColumn.AllowFocus = false;
            this.uxProductReferenceColumn.OptionsColumn.AllowMove = false;
            this.uxProductReferenceColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxProductReferenceColumn.OptionsColumn.ReadOnly = true;
            this.uxProductReferenceColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxProductDescription
            // 
            resources.ApplyResources(this.uxProductDescription, "uxProductDescription");
            this.uxProductDescription.FieldName = "Description";
            this.uxProductDescription.Name = "uxProductDescription";
            this.uxProductDescription.OptionsColumn.AllowEdit = false;
            this.uxProductDescription.OptionsColumn.AllowFocus = false;
            this.uxProductDescription.OptionsColumn.AllowMove = false;
            this.uxProductDescription.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxProductDescription.OptionsColumn.ReadOnly = true;
            this.uxProductDescription.OptionsColumn.ShowInCustomizationForm = false;

            // 
            // AksBaseProductSearchControl
            //
            this.Controls.Add(this.uxBaseProductTreeList);
            this.Name = "AksBaseProductSearchControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize) (this.uxBaseProductTreeList)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private void uxBaseProductTreeList_MouseUp(object sender, MouseEventArgs e)
        {
            DevExpress.XtraTreeList.TreeListHitInfo hi = 
                uxBaseProductTreeList.CalcHitInfo(new Point(e.X, e.Y));
            if (hi.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Cell &&
                _listItemClickEvent != null)
            {
                _listItemClickEvent(this, e);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer variables

        private DevExpress.XtraTreeList.TreeList uxBaseProductTreeList;
        private TreeListColumn uxProductIDColumn;
        private TreeListColumn uxProductNameColumn;
        private TreeListColumn uxProductReferenceColumn;
        private TreeListColumn uxProductDescription;

        #endregion
    }
}
