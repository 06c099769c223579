namespace HaspBssSample
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonGetBatches = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.gridViewBatches = new System.Windows.Forms.DataGridView();
            this.BatchesID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BatchesName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BatchesCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxBaseProductID = new System.Windows.Forms.TextBox();
            this.buttonGetProductByName = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxProductName = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonGetProductByID = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxProductID = new System.Windows.Forms.TextBox();
            this.textBoxProductsReference = new System.Windows.Forms.TextBox();
            this.buttonGetProvisionalProducts = new System.Windows.Forms.Button();
            this.buttonGetProducts = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.gridViewProducts = new System.Windows.Forms.DataGridView();
            this.ProductsId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProductsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProductsDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProductsReference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProductsStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProductsLockType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BaseProductID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CloneProtection = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProductsProduct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.buttonManageProductKeys = new System.Windows.Forms.Button();
            this.buttonGetKeyHistory = new System.Windows.Forms.Button();
            this.buttonManageFingerprint = new System.Windows.Forms.Button();
            this.buttonC2VOperations = new System.Windows.Forms.Button();
            this.buttonInsertOrder = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxOrdersReference = new System.Windows.Forms.TextBox();
            this.buttonGetNewOrders = new System.Windows.Forms.Button();
            this.buttonGetProductionOrders = new System.Windows.Forms.Button();
            this.buttonProvisionalOrders = new System.Windows.Forms.Button();
            this.buttonGetAllOrders = new System.Windows.Forms.Button();
            this.gridViewOrders = new System.Windows.Forms.DataGridView();
            this.OrdersID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrdersType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrdersNumberOfKeys = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrdersMaxActivations = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrdersDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrdersReference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrdersCreationDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrdersCustomerID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrdersOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.buttonRestoreCustomer = new System.Windows.Forms.Button();
            this.buttonObsoleteCustomer = new System.Windows.Forms.Button();
            this.buttonUpdateCustomer = new System.Windows.Forms.Button();
            this.buttonInsertCustomer = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.buttonGetCustomerByID = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxCustomerID = new System.Windows.Forms.TextBox();
            this.textBoxCustomersReference = new System.Windows.Forms.TextBox();
            this.buttonGetCustomers = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.gridViewCustomers = new System.Windows.Forms.DataGridView();
            this.CustomersID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomersName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomersPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomersFax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomersEMail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomersReference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomersAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomersZipCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomersContact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomersCustomer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxBatches = new System.Windows.Forms.ComboBox();
            this.buttonGetVersion = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBatches)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewProducts)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOrders)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewCustomers)).BeginInit();
            this.SuspendLayout();

            this.buttonGetBatches.Location = new System.Drawing.Point(6, 232);
            this.buttonGetBatches.Name = "buttonGetBatches";
            this.buttonGetBatches.Size = new System.Drawing.Size(129, 23);
            this.buttonGetBatches.TabIndex = 3;
            this.buttonGetBatches.Text = "Get Batches";
            this.buttonGetBatches.UseVisualStyleBackColor = true;
            this.buttonGetBatches.Click += new System.EventHandler(this.buttonGetBatches_Click);

            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Location = new System.Drawing.Point(15, 33);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(789, 360);
            this.tabControl1.TabIndex = 1;

            this.tabPage1.Controls.Add(this.gridViewBatches);
            this.tabPage1.Controls.Add(this.buttonGetBatches);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(781, 334);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Batches";
            this.tabPage1.UseVisualStyleBackColor = true;

            this.gridViewBatches.AllowUserToAddRows = false;
            this.gridViewBatches.AllowUserToDeleteRows = false;
            this.gridViewBatches.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridViewBatches.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewBatches.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.BatchesID,
                this.BatchesName,
                this.BatchesCode});
            this.gridViewBatches.Location = new System.Drawing.Point(6, 6);
            this.gridViewBatches.Name = "gridViewBatches";
            this.gridViewBatches.ReadOnly = true;
            this.gridViewBatches.Size = new System.Drawing.Size(769, 203);
            this.gridViewBatches.TabIndex = 2;

            this.BatchesID.HeaderText = "ID";
            this.BatchesID.Name = "BatchesID";
            this.BatchesID.ReadOnly = true;
            this.BatchesID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.BatchesName.HeaderText = "Name";
            this.BatchesName.Name = "BatchesName";
            this.BatchesName.ReadOnly = true;
            this.BatchesName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.BatchesCode.HeaderText = "Batch Code";
            this.BatchesCode.Name = "BatchesCode";
            this.BatchesCode.ReadOnly = true;
            this.BatchesCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.textBoxProductsReference);
            this.tabPage2.Controls.Add(this.buttonGetProvisionalProducts);
            this.tabPage2.Controls.Add(this.buttonGetProducts);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.gridViewProducts);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(781, 334);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Products";
            this.tabPage2.UseVisualStyleBackColor = true;

            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.textBoxBaseProductID);
            this.groupBox2.Controls.Add(this.buttonGetProductByName);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.textBoxProductName);
            this.groupBox2.Location = new System.Drawing.Point(456, 232);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(319, 80);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Get Product By Name";

            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Base Product ID:";

            this.textBoxBaseProductID.Location = new System.Drawing.Point(103, 45);
            this.textBoxBaseProductID.Name = "textBoxBaseProductID";
            this.textBoxBaseProductID.Size = new System.Drawing.Size(104, 20);
            this.textBoxBaseProductID.TabIndex = 9;

            this.buttonGetProductByName.Location = new System.Drawing.Point(213, 16);
            this.buttonGetProductByName.Name = "buttonGetProductByName";
            this.buttonGetProductByName.Size = new System.Drawing.Size(96, 23);
            this.buttonGetProductByName.TabIndex = 10;
            this.buttonGetProductByName.Text = "Get Product";
            this.buttonGetProductByName.UseVisualStyleBackColor = true;
            this.buttonGetProductByName.Click += new System.EventHandler(this.buttonGetProductByName_Click);

            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(38, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "Name:";

            this.textBoxProductName.Location = new System.Drawing.Point(103, 18);
            this.textBoxProductName.Name = "textBoxProductName";
            this.textBoxProductName.Size = new System.Drawing.Size(104, 20);
            this.textBoxProductName.TabIndex = 8;

            this.groupBox1.Controls.Add(this.buttonGetProductByID);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.textBoxProductID);
            this.groupBox1.Location = new System.Drawing.Point(186, 262);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 50);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Get Product By ID";

            this.buttonGetProductByID.Location = new System.Drawing.Point(94, 18);
            this.buttonGetProductByID.Name = "buttonGetProductByID";
            this.buttonGetProductByID.Size = new System.Drawing.Size(96, 23);
            this.buttonGetProductByID.TabIndex = 7;
            this.buttonGetProductByID.Text = "Get Product";
            this.buttonGetProductByID.UseVisualStyleBackColor = true;
            this.buttonGetProductByID.Click += new System.EventHandler(this.buttonGetProductByID_Click);

            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(21, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "ID:";

            this.textBoxProductID.Location = new System.Drawing.Point(38, 20);
            this.textBoxProductID.Name = "textBoxProductID";
            this.textBoxProductID.Size = new System.Drawing.Size(49, 20);
            this.textBoxProductID.TabIndex = 6;

            this.textBoxProductsReference.Location = new System.Drawing.Point(247, 232);
            this.textBoxProductsReference.Name = "textBoxProductsReference";
            this.textBoxProductsReference.Size = new System.Drawing.Size(139, 20);
            this.textBoxProductsReference.TabIndex = 5;

            this.buttonGetProvisionalProducts.Location = new System.Drawing.Point(6, 264);
            this.buttonGetProvisionalProducts.Name = "buttonGetProvisionalProducts";
            this.buttonGetProvisionalProducts.Size = new System.Drawing.Size(135, 23);
            this.buttonGetProvisionalProducts.TabIndex = 4;
            this.buttonGetProvisionalProducts.Text = "Get Provisional Products";
            this.buttonGetProvisionalProducts.UseVisualStyleBackColor = true;
            this.buttonGetProvisionalProducts.Click += new System.EventHandler(this.buttonGetProvisionalProducts_Click);

            this.buttonGetProducts.Location = new System.Drawing.Point(6, 232);
            this.buttonGetProducts.Name = "buttonGetProducts";
            this.buttonGetProducts.Size = new System.Drawing.Size(135, 23);
            this.buttonGetProducts.TabIndex = 3;
            this.buttonGetProducts.Text = "Get Products";
            this.buttonGetProducts.UseVisualStyleBackColor = true;
            this.buttonGetProducts.Click += new System.EventHandler(this.buttonGetProducts_Click);

            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(183, 235);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Reference:";

            this.gridViewProducts.AllowUserToAddRows = false;
            this.gridViewProducts.AllowUserToDeleteRows = false;
            this.gridViewProducts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridViewProducts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewProducts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.ProductsId,
                this.ProductsName,
                this.ProductsDescription,
                this.ProductsReference,
                this.ProductsStatus,
                this.ProductsLockType,
                this.Type,
                this.BaseProductID,
                this.CloneProtection,
                this.ProductsProduct});
            this.gridViewProducts.Location = new System.Drawing.Point(6, 6);
            this.gridViewProducts.Name = "gridViewProducts";
            this.gridViewProducts.ReadOnly = true;
            this.gridViewProducts.Size = new System.Drawing.Size(769, 203);
            this.gridViewProducts.TabIndex = 2;
            this.gridViewProducts.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridViewProducts_CellClick);

            this.ProductsId.FillWeight = 30F;
            this.ProductsId.HeaderText = "ID";
            this.ProductsId.Name = "ProductsId";
            this.ProductsId.ReadOnly = true;
            this.ProductsId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.ProductsName.HeaderText = "Name";
            this.ProductsName.Name = "ProductsName";
            this.ProductsName.ReadOnly = true;
            this.ProductsName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.ProductsDescription.FillWeight = 80F;
            this.ProductsDescription.HeaderText = "Description";
            this.ProductsDescription.Name = "ProductsDescription";
            this.ProductsDescription.ReadOnly = true;

            this.ProductsReference.FillWeight = 80F;
            this.ProductsReference.HeaderText = "Reference";
            this.ProductsReference.Name = "ProductsReference";
            this.ProductsReference.ReadOnly = true;
            this.ProductsReference.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.ProductsStatus.FillWeight = 50F;
            this.ProductsStatus.HeaderText = "Status";
            this.ProductsStatus.Name = "ProductsStatus";
            this.ProductsStatus.ReadOnly = true;
            this.ProductsStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.ProductsLockType.HeaderText = "Lock Type";
            this.ProductsLockType.Name = "ProductsLockType";
            this.ProductsLockType.ReadOnly = true;
            this.ProductsLockType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.Type.FillWeight = 50F;
            this.Type.HeaderText = "Type";
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            this.Type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.BaseProductID.HeaderText = "Base Product ID";
            this.BaseProductID.Name = "BaseProductID";
            this.BaseProductID.ReadOnly = true;
            this.BaseProductID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.CloneProtection.HeaderText = "Clone Protection";
            this.CloneProtection.Name = "CloneProtection";
            this.CloneProtection.ReadOnly = true;
            this.CloneProtection.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.ProductsProduct.HeaderText = "Product Object";
            this.ProductsProduct.Name = "ProductsProduct";
            this.ProductsProduct.ReadOnly = true;
            this.ProductsProduct.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ProductsProduct.Visible = false;

            this.tabPage3.Controls.Add(this.buttonManageProductKeys);
            this.tabPage3.Controls.Add(this.buttonGetKeyHistory);
            this.tabPage3.Controls.Add(this.buttonManageFingerprint);
            this.tabPage3.Controls.Add(this.buttonC2VOperations);
            this.tabPage3.Controls.Add(this.buttonInsertOrder);
            this.tabPage3.Controls.Add(this.label3);
            this.tabPage3.Controls.Add(this.textBoxOrdersReference);
            this.tabPage3.Controls.Add(this.buttonGetNewOrders);
            this.tabPage3.Controls.Add(this.buttonGetProductionOrders);
            this.tabPage3.Controls.Add(this.buttonProvisionalOrders);
            this.tabPage3.Controls.Add(this.buttonGetAllOrders);
            this.tabPage3.Controls.Add(this.gridViewOrders);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(781, 334);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Orders";
            this.tabPage3.UseVisualStyleBackColor = true;

            this.buttonManageProductKeys.Location = new System.Drawing.Point(497, 274);
            this.buttonManageProductKeys.Name = "buttonManageProductKeys";
            this.buttonManageProductKeys.Size = new System.Drawing.Size(129, 23);
            this.buttonManageProductKeys.TabIndex = 10;
            this.buttonManageProductKeys.Text = "Manage Product Keys";
            this.buttonManageProductKeys.UseVisualStyleBackColor = true;
            this.buttonManageProductKeys.Click += new System.EventHandler(this.buttonManageProductKeys_Click);

            this.buttonGetKeyHistory.Location = new System.Drawing.Point(646, 243);
            this.buttonGetKeyHistory.Name = "buttonGetKeyHistory";
            this.buttonGetKeyHistory.Size = new System.Drawing.Size(129, 23);
            this.buttonGetKeyHistory.TabIndex = 12;
            this.buttonGetKeyHistory.Text = "Get Key History";
            this.buttonGetKeyHistory.UseVisualStyleBackColor = true;
            this.buttonGetKeyHistory.Click += new System.EventHandler(this.buttonGetKeyHistory_Click);

            this.buttonManageFingerprint.Location = new System.Drawing.Point(497, 243);
            this.buttonManageFingerprint.Name = "buttonManageFingerprint";
            this.buttonManageFingerprint.Size = new System.Drawing.Size(129, 23);
            this.buttonManageFingerprint.TabIndex = 9;
            this.buttonManageFingerprint.Text = "Manage Fingerprint";
            this.buttonManageFingerprint.UseVisualStyleBackColor = true;
            this.buttonManageFingerprint.Click += new System.EventHandler(this.buttonManageFingerprint_Click);

            this.buttonC2VOperations.Location = new System.Drawing.Point(646, 214);
            this.buttonC2VOperations.Name = "buttonC2VOperations";
            this.buttonC2VOperations.Size = new System.Drawing.Size(129, 23);
            this.buttonC2VOperations.TabIndex = 11;
            this.buttonC2VOperations.Text = "C2V Operations";
            this.buttonC2VOperations.UseVisualStyleBackColor = true;
            this.buttonC2VOperations.Click += new System.EventHandler(this.buttonC2VOperations_Click);

            this.buttonInsertOrder.Location = new System.Drawing.Point(497, 214);
            this.buttonInsertOrder.Name = "buttonInsertOrder";
            this.buttonInsertOrder.Size = new System.Drawing.Size(129, 23);
            this.buttonInsertOrder.TabIndex = 8;
            this.buttonInsertOrder.Text = "Insert Order";
            this.buttonInsertOrder.UseVisualStyleBackColor = true;
            this.buttonInsertOrder.Click += new System.EventHandler(this.buttonInsertOrder_Click);

            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(154, 220);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Reference:";

            this.textBoxOrdersReference.Location = new System.Drawing.Point(220, 217);
            this.textBoxOrdersReference.Name = "textBoxOrdersReference";
            this.textBoxOrdersReference.Size = new System.Drawing.Size(129, 20);
            this.textBoxOrdersReference.TabIndex = 7;

            this.buttonGetNewOrders.Location = new System.Drawing.Point(6, 245);
            this.buttonGetNewOrders.Name = "buttonGetNewOrders";
            this.buttonGetNewOrders.Size = new System.Drawing.Size(129, 23);
            this.buttonGetNewOrders.TabIndex = 4;
            this.buttonGetNewOrders.Text = "Get New Orders";
            this.buttonGetNewOrders.UseVisualStyleBackColor = true;
            this.buttonGetNewOrders.Click += new System.EventHandler(this.buttonGetNewOrders_Click);

            this.buttonGetProductionOrders.Location = new System.Drawing.Point(6, 275);
            this.buttonGetProductionOrders.Name = "buttonGetProductionOrders";
            this.buttonGetProductionOrders.Size = new System.Drawing.Size(129, 23);
            this.buttonGetProductionOrders.TabIndex = 5;
            this.buttonGetProductionOrders.Text = "Get Production Orders";
            this.buttonGetProductionOrders.UseVisualStyleBackColor = true;
            this.buttonGetProductionOrders.Click += new System.EventHandler(this.buttonGetProductionOrders_Click);

            this.buttonProvisionalOrders.Location = new System.Drawing.Point(6, 305);
            this.buttonProvisionalOrders.Name = "buttonProvisionalOrders";
            this.buttonProvisionalOrders.Size = new System.Drawing.Size(129, 23);
            this.buttonProvisionalOrders.TabIndex = 6;
            this.buttonProvisionalOrders.Text = "Get Provisional  Orders";
            this.buttonProvisionalOrders.UseVisualStyleBackColor = true;
            this.buttonProvisionalOrders.Click += new System.EventHandler(this.buttonProvisionalOrders_Click);

            this.buttonGetAllOrders.Location = new System.Drawing.Point(6, 215);
            this.buttonGetAllOrders.Name = "buttonGetAllOrders";
            this.buttonGetAllOrders.Size = new System.Drawing.Size(129, 23);
            this.buttonGetAllOrders.TabIndex = 3;
            this.buttonGetAllOrders.Text = "Get All  Orders";
            this.buttonGetAllOrders.UseVisualStyleBackColor = true;
            this.buttonGetAllOrders.Click += new System.EventHandler(this.buttonGetAllOrders_Click);

            this.gridViewOrders.AllowUserToAddRows = false;
            this.gridViewOrders.AllowUserToDeleteRows = false;
            this.gridViewOrders.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridViewOrders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewOrders.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.OrdersID,
                this.OrdersType,
                this.OrderStatus,
                this.OrdersNumberOfKeys,
                this.OrdersMaxActivations,
                this.OrdersDescription,
                this.OrdersReference,
                this.OrdersCreationDate,
                this.OrdersCustomerID,
                this.OrdersOrder});
            this.gridViewOrders.Location = new System.Drawing.Point(6, 6);
            this.gridViewOrders.Name = "gridViewOrders";
            this.gridViewOrders.ReadOnly = true;
            this.gridViewOrders.Size = new System.Drawing.Size(769, 203);
            this.gridViewOrders.TabIndex = 2;
            this.gridViewOrders.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridViewOrders_CellClick);

            this.OrdersID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.OrdersID.FillWeight = 121.8275F;
            this.OrdersID.HeaderText = "ID";
            this.OrdersID.MinimumWidth = 30;
            this.OrdersID.Name = "OrdersID";
            this.OrdersID.ReadOnly = true;
            this.OrdersID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.OrdersID.Width = 30;

            this.OrdersType.FillWeight = 81.59174F;
            this.OrdersType.HeaderText = "Type";
            this.OrdersType.MinimumWidth = 20;
            this.OrdersType.Name = "OrdersType";
            this.OrdersType.ReadOnly = true;
            this.OrdersType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.OrderStatus.HeaderText = "Status";
            this.OrderStatus.Name = "OrderStatus";
            this.OrderStatus.ReadOnly = true;

            this.OrdersNumberOfKeys.FillWeight = 99.4166F;
            this.OrdersNumberOfKeys.HeaderText = "Number of Keys";
            this.OrdersNumberOfKeys.Name = "OrdersNumberOfKeys";
            this.OrdersNumberOfKeys.ReadOnly = true;
            this.OrdersNumberOfKeys.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.OrdersMaxActivations.FillWeight = 99.4166F;
            this.OrdersMaxActivations.HeaderText = "Max Activations";
            this.OrdersMaxActivations.Name = "OrdersMaxActivations";
            this.OrdersMaxActivations.ReadOnly = true;
            this.OrdersMaxActivations.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.OrdersDescription.FillWeight = 99.4166F;
            this.OrdersDescription.HeaderText = "Description";
            this.OrdersDescription.Name = "OrdersDescription";
            this.OrdersDescription.ReadOnly = true;

            this.OrdersReference.FillWeight = 99.4166F;
            this.OrdersReference.HeaderText = "Reference";
            this.OrdersReference.Name = "OrdersReference";
            this.OrdersReference.ReadOnly = true;
            this.OrdersReference.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.OrdersCreationDate.FillWeight = 99.4166F;
            this.OrdersCreationDate.HeaderText = "Creation Date";
            this.OrdersCreationDate.Name = "OrdersCreationDate";
            this.OrdersCreationDate.ReadOnly = true;
            this.OrdersCreationDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.OrdersCustomerID.FillWeight = 102.6163F;
            this.OrdersCustomerID.HeaderText = "Customer ID";
            this.OrdersCustomerID.Name = "OrdersCustomerID";
            this.OrdersCustomerID.ReadOnly = true;
            this.OrdersCustomerID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.OrdersOrder.HeaderText = "Order Object";
            this.OrdersOrder.Name = "OrdersOrder";
            this.OrdersOrder.ReadOnly = true;
            this.OrdersOrder.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.OrdersOrder.Visible = false;

            this.tabPage4.Controls.Add(this.buttonRestoreCustomer);
            this.tabPage4.Controls.Add(this.buttonObsoleteCustomer);
            this.tabPage4.Controls.Add(this.buttonUpdateCustomer);
            this.tabPage4.Controls.Add(this.buttonInsertCustomer);
            this.tabPage4.Controls.Add(this.groupBox3);
            this.tabPage4.Controls.Add(this.textBoxCustomersReference);
            this.tabPage4.Controls.Add(this.buttonGetCustomers);
            this.tabPage4.Controls.Add(this.label7);
            this.tabPage4.Controls.Add(this.gridViewCustomers);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(781, 334);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Customers";
            this.tabPage4.UseVisualStyleBackColor = true;

            this.buttonRestoreCustomer.Location = new System.Drawing.Point(646, 265);
            this.buttonRestoreCustomer.Name = "buttonRestoreCustomer";
            this.buttonRestoreCustomer.Size = new System.Drawing.Size(129, 23);
            this.buttonRestoreCustomer.TabIndex = 10;
            this.buttonRestoreCustomer.Text = "Restore Customer";
            this.buttonRestoreCustomer.UseVisualStyleBackColor = true;
            this.buttonRestoreCustomer.Click += new System.EventHandler(this.buttonRestoreCustomer_Click);

            this.buttonObsoleteCustomer.Location = new System.Drawing.Point(646, 232);
            this.buttonObsoleteCustomer.Name = "buttonObsoleteCustomer";
            this.buttonObsoleteCustomer.Size = new System.Drawing.Size(129, 23);
            this.buttonObsoleteCustomer.TabIndex = 9;
            this.buttonObsoleteCustomer.Text = "Obsolete Customer";
            this.buttonObsoleteCustomer.UseVisualStyleBackColor = true;
            this.buttonObsoleteCustomer.Click += new System.EventHandler(this.buttonObsoleteCustomer_Click);

            this.buttonUpdateCustomer.Location = new System.Drawing.Point(500, 265);
            this.buttonUpdateCustomer.Name = "buttonUpdateCustomer";
            this.buttonUpdateCustomer.Size = new System.Drawing.Size(129, 23);
            this.buttonUpdateCustomer.TabIndex = 8;
            this.buttonUpdateCustomer.Text = "Update Customer";
            this.buttonUpdateCustomer.UseVisualStyleBackColor = true;
            this.buttonUpdateCustomer.Click += new System.EventHandler(this.buttonUpdateCustomer_Click);

            this.buttonInsertCustomer.Location = new System.Drawing.Point(500, 232);
            this.buttonInsertCustomer.Name = "buttonInsertCustomer";
            this.buttonInsertCustomer.Size = new System.Drawing.Size(129, 23);
            this.buttonInsertCustomer.TabIndex = 7;
            this.buttonInsertCustomer.Text = "Insert Customer";
            this.buttonInsertCustomer.UseVisualStyleBackColor = true;
            this.buttonInsertCustomer.Click += new System.EventHandler(this.buttonInsertCustomer_Click);

            this.groupBox3.Controls.Add(this.buttonGetCustomerByID);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.textBoxCustomerID);
            this.groupBox3.Location = new System.Drawing.Point(6, 278);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(254, 50);
            this.groupBox3.TabIndex = 12;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Get Customer By ID";

            this.buttonGetCustomerByID.Location = new System.Drawing.Point(148, 14);
            this.buttonGetCustomerByID.Name = "buttonGetCustomerByID";
            this.buttonGetCustomerByID.Size = new System.Drawing.Size(96, 23);
            this.buttonGetCustomerByID.TabIndex = 5;
            this.buttonGetCustomerByID.Text = "Get Customer";
            this.buttonGetCustomerByID.UseVisualStyleBackColor = true;
            this.buttonGetCustomerByID.Click += new System.EventHandler(this.buttonGetCustomerByID_Click);

            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(11, 19);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(21, 13);
            this.label8.TabIndex = 7;
            this.label8.Text = "ID:";

            this.textBoxCustomerID.Location = new System.Drawing.Point(38, 16);
            this.textBoxCustomerID.Name = "textBoxCustomerID";
            this.textBoxCustomerID.Size = new System.Drawing.Size(104, 20);
            this.textBoxCustomerID.TabIndex = 4;

            this.textBoxCustomersReference.Location = new System.Drawing.Point(217, 234);
            this.textBoxCustomersReference.Name = "textBoxCustomersReference";
            this.textBoxCustomersReference.Size = new System.Drawing.Size(129, 20);
            this.textBoxCustomersReference.TabIndex = 6;

            this.buttonGetCustomers.Location = new System.Drawing.Point(6, 232);
            this.buttonGetCustomers.Name = "buttonGetCustomers";
            this.buttonGetCustomers.Size = new System.Drawing.Size(129, 23);
            this.buttonGetCustomers.TabIndex = 3;
            this.buttonGetCustomers.Text = "Get Customers";
            this.buttonGetCustomers.UseVisualStyleBackColor = true;
            this.buttonGetCustomers.Click += new System.EventHandler(this.buttonGetCustomers_Click);

            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(151, 237);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 13);
            this.label7.TabIndex = 7;
            this.label7.Text = "Reference:";

            this.gridViewCustomers.AllowUserToAddRows = false;
            this.gridViewCustomers.AllowUserToDeleteRows = false;
            this.gridViewCustomers.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridViewCustomers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewCustomers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.CustomersID,
                this.Status,
                this.CustomersName,
                this.CustomersPhone,
                this.CustomersFax,
                this.CustomersEMail,
                this.CustomersReference,
                this.CustomersAddress,
                this.CustomersZipCode,
                this.CustomersContact,
                this.CustomersCustomer});
            this.gridViewCustomers.Location = new System.Drawing.Point(6, 6);
            this.gridViewCustomers.Name = "gridViewCustomers";
            this.gridViewCustomers.ReadOnly = true;
            this.gridViewCustomers.Size = new System.Drawing.Size(769, 203);
            this.gridViewCustomers.TabIndex = 2;

            this.CustomersID.HeaderText = "ID";
            this.CustomersID.Name = "CustomersID";
            this.CustomersID.ReadOnly = true;
            this.CustomersID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.Status.HeaderText = "Status";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            this.Status.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.CustomersName.HeaderText = "Name";
            this.CustomersName.Name = "CustomersName";
            this.CustomersName.ReadOnly = true;
            this.CustomersName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.CustomersPhone.HeaderText = "Phone";
            this.CustomersPhone.Name = "CustomersPhone";
            this.CustomersPhone.ReadOnly = true;
            this.CustomersPhone.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.CustomersFax.HeaderText = "Fax";
            this.CustomersFax.Name = "CustomersFax";
            this.CustomersFax.ReadOnly = true;
            this.CustomersFax.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.CustomersEMail.HeaderText = "E-Mail";
            this.CustomersEMail.Name = "CustomersEMail";
            this.CustomersEMail.ReadOnly = true;
            this.CustomersEMail.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.CustomersReference.HeaderText = "Reference";
            this.CustomersReference.Name = "CustomersReference";
            this.CustomersReference.ReadOnly = true;
            this.CustomersReference.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.CustomersAddress.HeaderText = "Address";
            this.CustomersAddress.Name = "CustomersAddress";
            this.CustomersAddress.ReadOnly = true;
            this.CustomersAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.CustomersZipCode.HeaderText = "Zip Code";
            this.CustomersZipCode.Name = "CustomersZipCode";
            this.CustomersZipCode.ReadOnly = true;
            this.CustomersZipCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.CustomersContact.HeaderText = "Contact";
            this.CustomersContact.Name = "CustomersContact";
            this.CustomersContact.ReadOnly = true;
            this.CustomersContact.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.CustomersCustomer.HeaderText = "Customer Object";
            this.CustomersCustomer.Name = "CustomersCustomer";
            this.CustomersCustomer.ReadOnly = true;
            this.CustomersCustomer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CustomersCustomer.Visible = false;

            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Batch Code:";

            this.comboBoxBatches.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBatches.FormattingEnabled = true;
            this.comboBoxBatches.Location = new System.Drawing.Point(80, 6);
            this.comboBoxBatches.Name = "comboBoxBatches";
            this.comboBoxBatches.Size = new System.Drawing.Size(245, 21);
            this.comboBoxBatches.TabIndex = 0;
            this.comboBoxBatches.SelectedIndexChanged += new System.EventHandler(this.comboBoxBatches_SelectedIndexChanged);

            this.buttonGetVersion.Location = new System.Drawing.Point(675, 6);
            this.buttonGetVersion.Name = "buttonGetVersion";
            this.buttonGetVersion.Size = new System.Drawing.Size(129, 23);
            this.buttonGetVersion.TabIndex = 1;
            this.buttonGetVersion.Text = "Get Version";
            this.buttonGetVersion.UseVisualStyleBackColor = true;
            this.buttonGetVersion.Click += new System.EventHandler(this.buttonGetVersion_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(816, 401);
            this.Controls.Add(this.buttonGetVersion);
            this.Controls.Add(this.comboBoxBatches);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "HASP Business Studio Server Sample (Web)";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBatches)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewProducts)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOrders)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewCustomers)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button buttonGetBatches;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView gridViewBatches;
        private System.Windows.Forms.DataGridView gridViewProducts;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxBatches;
        private System.Windows.Forms.Button buttonGetProducts;
        private System.Windows.Forms.TextBox textBoxProductsReference;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.DataGridView gridViewOrders;
        private System.Windows.Forms.Button buttonGetProductionOrders;
        private System.Windows.Forms.Button buttonGetAllOrders;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxOrdersReference;
        private System.Windows.Forms.Button buttonGetNewOrders;
        private System.Windows.Forms.DataGridViewTextBoxColumn BatchesID;
        private System.Windows.Forms.DataGridViewTextBoxColumn BatchesName;
        private System.Windows.Forms.DataGridViewTextBoxColumn BatchesCode;
        private System.Windows.Forms.Button buttonInsertOrder;
        private System.Windows.Forms.Button buttonC2VOperations;
        private System.Windows.Forms.Button buttonGetVersion;
        private System.Windows.Forms.Button buttonManageFingerprint;
        private System.Windows.Forms.Button buttonGetKeyHistory;
        private System.Windows.Forms.TextBox textBoxProductID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxBaseProductID;
        private System.Windows.Forms.Button buttonGetProductByName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxProductName;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonGetProductByID;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TextBox textBoxCustomersReference;
        private System.Windows.Forms.Button buttonGetCustomers;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DataGridView gridViewCustomers;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button buttonGetCustomerByID;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBoxCustomerID;
        private System.Windows.Forms.Button buttonInsertCustomer;
        private System.Windows.Forms.Button buttonUpdateCustomer;
        private System.Windows.Forms.Button buttonObsoleteCustomer;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProductsId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProductsName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProductsDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProductsReference;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProductsStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProductsLockType;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn BaseProductID;
        private System.Windows.Forms.DataGridViewTextBoxColumn CloneProtection;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProductsProduct;
        private System.Windows.Forms.Button buttonRestoreCustomer;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomersID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomersName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomersPhone;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomersFax;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomersEMail;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomersReference;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomersAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomersZipCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomersContact;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomersCustomer;
        private System.Windows.Forms.Button buttonGetProvisionalProducts;
        private System.Windows.Forms.Button buttonProvisionalOrders;
        private System.Windows.Forms.Button buttonManageProductKeys;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrdersID;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrdersType;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrdersNumberOfKeys;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrdersMaxActivations;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrdersDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrdersReference;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrdersCreationDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrdersCustomerID;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrdersOrder;
    }
}
