/*
 * Shows one protected product's data in four grids, with memory segment data shown as hex. The
 * constructor takes a Product whose ID goes into the title. Nothing is fetched until Get Product
 * Data is clicked; that handler calls GetProductDataByID on the shared Program.HaspBssService and
 * refills the grids from the returned ProductData. Each feature row gets a button cell whose Tag
 * holds that feature's license, and the cell-click handler reads it back from the Tag to open
 * LicensePropertiesForm. The only state the members share is _product, which is set once and used
 * as the key for both the title and the service call.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using HaspBssSample.www.aladdin.com;

namespace HaspBssSample
{
    /// <summary>
    /// This dialog displays Product data 
    /// </summary>
    public class ProductDataForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds one row after each successful fetch: the Get Product Data handler clears it and
        /// adds the nine product property values as a single row.
        /// </summary>
        private System.Windows.Forms.DataGridView gridViewProductProperties;
        /// <summary>
        /// Its Click event is wired to buttonGetProductData_Click in InitializeComponent, which is
        /// the only code in this form that fills any grid.
        /// </summary>
        private System.Windows.Forms.Button buttonGetProductData;
        /// <summary>
        /// The nine columns from here through CloneProtection make up gridViewProductProperties in
        /// this order. In Fill mode, space is shared by FillWeight: ID 30, Reference 80, Status and
        /// Type 50, and the rest the default 100. Those add up to 710, so ID gets about 30/710, or
        /// roughly 4 percent of the width.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderProductsID;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderProductsName;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderProductsDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderProductsReference;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderProductsStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderProductsLockType;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn BaseProductID;
        private System.Windows.Forms.DataGridViewTextBoxColumn CloneProtection;
        /// <summary>
        /// Parents all four grids and their four labels, while the Get Product Data and OK buttons
        /// sit on the form itself below it.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// The only grid with a cell-click handler; its rows are rebuilt on every successful fetch,
        /// one row per feature in the returned order.
        /// </summary>
        private System.Windows.Forms.DataGridView gridViewProductFeatures;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// DialogResult is Cancel and no Click handler is attached. When the form is shown with
        /// ShowDialog, clicking it closes the form with result Cancel.
        /// </summary>
        private System.Windows.Forms.Button buttonOK;
        /// <summary>
        /// Filled from SecureMemoryRW and placed above the RO grid (y 274 against 440), under the
        /// "Secure Memory RW:" label.
        /// </summary>
        private System.Windows.Forms.DataGridView gridViewMemoryRW;
        /// <summary>
        /// Filled from SecureMemoryRO, and cleared only when that list is present in the returned
        /// data.
        /// </summary>
        private System.Windows.Forms.DataGridView gridViewMemoryRO;
        /// <summary>
        /// The RO columns from here to DisplayColorRO and the RW set below use identical fill
        /// weights, so the two memory grids line up column for column. The eight-value rows built
        /// in the click handler follow this column order.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn IDRO;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameRO;
        private System.Windows.Forms.DataGridViewTextBoxColumn DescriptionRO;
        private System.Windows.Forms.DataGridViewTextBoxColumn OffsetRO;
        private System.Windows.Forms.DataGridViewTextBoxColumn SizeRO;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataRO;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsFreeMemoryRO;
        private System.Windows.Forms.DataGridViewTextBoxColumn DisplayColorRO;
        private System.Windows.Forms.DataGridViewTextBoxColumn IDRW;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameRW;
        private System.Windows.Forms.DataGridViewTextBoxColumn DescriptionRW;
        private System.Windows.Forms.DataGridViewTextBoxColumn OffsetRW;
        private System.Windows.Forms.DataGridViewTextBoxColumn SizeRW;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataRW;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsFreeMemoryRW;
        private System.Windows.Forms.DataGridViewTextBoxColumn DisplayColorRW;
        /// <summary>
        /// The four text columns from here to IsExcludable hold the feature values by position, and
        /// the License button column closes each row.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn FeatureID;
        private System.Windows.Forms.DataGridViewTextBoxColumn FeatureName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FeatureDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsExcludable;
        /// <summary>
        /// Its Name "License" is the key the click handler uses in Cells["License"]. If the name
        /// changed without the handler changing too, that indexer would throw an ArgumentException
        /// when rows are built.
        /// </summary>
        private System.Windows.Forms.DataGridViewButtonColumn License;
        /// <summary>
        /// Assigned only in the constructor; a null product would throw a NullReferenceException in
        /// Initialize when its ID is read.
        /// </summary>
        private readonly Product _product;

        #region Dispose and InitializeComponent

        /// <summary>
        /// The container is disposed only when disposing is true; base.Dispose then releases the
        /// form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
	    {
            // disposing is false when reached from a finalizer, and then managed objects such as
            // this container are left alone.
            if (disposing && (components != null))
            {
		        components.Dispose();
            }
            // Called whether or not disposing is true, so the base Form always gets to release its
            // own resources.
            base.Dispose(disposing);
	    }

	    /// <summary>
	    /// All four grids block adding and deleting rows, and every text column is read-only and
	    /// not sortable, so the grids only display data. Column Name values matter at run time: the
	    /// feature handler replaces cells by the name "License". Each BeginInit and SuspendLayout
	    /// call here is paired with an EndInit or ResumeLayout at the end.
	    /// </summary>
	    private void InitializeComponent()
	    {
            this.gridViewProductProperties = new System.Windows.Forms.DataGridView();
            this.OrderProductsID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderProductsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderProductsDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderProductsReference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderProductsStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderProductsLockType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BaseProductID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CloneProtection = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonGetProductData = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gridViewMemoryRO = new System.Windows.Forms.DataGridView();
            this.IDRO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NameRO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DescriptionRO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OffsetRO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SizeRO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataRO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsFreeMemoryRO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DisplayColorRO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewMemoryRW = new System.Windows.Forms.DataGridView();
            this.IDRW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NameRW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DescriptionRW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OffsetRW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SizeRW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataRW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsFreeMemoryRW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DisplayColorRW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gridViewProductFeatures = new System.Windows.Forms.DataGridView();
            this.FeatureID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FeatureName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FeatureDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsExcludable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.License = new System.Windows.Forms.DataGridViewButtonColumn();
            this.buttonOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewProductProperties)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMemoryRO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMemoryRW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewProductFeatures)).BeginInit();
            this.SuspendLayout();
            // 
            // gridViewProductProperties
            // 
            this.gridViewProductProperties.AllowUserToAddRows = false;
            this.gridViewProductProperties.AllowUserToDeleteRows = false;
            this.gridViewProductProperties.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridViewProductProperties.ColumnHeadersHeightSizeMode = 
                System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewProductProperties.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.OrderProductsID,
            this.OrderProductsName,
            this.OrderProductsDescription,
            this.OrderProductsReference,
            this.OrderProductsStatus,
            this.OrderProductsLockType,
            this.Type,
            this.BaseProductID,
            this.CloneProtection});
            this.gridViewProductProperties.Location = new System.Drawing.Point(12, 37);
            this.gridViewProductProperties.Name = "gridViewProductProperties";
            this.gridViewProductProperties.Size = new System.Drawing.Size(887, 40);
            this.gridViewProductProperties.TabIndex = 0;
            // 
            // OrderProductsID
            // 
            this.OrderProductsID.FillWeight = 30F;
            this.OrderProductsID.HeaderText = "ID";
            this.OrderProductsID.Name = "OrderProductsID";
            this.OrderProductsID.ReadOnly = true;
            this.OrderProductsID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // OrderProductsName
            // 
            this.OrderProductsName.HeaderText = "Name";
            this.OrderProductsName.Name = "OrderProductsName";
            this.OrderProductsName.ReadOnly = true;
            this.OrderProductsName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // OrderProductsDescription
            // 
            this.OrderProductsDescription.HeaderText = "Description";
            this.OrderProductsDescription.Name = "OrderProductsDescription";
            this.OrderProductsDescription.ReadOnly = true;
            this.OrderProductsDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // OrderProductsReference
            // 
            this.OrderProductsReference.FillWeight = 80F;
            this.OrderProductsReference.HeaderText = "Reference";
            this.OrderProductsReference.Name = "OrderProductsReference";
            this.OrderProductsReference.ReadOnly = true;
            this.OrderProductsReference.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // OrderProductsStatus
            // 
            this.OrderProductsStatus.FillWeight = 50F;
            this.OrderProductsStatus.HeaderText = "Status";
            this.OrderProductsStatus.Name = "OrderProductsStatus";
            this.OrderProductsStatus.ReadOnly = true;
            this.OrderProductsStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // OrderProductsLockType
            // 
            this.OrderProductsLockType.HeaderText = "Lock Type";
            this.OrderProductsLockType.Name = "OrderProductsLockType";
            this.OrderProductsLockType.ReadOnly = true;
            this.OrderProductsLockType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Type
            // 
            this.Type.FillWeight = 50F;
            this.Type.HeaderText = "Type";
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            this.Type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // BaseProductID
            // 
            this.BaseProductID.HeaderText = "Base Product ID";
            this.BaseProductID.Name = "BaseProductID";
            this.BaseProductID.ReadOnly = true;
            this.BaseProductID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CloneProtection
            // 
            this.CloneProtection.HeaderText = "Clone Protection";
            this.CloneProtection.Name = "CloneProtection";
            this.CloneProtection.ReadOnly = true;
            this.CloneProtection.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // buttonGetProductData
            // 
            this.buttonGetProductData.Location = new System.Drawing.Point(12, 617);
            this.buttonGetProductData.Name = "buttonGetProductData";
            this.buttonGetProductData.Size = new System.Drawing.Size(130, 23);
            this.buttonGetProductData.TabIndex = 1;
            this.buttonGetProductData.Text = "Get Product Data";
            this.buttonGetProductData.UseVisualStyleBackColor = true;
            this.buttonGetProductData.Click += new System.EventHandler(this.buttonGetProductData_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.gridViewMemoryRO);
            this.groupBox1.Controls.Add(this.gridViewMemoryRW);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.gridViewProductFeatures);
            this.groupBox1.Controls.Add(this.gridViewProductProperties);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(911, 590);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Product Data";
            // 
            // gridViewMemoryRO
            // 
            this.gridViewMemoryRO.AllowUserToAddRows = false;
            this.gridViewMemoryRO.AllowUserToDeleteRows = false;
            this.gridViewMemoryRO.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridViewMemoryRO.ColumnHeadersHeightSizeMode =
                System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewMemoryRO.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IDRO,
            this.NameRO,
            this.DescriptionRO,
            this.OffsetRO,
            this.SizeRO,
            this.DataRO,
            this.IsFreeMemoryRO,
            this.DisplayColorRO});
            this.gridViewMemoryRO.Location = new System.Drawing.Point(12, 440);
            this.gridViewMemoryRO.Name = "gridViewMemoryRO";
            this.gridViewMemoryRO.Size = new System.Drawing.Size(887, 137);
            this.gridViewMemoryRO.TabIndex = 9;
            // 
            // IDRO
            // 
            this.IDRO.FillWeight = 37.4843F;
            this.IDRO.HeaderText = "ID";
            this.IDRO.Name = "IDRO";
            this.IDRO.ReadOnly = true;
            this.IDRO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // NameRO
            // 
            this.NameRO.FillWeight = 80.18579F;
            this.NameRO.HeaderText = "Name";
            this.NameRO.Name = "NameRO";
            this.NameRO.ReadOnly = true;
            this.NameRO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DescriptionRO
            // 
            this.DescriptionRO.FillWeight = 80.18579F;
            this.DescriptionRO.HeaderText = "Description";
            this.DescriptionRO.Name = "DescriptionRO";
            this.DescriptionRO.ReadOnly = true;
            this.DescriptionRO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // OffsetRO
            // 
            this.OffsetRO.FillWeight = 80.18579F;
            this.OffsetRO.HeaderText = "Offset";
            this.OffsetRO.Name = "OffsetRO";
            this.OffsetRO.ReadOnly = true;
            this.OffsetRO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SizeRO
            // 
            this.SizeRO.FillWeight = 115.0997F;
            this.SizeRO.HeaderText = "Size";
            this.SizeRO.Name = "SizeRO";
            this.SizeRO.ReadOnly = true;
            this.SizeRO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DataRO
            // 
            this.DataRO.FillWeight = 115.0997F;
            this.DataRO.HeaderText = "Data";
            this.DataRO.Name = "DataRO";
            this.DataRO.ReadOnly = true;
            this.DataRO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // IsFreeMemoryRO
            // 
            this.IsFreeMemoryRO.FillWeight = 115.0997F;
            this.IsFreeMemoryRO.HeaderText = "Is Free Memory";
            this.IsFreeMemoryRO.Name = "IsFreeMemoryRO";
            this.IsFreeMemoryRO.ReadOnly = true;
            this.IsFreeMemoryRO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DisplayColorRO
            // 
            this.DisplayColorRO.FillWeight = 115.0997F;
            this.DisplayColorRO.HeaderText = "Display Color";
            this.DisplayColorRO.Name = "DisplayColorRO";
            this.DisplayColorRO.ReadOnly = true;
            this.DisplayColorRO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // gridViewMemoryRW
            // 
            this.gridViewMemoryRW.AllowUserToAddRows = false;
            this.gridViewMemoryRW.AllowUserToDeleteRows = false;
            this.gridViewMemoryRW.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridViewMemoryRW.ColumnHeadersHeightSizeMode = 
                System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewMemoryRW.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IDRW,
            this.NameRW,
            this.DescriptionRW,
            this.OffsetRW,
            this.SizeRW,
            this.DataRW,
            this.IsFreeMemoryRW,
            this.DisplayColorRW});
            this.gridViewMemoryRW.Location = new System.Drawing.Point(12, 274);
            this.gridViewMemoryRW.Name = "gridViewMemoryRW";
            this.gridViewMemoryRW.Size = new System.Drawing.Size(887, 137);
            this.gridViewMemoryRW.TabIndex = 8;
            // 
            // IDRW
            // 
            this.IDRW.FillWeight = 37.4843F;
            this.IDRW.HeaderText = "ID";
            this.IDRW.Name = "IDRW";
            this.IDRW.ReadOnly = true;
            this.IDRW.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // NameRW
            // 
            this.NameRW.FillWeight = 80.18579F;
            this.NameRW.HeaderText = "Name";
            this.NameRW.Name = "NameRW";
            this.NameRW.ReadOnly = true;
            this.NameRW.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DescriptionRW
            // 
            this.DescriptionRW.FillWeight = 80.18579F;
            this.DescriptionRW.HeaderText = "Description";
            this.DescriptionRW.Name = "DescriptionRW";
            this.DescriptionRW.ReadOnly = true;
            this.DescriptionRW.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // OffsetRW
            // 
            this.OffsetRW.FillWeight = 80.18579F;
            this.OffsetRW.HeaderText = "Offset";
            this.OffsetRW.Name = "OffsetRW";
            this.OffsetRW.ReadOnly = true;
            this.OffsetRW.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SizeRW
            // 
            this.SizeRW.FillWeight = 115.0997F;
            this.SizeRW.HeaderText = "Size";
            this.SizeRW.Name = "SizeRW";
            this.SizeRW.ReadOnly = true;
            this.SizeRW.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DataRW
            // 
            this.DataRW.FillWeight = 115.0997F;
            this.DataRW.HeaderText = "Data";
            this.DataRW.Name = "DataRW";
            this.DataRW.ReadOnly = true;
            this.DataRW.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // IsFreeMemoryRW
            // 
            this.IsFreeMemoryRW.FillWeight = 115.0997F;
            this.IsFreeMemoryRW.HeaderText = "Is Free Memory";
            this.IsFreeMemoryRW.Name = "IsFreeMemoryRW";
            this.IsFreeMemoryRW.ReadOnly = true;
            this.IsFreeMemoryRW.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DisplayColorRW
            // 
            this.DisplayColorRW.FillWeight = 115.0997F;
            this.DisplayColorRW.HeaderText = "Display Color";
            this.DisplayColorRW.Name = "DisplayColorRW";
            this.DisplayColorRW.ReadOnly = true;
            this.DisplayColorRW.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 419);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Secure Memory RO:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 253);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(106, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Secure Memory RW:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 85);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Features";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Product Properties";
            // 
            // gridViewProductFeatures
            // 
            this.gridViewProductFeatures.AllowUserToAddRows = false;
            this.gridViewProductFeatures.AllowUserToDeleteRows = false;
            this.gridViewProductFeatures.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridViewProductFeatures.ColumnHeadersHeightSizeMode = 
                System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewProductFeatures.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FeatureID,
            this.FeatureName,
            this.FeatureDescription,
            this.IsExcludable,
            this.License});
            this.gridViewProductFeatures.Location = new System.Drawing.Point(12, 106);
            this.gridViewProductFeatures.Name = "gridViewProductFeatures";
            this.gridViewProductFeatures.Size = new System.Drawing.Size(887, 139);
            this.gridViewProductFeatures.TabIndex = 0;
            this.gridViewProductFeatures.CellContentClick += 
                new System.Windows.Forms.DataGridViewCellEventHandler(this.gridViewProductFeatures_CellContentClick);
            // 
            // FeatureID
            // 
            this.FeatureID.FillWeight = 44.70393F;
            this.FeatureID.HeaderText = "Feature ID";
            this.FeatureID.Name = "FeatureID";
            this.FeatureID.ReadOnly = true;
            this.FeatureID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FeatureName
            // 
            this.FeatureName.FillWeight = 88.65482F;
            this.FeatureName.HeaderText = "Feature Name";
            this.FeatureName.Name = "FeatureName";
            this.FeatureName.ReadOnly = true;
            this.FeatureName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FeatureDescription
            // 
            this.FeatureDescription.FillWeight = 88.65482F;
            this.FeatureDescription.HeaderText = "Feature Description";
            this.FeatureDescription.Name = "FeatureDescription";
            this.FeatureDescription.ReadOnly = true;
            this.FeatureDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // IsExcludable
            // 
            this.IsExcludable.FillWeight = 88.65482F;
            this.IsExcludable.HeaderText = "Excludable";
            this.IsExcludable.Name = "IsExcludable";
            this.IsExcludable.ReadOnly = true;
            this.IsExcludable.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // License
            // 
            this.License.FillWeight = 129.6653F;
            this.License.HeaderText = "License";
            this.License.Name = "License";
            this.License.ReadOnly = true;
            this.License.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonOK.Location = new System.Drawing.Point(161, 617);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // ProductDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(935, 652);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonGetProductData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProductDataForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Product: ";
            ((System.ComponentModel.ISupportInitialize)(this.gridViewProductProperties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMemoryRO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMemoryRW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewProductFeatures)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
		
		/// <summary>
        /// Constructor for ProductDataForm
        /// </summary>
        /// <param name="product"></param>
        public ProductDataForm(Product product)
        {
           // InitializeComponent must run before Initialize, because it sets Text to "Product: "
           // and Initialize appends to that; for product ID 42 the title becomes "Product: 42".
           _product = product;
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// Initialize object
        /// </summary>
        private void Initialize()
        {
            // Runs once per form; later fetches never touch the title, so it keeps the ID the form
            // was opened with.
            Text += _product.ID.ToString(); 
        }

        /// <summary>
        /// Click button for get Product data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonGetProductData_Click(object sender, EventArgs e)
        {
            // Whatever GetProductDataByID writes through its out parameter replaces this null
            // before the status is checked.
            ProductData productData = null;
            
			// Every fetch uses the one shared service object from Program, not a new client.
			HaspBss haspBss = Program.HaspBssService;
            // productData is filled through the out parameter and is only read when the status is
            // Success.
            HaspBssStatus status = haspBss.GetProductDataByID(_product.ID, out productData);

            // On any other status no grid is touched, so rows from an earlier successful fetch
            // stay visible.
            if (status == HaspBssStatus.Success)
            {
                //clear old data from grids
                gridViewProductProperties.Rows.Clear();
                // Declared once for the handler, and given a new array on each use below.
                string[] tempProdProp ;
                string[] tempProductFeature;

                //get Product Properties
                tempProdProp = new String[] {productData.ProductProperties.ID.ToString(),
                                            productData.ProductProperties.Name,
                                            productData.ProductProperties.Description,
                                            productData.ProductProperties.Reference,
                                            productData.ProductProperties.Status.ToString(),
                                            productData.ProductProperties.LockType.ToString(),
                                            productData.ProductProperties.Type.ToString(),
                                            productData.ProductProperties.BaseProductID.ToString(),
                                            productData.ProductProperties.CloneProtection.ToString()
                };

				// The array must keep the same order as the nine columns added in
				// InitializeComponent, because Rows.Add puts one value in each column by position.
				gridViewProductProperties.Rows.Add(tempProdProp);
                
                //clear Features
                gridViewProductFeatures.Rows.Clear();

                // Get Features
                foreach (Feature feat in productData.Features)
                {
                    // The "License" text is only a placeholder; the cell in that column is
                    // replaced by a button cell just below.
                    tempProductFeature = new String[] {feat.ID.ToString(),
                                                      feat.Name,
                                                      feat.Description,
                                                      feat.IsExcludable.ToString(),
                                                      "License" //it is button name
					};
					// Because AllowUserToAddRows is false, the grid has no blank new-row line, so
					// Rows.Count - 1 below is always the row added here.
					gridViewProductFeatures.Rows.Add(tempProductFeature);

                    //add the button program
                    System.Windows.Forms.DataGridViewButtonCell btnProgram = new System.Windows.Forms.DataGridViewButtonCell();
                    // The feature's License object rides in the cell's Tag, so the click handler
                    // can open it without a second service call.
                    btnProgram.Tag = feat.License;
                    // Value is the caption drawn on the button; the click handler ignores it and
                    // reads only the Tag.
                    btnProgram.Value = "License";
                    // Swapping in the button cell by column name has to follow Rows.Add, because
                    // the row must exist before one of its cells can be replaced. The text cell
                    // holding the placeholder is discarded here.
                    gridViewProductFeatures.Rows[gridViewProductFeatures.Rows.Count - 1].Cells["License"] = btnProgram;
                }

                // Clear memory RW grid
                gridViewMemoryRW.Rows.Clear();
                
                // Get Memory RW Segments
                if (productData.SecureMemoryRW != null)
                {
                    // This grid was cleared before the null check, so a null SecureMemoryRW leaves
                    // it empty.
                    foreach (MemorySegment ms in productData.SecureMemoryRW)
                    {
                        // Data arrives as Base64 and is shown as hex; a value that is not valid
                        // Base64 makes Convert.FromBase64String throw a FormatException, and
                        // nothing in this handler catches it.
                        string[] row = new String[]
                        {
                            ms.ID.ToString(), 
                            ms.Name,
                            ms.Description, 
                            ms.Offset.ToString(), 
                            ms.Size.ToString(), 
                            ConvertBase64ToHex(ms.Data), 
                            ms.IsFreeMemory.ToString(), 
                            ms.DisplayColor.ToString()
                        };

                        // One row per segment; an empty but non-null SecureMemoryRW leaves the
                        // grid empty, just as a null one does.
                        gridViewMemoryRW.Rows.Add(row);
                    }
                }

                // Get Memory RO Segments
                if (productData.SecureMemoryRO != null)
                {
                    // Clear memory RO grid
                    gridViewMemoryRO.Rows.Clear();
                    // Unlike the RW grid, this grid is cleared only inside the null check, so a
                    // null SecureMemoryRO leaves rows from the previous fetch in place.
                    foreach (MemorySegment ms in productData.SecureMemoryRO)
                    {
                        // Same eight-field layout and conversion as the RW rows, so both memory
                        // grids show Data as hex.
                        string[] row = new String[]
                        {
                            ms.ID.ToString(), 
                            ms.Name, 
                            ms.Description, 
                            ms.Offset.ToString(), 
                            ms.Size.ToString(), 
                            ConvertBase64ToHex(ms.Data), 
                            ms.IsFreeMemory.ToString(), 
                            ms.DisplayColor.ToString()
                        };

                        // Rows are added in the order the service returned the segments, and no
                        // sorting applies because every column is NotSortable.
                        gridViewMemoryRO.Rows.Add(row);
                    }
                }
            }
            else
            {
                // Concatenating the enum status puts its member name in the message text.
                MessageBox.Show("Error occurred: " + status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Button Content CLick Event triggers License window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridViewProductFeatures_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Both indices are read from the event and refer to the grid's current rows and
            // columns.
            int row = e.RowIndex;
            int col = e.ColumnIndex;

            // A RowIndex or ColumnIndex of -1 marks a header cell, which has no row to index into.
            if ((row != -1) && (col != -1))
            {
                // The as cast yields null if the sender is not a DataGridView, and the next check
                // then skips the click.
                System.Windows.Forms.DataGridView grid = sender as System.Windows.Forms.DataGridView;
                if (grid != null)
                {
                    // Rows[row].Cells[col] picks the exact clicked cell, which for the last column
                    // is the button cell installed in the fetch handler.
                    DataGridViewCell celll = grid.Rows[row].Cells[col];
                    // Only button cells carrying a LicenseProperties Tag react, so clicks on the
                    // text columns do nothing.
                    if (celll is DataGridViewButtonCell)
                    {
                        // The Tag comes from feat.License. If that value is null or is not a
                        // LicenseProperties, the click falls through and nothing opens.
                        if ((celll.Tag != null) && (celll.Tag is LicenseProperties))
                        {
                            LicenseProperties licProp = celll.Tag as LicenseProperties;

                            // ShowDialog is modal, so this grid is blocked until the license
                            // window closes.
                            LicensePropertiesForm licPropForm = new LicensePropertiesForm(licProp, false);
                            // The dialog's result is ignored, so the feature grid looks the same
                            // whatever the license window returns.
                            licPropForm.ShowDialog();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Converts a Base64 string to a hex string
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string ConvertBase64ToHex(string input)
        {
            // Null or empty input returns an empty string without decoding.
            string output = string.Empty;
            // IsNullOrEmpty sends both null and "" straight to the return of an empty string, so
            // segments without data show a blank Data cell.
            if (!string.IsNullOrEmpty(input))
            {
                // Input whose length is not a multiple of four, such as "AQL", makes
                // FromBase64String throw a FormatException, which reaches the calling click
                // handler.
                byte[] bytes = Convert.FromBase64String(input);

                // Appends one two-character pair per byte in order, so the first byte of the
                // segment is the leftmost pair in the result.
                for (int i = 0; i < bytes.Length; i++)
                {
                    // "X2" gives two uppercase hex digits per byte, so the output is twice as long
                    // as the byte count; for example "AQL/" decodes to 01 02 FF and returns
                    // "0102FF".
                    output += bytes[i].ToString("X2"); // hex format
                }
            }
            // The hex digits have no separators or prefix, so each byte starts at an even
            // character index; for example, "0102FF" splits back into 01, 02 and FF.
            return output;
        }
    }
}
