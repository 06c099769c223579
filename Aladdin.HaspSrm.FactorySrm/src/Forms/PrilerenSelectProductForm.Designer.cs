using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.HaspSrm.Resources.ZenneLor;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    public class PrilerenSelectProductForm : AksForm
    {
        #region Constructor

        public PrilerenSelectProductForm()
        {
            this.InitializeComponent();
            // Аллоцировать ресурсы для картинок.
            uxSearchPictureBox.Image = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionInWindowsButtonsIcons.Search);
        }
        #endregion //Constructor

        #region Destructor

        /// <summary>
        /// Освобождаем ресурсы.
        /// </summary>
        /// <param name="disposing">bool disposing</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion //Destructor

        #region Method

        /// <summary>
        /// Очистить форму от всех продуктов.
        /// </summary>
        public void ClearAllProducts()
        {
            uxProductsTreeList.Nodes.Clear();
            uxSearchTextEdit.Text = String.Empty; // обнулить фильтр.
        }

        /// <summary>
        /// Принудительное обновление дерева продуктов.
        /// </summary>
        public void BeginAddProducts()
        {
            uxProductsTreeList.BeginUnboundLoad();
        }

        /// <summary>
        /// Добавить продукт.
        /// </summary>
        /// <param name="inName">Наименование продукта.</param>
        /// <param name="inScopeName">Полное наименование продукта.</param>
        /// <param name="inDescription">Описание</param>
        /// <param name="inLockType">Lock type</param>
        /// <param name="inIsProvisional">Флаг - предлагаемый продукт.</param>
        /// <param name="inParam">Внутренний параметр.</param>
        /// <returns></returns>
        public Object AddProduct(
            String inName, 
            String inScopeName, 
            String inDescription, 
            String inLockType, 
            Boolean inIsProvisional, 
            Object inParam)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode node = uxProductsTreeList.AppendNode(null, -1);
            if (node != null)
            {
                var nameForShow = inName;
                if (inName != inScopeName && inScopeName != String.Empty)
                {
                    nameForShow = String.Format("{0} [{1}]", inScopeName, inName);
                }
                node.SetValue(0, nameForShow);
                node.SetValue(1, inDescription);
                node.SetValue(2, inLockType);
                node.Tag = inParam;
            }

            return node;
        }

        /// <summary>
        /// Set visual for provisional producs\features .
        /// </summary>
        /// <param name="inProvisional"></param>
        public void SetProvisionalView(Boolean inProvisional)
        {
            uxLockTypeColumn.Visible = !inProvisional; 
        }

        /// <summary>
        /// Добавить функциональность к продукту.
        /// </summary>
        /// <param name="inOwner">Владелец (продукт).</param>
        /// <param name="inName">Наименование функциональности.</param>
        /// <param name="inDescription">Описание</param>
        /// <param name="inParam">Внутренний параметр.</param>
        public void AddFeatureToProduct(Object inOwner, String inName, String inDescription, Object inParam)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode parent = inOwner as DevExpress.XtraTreeList.Nodes.TreeListNode;
            if (parent != null)
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode node = uxProductsTreeList.AppendNode(null, parent);
                node.SetValue(0, inName);
                node.SetValue(1, inDescription);
                node.Tag = inParam;
            }
        }

        /// <summary>
        /// Конец добавлению продуктов. Снять принудительное обновление и обновить.
        /// </summary>
        public void EndAddProducts()
        {
            uxProductsTreeList.EndUnboundLoad();

            FilterProductsByName(uxSearchTextEdit.Text);
        }

        /// <summary>
        /// Вернуть выделенные элементы.
        /// </summary>
        /// <returns></returns>
        public List<ProductInfo> GetSelectedProducts()
        {
            return _selectProducts;
        }

        /// <summary>
        /// Вернуть номер выделенного элемента.
        /// </summary>
        /// <returns>Номер выделенного элемента.</returns>
        public Int32 GetSelectedItemIndex()
        {
            Int32 result = -1;

            DevExpress.XtraTreeList.TreeListMultiSelection sel = uxProductsTreeList.Selection;
            if (sel != null && sel.Count > 0)
            {
                result = uxProductsTreeList.Nodes.IndexOf(sel[0]);
            }

            return result;
        }

        /// <summary>
        /// Set focus to search edit box.
        /// </summary>
        public void SearchSetFocus()
        {
            uxSearchTextEdit.Select();
        }

        /// <summary>
        /// Установить фокус (выделенный элемент) по порядковому номеру.
        /// </summary>
        /// <param name="inItemIndex">Порядковый номер.</param>
        public void SetSelectedItemByIndex(Int32 inItemIndex)
        {
            if (uxProductsTreeList.Nodes.Count > 0 && inItemIndex < 0)
            {
                inItemIndex = 0;
            }
            if (inItemIndex >= uxProductsTreeList.Nodes.Count)
            {
                inItemIndex = uxProductsTreeList.Nodes.Count - 1;
            }

            if (inItemIndex >= 0 && uxProductsTreeList.Nodes.Count > 0)
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode elem = uxProductsTreeList.Nodes[inItemIndex];
                uxProductsTreeList.SetFocusedNode(elem);
            }
        }
        #endregion //Method

        #region Field

        /// <summary>
        /// Список выделенных элементов.
        /// </summary>
        private List<ProductInfo> _selectProducts;
        #endregion //Field

        /// <summary>
        /// Добавление продукта на сторону сервера.
        /// </summary>
        private void AddingProduct()
        {
            _selectProducts = new List<ProductInfo>();

            DevExpress.XtraTreeList.TreeListMultiSelection sel = uxProductsTreeList.Selection;
            if (sel != null && sel.Count > 0)
            {
                for (Int32 i = 0; i < sel.Count; i++)
                {
                    _selectProducts.Add(sel[i].Tag as ProductInfo);
                }
            }

            AddProductSelectProductEventArgs e = new AddProductSelectProductEventArgs();
            // Event.
            if (_addProductClick != null)
            {
                _addProductClick(this, e);
            }
            // Если были проблемы то отменяем выход
            if (e.AllowAdding)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Нажатие на кнопку "Добавить"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uxSelectButton_Click(object sender, EventArgs e)
        {
            AddingProduct();
        }
        
        /// <summary>
        /// Нажатие на кнопку "Отменить".
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uxCancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Изменение в строке поиска.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uxSearchTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            this.FilterProductsByName(uxSearchTextEdit.Text);
        }

        /// <summary>
        /// Фильтрация продуктов с именем, содержащих строку.
        /// </summary>
        /// <param name="inName">Строка для фильтрации.</param>
        private void FilterProductsByName(String inName)
        {
            Boolean visAddButton = false;
            uxProductsTreeList.BeginUnboundLoad();
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in uxProductsTreeList.Nodes)
            {
                String name = node.GetValue(0) as String;
                String description = node.GetValue(1) as String;
                if (name != null)
                {
                    node.Visible = name.IndexOf(inName, StringComparison.CurrentCultureIgnoreCase) != -1;
                }
                if (description != null)
                {
                    node.Visible |= description.IndexOf(inName, StringComparison.CurrentCultureIgnoreCase) != -1;
                }

                if (node.Visible)
                {
                    visAddButton = true;
                }
            }
            uxSelectButton.Enabled = visAddButton;
            uxProductsTreeList.EndUnboundLoad();
        }

        /// <summary>
        /// Изменение размера формы.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrilerenSelectProductForm_Resize(object sender, EventArgs e)
        {
            uxButtonsGroupControl.Left = uxBottomPanel.Right / 2 - uxButtonsGroupControl.Size.Width / 2;

            // Event.
            if (_resizeForm != null)
            {
                _resizeForm(this, null);
            }
        }

        #region Events

        /// <summary>
        /// Обработчик события перед началом добавления продукта в на сторону сервера.
        /// </summary>
        public event AddProductSelectProductEventHandler AddProductClick
        {
            add { _addProductClick += value; }
            remove { _addProductClick -= value; }
        }
        private AddProductSelectProductEventHandler _addProductClick;

        /// <summary>
        /// Изменение "layout" формы.
        /// </summary>
        public event ResizeFormEventHandler ResizeForm
        {
            add { _resizeForm += value; }
            remove { _resizeForm -= value; }
        }
        private ResizeFormEventHandler _resizeForm;

        /// <summary>
        /// Установка размера формы.
        /// </summary>
        public event SetFormSizeHandler SetFormSize
        {
            add { _setFormSize += value; }
            remove { _setFormSize -= value; }
        }
        private SetFormSizeHandler _setFormSize;

        #endregion Events

        /// <summary>
        /// Загрузка формы.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrilerenSelectProductForm_Load(object sender, EventArgs e)
        {
            // Event.
            if (_setFormSize != null)
            {
                _setFormSize();
            }
        }

        /// <summary>
        /// Двойной щелчек мышкой по элементу дерева.
        /// </summary>
        private void uxProductsTreeList_LeftButtonDoubleClickEvent(object sender, EventArgs e)
        {
            AddingProduct();
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrilerenSelectProductForm));
            this.uxProductsTreeList = new Aladdin.HaspSrm.FactorySrm.Controls.AksTreeList();
            this.uxNameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxDescriptionColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxLockTypeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxSelectButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxCancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxTopPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxSearchPictureBox = new System.Windows.Forms.PictureBox();
            this.uxSearchTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.uxSearhLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.uxBottomPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxButtonsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.uxPrilerenHelpButton = new Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton();
            ((System.ComponentModel.ISupportInitialize)(this.uxProductsTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).BeginInit();
            this.uxTopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxSearchPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSearchTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).BeginInit();
            this.uxBottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxButtonsGroupControl)).BeginInit();
            this.uxButtonsGroupControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxProductsTreeList
            // 
            resources.ApplyResources(this.uxProductsTreeList, "uxProductsTreeList");
            this.uxProductsTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.uxProductsTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.uxNameColumn,
            this.uxDescriptionColumn,
            this.uxLockTypeColumn});
            this.uxProductsTreeList.Name = "uxProductsTreeList";
            this.uxProductsTreeList.OptionsMenu.EnableColumnMenu = false;
            this.uxProductsTreeList.OptionsMenu.EnableFooterMenu = false;
            this.uxProductsTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.uxProductsTreeList.OptionsSelection.MultiSelect = true;
            this.uxProductsTreeList.OptionsView.ShowButtons = false;
            this.uxProductsTreeList.OptionsView.ShowFocusedFrame = false;
            this.uxProductsTreeList.OptionsView.ShowRoot = false;
            this.uxProductsTreeList.LeftButtonDoubleClickEvent += new System.EventHandler(this.uxProductsTreeList_LeftButtonDoubleClickEvent);
            // 
            // uxNameColumn
            // 
            resources.ApplyResources(this.uxNameColumn, "uxNameColumn");
            this.uxNameColumn.FieldName = "Name";
            this.uxNameColumn.Name = "uxNameColumn";
            this.uxNameColumn.OptionsColumn.AllowEdit = false;
            this.uxNameColumn.OptionsColumn.AllowMove = false;
            // 
            // uxDescriptionColumn
            // 
            resources.ApplyResources(this.uxDescriptionColumn, "uxDescriptionColumn");
            this.uxDescriptionColumn.FieldName = "Description";
            this.uxDescriptionColumn.Name = "uxDescriptionColumn";
            this.uxDescriptionColumn.OptionsColumn.AllowEdit = false;
            this.uxDescriptionColumn.OptionsColumn.AllowMove = false;
            // 
            // uxLockTypeColumn
            // 
            resources.ApplyResources(this.uxLockTypeColumn, "uxLockTypeColumn");
            this.uxLockTypeColumn.FieldName = "Lock Type";
            this.uxLockTypeColumn.Name = "uxLockTypeColumn";
            this.uxLockTypeColumn.OptionsColumn.AllowEdit = false;
            this.uxLockTypeColumn.OptionsColumn.AllowMove = false;
            this.uxLockTypeColumn.OptionsColumn.AllowSize = false;
            this.uxLockTypeColumn.OptionsColumn.FixedWidth = true;
            // 
            // uxSelectButton
            // 
            resources.ApplyResources(this.uxSelectButton, "uxSelectButton");
            this.uxSelectButton.Name = "uxSelectButton";
            this.uxSelectButton.Click += new System.EventHandler(this.uxSelectButton_Click);
            // 
            // uxCancelButton
            // 
            this.uxCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.uxCancelButton, "uxCancelButton");
            this.uxCancelButton.Name = "uxCancelButton";
            this.uxCancelButton.Click += new System.EventHandler(this.uxCancelButton_Click);
            // 
            // uxTopPanel
            // 
            this.uxTopPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxTopPanel.Controls.Add(this.uxSearchPictureBox);
            this.uxTopPanel.Controls.Add(this.uxSearchTextEdit);
            this.uxTopPanel.Controls.Add(this.uxSearhLabelControl);
            this.uxTopPanel.Controls.Add(this.uxProductsTreeList);
            resources.ApplyResources(this.uxTopPanel, "uxTopPanel");
            this.uxTopPanel.Name = "uxTopPanel";
            // 
            // uxSearchPictureBox
            // 
            this.uxSearchPictureBox.ErrorImage = null;
            resources.ApplyResources(this.uxSearchPictureBox, "uxSearchPictureBox");
            this.uxSearchPictureBox.InitialImage = null;
            this.uxSearchPictureBox.Name = "uxSearchPictureBox";
            this.uxSearchPictureBox.TabStop = false;
            // 
            // uxSearchTextEdit
            // 
            resources.ApplyResources(this.uxSearchTextEdit, "uxSearchTextEdit");
            this.uxSearchTextEdit.Name = "uxSearchTextEdit";
            this.uxSearchTextEdit.EditValueChanged += new System.EventHandler(this.uxSearchTextEdit_EditValueChanged);
            // 
            // uxSearhLabelControl
            // 
            this.uxSearhLabelControl.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.uxSearhLabelControl.Appearance.ForeColor = System.Drawing.SystemColors.Desktop;
            this.uxSearhLabelControl.Appearance.Options.UseFont = true;
            this.uxSearhLabelControl.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.uxSearhLabelControl, "uxSearhLabelControl");
            this.uxSearhLabelControl.Name = "uxSearhLabelControl";
            // 
            // uxBottomPanel
            // 
            this.uxBottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxBottomPanel.Controls.Add(this.uxButtonsGroupControl);
            resources.ApplyResources(this.uxBottomPanel, "uxBottomPanel");
            this.uxBottomPanel.Name = "uxBottomPanel";
            // 
            // uxButtonsGroupControl
            // 
            this.uxButtonsGroupControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxButtonsGroupControl.Controls.Add(this.uxPrilerenHelpButton);
            this.uxButtonsGroupControl.Controls.Add(this.uxCancelButton);
            this.uxButtonsGroupControl.Controls.Add(this.uxSelectButton);
            resources.ApplyResources(this.uxButtonsGroupControl, "uxButtonsGroupControl");
            this.uxButtonsGroupControl.Name = "uxButtonsGroupControl";
            // 
            // uxPrilerenHelpButton
            // 
            resources.ApplyResources(this.uxPrilerenHelpButton, "uxPrilerenHelpButton");
            this.uxPrilerenHelpButton.Name = "uxPrilerenHelpButton";
            this.uxPrilerenHelpButton.TopicID = AksHelpTopicIDMapper.HelpTopicID.AddProducts;
            // 
            // PrilerenSelectProductForm
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.BackColor2 = System.Drawing.Color.White;
            this.Appearance.BorderColor = System.Drawing.Color.Black;
            this.Appearance.ForeColor = System.Drawing.Color.Black;
            this.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseBorderColor = true;
            this.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.uxBottomPanel);
            this.Controls.Add(this.uxTopPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrilerenSelectProductForm";
            this.Load += new System.EventHandler(this.PrilerenSelectProductForm_Load);
            this.Resize += new System.EventHandler(this.PrilerenSelectProductForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.uxProductsTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).EndInit();
            this.uxTopPanel.ResumeLayout(false);
            this.uxTopPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxSearchPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSearchTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).EndInit();
            this.uxBottomPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxButtonsGroupControl)).EndInit();
            this.uxButtonsGroupControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton uxPrilerenHelpButton;
        private DevExpress.XtraEditors.PanelControl uxBottomPanel;
        private DevExpress.XtraEditors.GroupControl uxButtonsGroupControl;
        private DevExpress.XtraEditors.SimpleButton uxCancelButton;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxDescriptionColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxLockTypeColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxNameColumn;
        private Aladdin.HaspSrm.FactorySrm.Controls.AksTreeList uxProductsTreeList;
        private System.Windows.Forms.PictureBox uxSearchPictureBox;
        private DevExpress.XtraEditors.TextEdit uxSearchTextEdit;
        private DevExpress.XtraEditors.LabelControl uxSearhLabelControl;
        private DevExpress.XtraEditors.SimpleButton uxSelectButton;
        private DevExpress.XtraEditors.PanelControl uxTopPanel;
    }

    #region Class

    /// <summary>
    /// Аргументы события для режима добавления продукта.
    /// </summary>
    public class AddProductSelectProductEventArgs : EventArgs
    {
        /// <summary>
        /// Разрешено добавление продукта.
        /// </summary>
        public Boolean AllowAdding
        {
            get { return this._allowAdding; }
            set { this._allowAdding = value; }
        }
        private Boolean _allowAdding;
    }

    #endregion
}
