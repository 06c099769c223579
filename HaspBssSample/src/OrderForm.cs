/*
 * Shows one order's products and turns each button click into one of two things: a call on the
 * HaspBss service read from Program.HaspBssService, keyed by the order's ID, or a child dialog
 * that is given the same Order object. Each service call returns a HaspBssStatus. Only RESULT_OK
 * takes the success path; any other value is shown in an error box with the status name appended.
 * Apart from the order itself, the only state kept between clicks is the grid's rows, which are
 * rebuilt each time products are fetched. A successful delete closes the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using HaspBssSample.www.aladdin.com;

namespace HaspBssSample
{
    public class OrderForm : Form
    {
        private System.ComponentModel.IContainer components;
        private DataGridView gridViewOrderProducts;
        private Button buttonGetOrderProducts;
        private Button buttonGetProductKeys;
        private Button buttonGenerateProductKeys;
        private Button buttonFinalizeOrder;
        private Button buttonAddProductsToOrder;
        private Button buttonProduceOrder;
        private Button buttonDeleteThisOrder;
        private Button buttonManageHASPKeys;
        private DataGridViewTextBoxColumn OrderProductsID;
        private DataGridViewTextBoxColumn OrderProductsName;
        private DataGridViewTextBoxColumn OrderProductsDescription;
        private DataGridViewTextBoxColumn OrderProductsReference;
        private DataGridViewTextBoxColumn OrderProductsStatus;
        private DataGridViewTextBoxColumn OrderProductsLockType;
        private DataGridViewTextBoxColumn Type;
        private DataGridViewTextBoxColumn BaseProductID;
        private DataGridViewTextBoxColumn CloneProtection;
        private Button buttonAddCustomerToOrder;
        private Button buttonGetAvailableKeyTypes;
        private Button buttonGetCustomer;
        private Button buttonProduceProvisionalOrder;
        private Button buttonUnfinalizeOrder;

        /// <summary>
        /// Assigned once in the constructor. Its ID keys every service call, it is handed to every
        /// child dialog, and its Type decides whether the HASP key dialog may open.
        /// </summary>
        private readonly Order _order;

        public OrderForm(Order order)
        {
            _order = order;
            InitializeComponent();
            // Must run after InitializeComponent, because the designer code sets Text to "Order: "
            // and Initialize appends to it; for ID 42 the title becomes "Order: 42". In the
            // reverse order the designer would overwrite the ID.
            Initialize();
        }

        #region Initialization

        private void Initialize()
        {
            Text += _order.ID;
        }

        #endregion

        /// <summary>
        /// The container is disposed only on an explicit Dispose call, not from the finalizer; the
        /// null check covers a form whose container was never created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The grid does not let users add or delete rows, and every column is read-only and
        /// unsortable, so its rows change only through the product fetch. The Free Parameters, Free
        /// Memory Segments and Exclude Features buttons are locals, so after this method they are
        /// reachable only through Controls and their Click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridViewOrderProducts = new DataGridView();
            this.OrderProductsID = new DataGridViewTextBoxColumn();
            this.OrderProductsName = new DataGridViewTextBoxColumn();
            this.OrderProductsDescription = new DataGridViewTextBoxColumn();
            this.OrderProductsReference = new DataGridViewTextBoxColumn();
            this.OrderProductsStatus = new DataGridViewTextBoxColumn();
            this.OrderProductsLockType = new DataGridViewTextBoxColumn();
            this.Type = new DataGridViewTextBoxColumn();
            this.BaseProductID = new DataGridViewTextBoxColumn();
            this.CloneProtection = new DataGridViewTextBoxColumn();
            this.buttonGetOrderProducts = new Button();
            this.buttonGetProductKeys = new Button();
            this.buttonGenerateProductKeys = new Button();
            this.buttonFinalizeOrder = new Button();
            this.buttonAddProductsToOrder = new Button();
            this.buttonProduceOrder = new Button();
            this.buttonDeleteThisOrder = new Button();
            this.buttonManageHASPKeys = new Button();
            this.buttonAddCustomerToOrder = new Button();
            this.buttonGetAvailableKeyTypes = new Button();
            this.buttonGetCustomer = new Button();
            this.buttonProduceProvisionalOrder = new Button();
            this.buttonUnfinalizeOrder = new Button();
            Button buttonFreeParameters = new Button();
            Button buttonFreeMemorySegments = new Button();
            Button buttonExcludeFeatures = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOrderProducts)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonFreeParameters
            // 
            buttonFreeParameters.Location = new Point(467, 237);
            buttonFreeParameters.Name = "buttonFreeParameters";
            buttonFreeParameters.Size = new Size(130, 23);
            buttonFreeParameters.TabIndex = 4;
            buttonFreeParameters.Text = "Free Parameters";
            buttonFreeParameters.UseVisualStyleBackColor = true;
            buttonFreeParameters.Click += new EventHandler(this.buttonFreeParameters_Click);
            // 
            // buttonFreeMemorySegments
            // 
            buttonFreeMemorySegments.Location = new Point(467, 275);
            buttonFreeMemorySegments.Name = "buttonFreeMemorySegments";
            buttonFreeMemorySegments.Size = new Size(130, 23);
            buttonFreeMemorySegments.TabIndex = 9;
            buttonFreeMemorySegments.Text = "Free Memory Segments";
            buttonFreeMemorySegments.UseVisualStyleBackColor = true;
            buttonFreeMemorySegments.Click += new EventHandler(this.buttonFreeMemorySegments_Click);
            // 
            // buttonExcludeFeatures
            // 
            buttonExcludeFeatures.Location = new Point(467, 313);
            buttonExcludeFeatures.Name = "buttonExcludeFeatures";
            buttonExcludeFeatures.Size = new Size(130, 23);
            buttonExcludeFeatures.TabIndex = 14;
            buttonExcludeFeatures.Text = "Exclude Features";
            buttonExcludeFeatures.UseVisualStyleBackColor = true;
            buttonExcludeFeatures.Click += new EventHandler(this.buttonExcludeFeatures_Click);
            // 
            // gridViewOrderProducts
            // 
            this.gridViewOrderProducts.AllowUserToAddRows = false;
            this.gridViewOrderProducts.AllowUserToDeleteRows = false;
            this.gridViewOrderProducts.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridViewOrderProducts.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewOrderProducts.Columns.AddRange(new DataGridViewColumn[] {
                this.OrderProductsID,
                this.OrderProductsName,
                this.OrderProductsDescription,
                this.OrderProductsReference,
                this.OrderProductsStatus,
                this.OrderProductsLockType,
                this.Type,
                this.BaseProductID,
                this.CloneProtection});
            this.gridViewOrderProducts.Location = new Point(11, 12);
            this.gridViewOrderProducts.Name = "gridViewOrderProducts";
            this.gridViewOrderProducts.Size = new Size(829, 210);
            this.gridViewOrderProducts.TabIndex = 0;
            // 
            // OrderProductsID
            // 
            this.OrderProductsID.FillWeight = 30F;
            this.OrderProductsID.HeaderText = "ID";
            this.OrderProductsID.Name = "OrderProductsID";
            this.OrderProductsID.ReadOnly = true;
            this.OrderProductsID.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // OrderProductsName
            // 
            this.OrderProductsName.HeaderText = "Name";
            this.OrderProductsName.Name = "OrderProductsName";
            this.OrderProductsName.ReadOnly = true;
            this.OrderProductsName.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // OrderProductsDescription
            // 
            this.OrderProductsDescription.HeaderText = "Description";
            this.OrderProductsDescription.Name = "OrderProductsDescription";
            this.OrderProductsDescription.ReadOnly = true;
            this.OrderProductsDescription.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // OrderProductsReference
            // 
            this.OrderProductsReference.FillWeight = 80F;
            this.OrderProductsReference.HeaderText = "Reference";
            this.OrderProductsReference.Name = "OrderProductsReference";
            this.OrderProductsReference.ReadOnly = true;
            this.OrderProductsReference.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // OrderProductsStatus
            // 
            this.OrderProductsStatus.FillWeight = 50F;
            this.OrderProductsStatus.HeaderText = "Status";
            this.OrderProductsStatus.Name = "OrderProductsStatus";
            this.OrderProductsStatus.ReadOnly = true;
            this.OrderProductsStatus.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // OrderProductsLockType
            // 
            this.OrderProductsLockType.HeaderText = "Lock Type";
            this.OrderProductsLockType.Name = "OrderProductsLockType";
            this.OrderProductsLockType.ReadOnly = true;
            this.OrderProductsLockType.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Type
            // 
            this.Type.FillWeight = 50F;
            this.Type.HeaderText = "Type";
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            this.Type.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // BaseProductID
            // 
            this.BaseProductID.HeaderText = "Base Product ID";
            this.BaseProductID.Name = "BaseProductID";
            this.BaseProductID.ReadOnly = true;
            this.BaseProductID.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // CloneProtection
            // 
            this.CloneProtection.HeaderText = "Clone Protection";
            this.CloneProtection.Name = "CloneProtection";
            this.CloneProtection.ReadOnly = true;
            this.CloneProtection.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // buttonGetOrderProducts
            // 
            this.buttonGetOrderProducts.Location = new Point(12, 237);
            this.buttonGetOrderProducts.Name = "buttonGetOrderProducts";
            this.buttonGetOrderProducts.Size = new Size(130, 23);
            this.buttonGetOrderProducts.TabIndex = 1;
            this.buttonGetOrderProducts.Text = "Get Order Products";
            this.buttonGetOrderProducts.UseVisualStyleBackColor = true;
            this.buttonGetOrderProducts.Click += new EventHandler(this.buttonGetOrderProducts_Click);
            // 
            // buttonGetProductKeys
            // 
            this.buttonGetProductKeys.Location = new Point(159, 275);
            this.buttonGetProductKeys.Name = "buttonGetProductKeys";
            this.buttonGetProductKeys.Size = new Size(130, 23);
            this.buttonGetProductKeys.TabIndex = 7;
            this.buttonGetProductKeys.Text = "Get Product Keys";
            this.buttonGetProductKeys.UseVisualStyleBackColor = true;
            this.buttonGetProductKeys.Click += new EventHandler(this.buttonGetProductKeys_Click);
            // 
            // buttonGenerateProductKeys
            // 
            this.buttonGenerateProductKeys.Location = new Point(159, 237);
            this.buttonGenerateProductKeys.Name = "buttonGenerateProductKeys";
            this.buttonGenerateProductKeys.Size = new Size(130, 23);
            this.buttonGenerateProductKeys.TabIndex = 2;
            this.buttonGenerateProductKeys.Text = "Generate Product Keys";
            this.buttonGenerateProductKeys.UseVisualStyleBackColor = true;
            this.buttonGenerateProductKeys.Click += new EventHandler(this.buttonGenerateProductKeys_Click);
            // 
            // buttonFinalizeOrder
            // 
            this.buttonFinalizeOrder.Location = new Point(12, 275);
            this.buttonFinalizeOrder.Name = "buttonFinalizeOrder";
            this.buttonFinalizeOrder.Size = new Size(130, 23);
            this.buttonFinalizeOrder.TabIndex = 6;
            this.buttonFinalizeOrder.Text = "Finalize Order";
            this.buttonFinalizeOrder.UseVisualStyleBackColor = true;
            this.buttonFinalizeOrder.Click += new EventHandler(this.buttonFinalizeOrder_Click);
            // 
            // buttonAddProductsToOrder
            // 
            this.buttonAddProductsToOrder.Location = new Point(307, 237);
            this.buttonAddProductsToOrder.Name = "buttonAddProductsToOrder";
            this.buttonAddProductsToOrder.Size = new Size(142, 23);
            this.buttonAddProductsToOrder.TabIndex = 3;
            this.buttonAddProductsToOrder.Text = "Add Products to Order";
            this.buttonAddProductsToOrder.UseVisualStyleBackColor = true;
            this.buttonAddProductsToOrder.Click += new EventHandler(this.buttonAddProductsToOrder_Click);
            // 
            // buttonProduceOrder
            // 
            this.buttonProduceOrder.Location = new Point(307, 275);
            this.buttonProduceOrder.Name = "buttonProduceOrder";
            this.buttonProduceOrder.Size = new Size(142, 23);
            this.buttonProduceOrder.TabIndex = 8;
            this.buttonProduceOrder.Text = "Produce Order";
            this.buttonProduceOrder.UseVisualStyleBackColor = true;
            this.buttonProduceOrder.Click += new EventHandler(this.buttonProduceOrder_Click);
            // 
            // buttonDeleteThisOrder
            // 
            this.buttonDeleteThisOrder.Location = new Point(11, 351);
            this.buttonDeleteThisOrder.Name = "buttonDeleteThisOrder";
            this.buttonDeleteThisOrder.Size = new Size(130, 23);
            this.buttonDeleteThisOrder.TabIndex = 16;
            this.buttonDeleteThisOrder.Text = "Delete this Order";
            this.buttonDeleteThisOrder.UseVisualStyleBackColor = true;
            this.buttonDeleteThisOrder.Click += new EventHandler(this.buttonDeleteThisOrder_Click);
            // 
            // buttonManageHASPKeys
            // 
            this.buttonManageHASPKeys.Location = new Point(612, 237);
            this.buttonManageHASPKeys.Name = "buttonManageHASPKeys";
            this.buttonManageHASPKeys.Size = new Size(130, 23);
            this.buttonManageHASPKeys.TabIndex = 5;
            this.buttonManageHASPKeys.Text = "Manage HASP Keys";
            this.buttonManageHASPKeys.UseVisualStyleBackColor = true;
            this.buttonManageHASPKeys.Click += new EventHandler(this.buttonManageHASPKeys_Click);
            // 
            // buttonAddCustomerToOrder
            // 
            this.buttonAddCustomerToOrder.Location = new Point(612, 313);
            this.buttonAddCustomerToOrder.Name = "buttonAddCustomerToOrder";
            this.buttonAddCustomerToOrder.Size = new Size(130, 23);
            this.buttonAddCustomerToOrder.TabIndex = 15;
            this.buttonAddCustomerToOrder.Text = "Add Customer to Order";
            this.buttonAddCustomerToOrder.UseVisualStyleBackColor = true;
            this.buttonAddCustomerToOrder.Click += new EventHandler(this.buttonAddCustomerToOrder_Click);
            // 
            // buttonGetAvailableKeyTypes
            // 
            this.buttonGetAvailableKeyTypes.Location = new Point(159, 313);
            this.buttonGetAvailableKeyTypes.Name = "buttonGetAvailableKeyTypes";
            this.buttonGetAvailableKeyTypes.Size = new Size(130, 23);
            this.buttonGetAvailableKeyTypes.TabIndex = 12;
            this.buttonGetAvailableKeyTypes.Text = "Get available Key Types";
            this.buttonGetAvailableKeyTypes.UseVisualStyleBackColor = true;
            this.buttonGetAvailableKeyTypes.Click += new EventHandler(this.buttonGetAvailableKeyTypes_Click);
            // 
            // buttonGetCustomer
            // 
            this.buttonGetCustomer.Location = new Point(612, 275);
            this.buttonGetCustomer.Name = "buttonGetCustomer";
            this.buttonGetCustomer.Size = new Size(130, 23);
            this.buttonGetCustomer.TabIndex = 10;
            this.buttonGetCustomer.Text = "Get Customer";
            this.buttonGetCustomer.UseVisualStyleBackColor = true;
            this.buttonGetCustomer.Click += new EventHandler(this.buttonGetCustomer_Click);
            // 
            // buttonProduceProvisionalOrder
            // 
            this.buttonProduceProvisionalOrder.Location = new Point(307, 313);
            this.buttonProduceProvisionalOrder.Name = "buttonProduceProvisionalOrder";
            this.buttonProduceProvisionalOrder.Size = new Size(142, 23);
            this.buttonProduceProvisionalOrder.TabIndex = 13;
            this.buttonProduceProvisionalOrder.Text = "Produce Provisional Order";
            this.buttonProduceProvisionalOrder.UseVisualStyleBackColor = true;
            this.buttonProduceProvisionalOrder.Click += new EventHandler(this.buttonProduceProvisionalOrder_Click);
            // 
            // buttonUnfinalizeOrder
            // 
            this.buttonUnfinalizeOrder.Location = new Point(12, 313);
            this.buttonUnfinalizeOrder.Name = "buttonUnfinalizeOrder";
            this.buttonUnfinalizeOrder.Size = new Size(130, 23);
            this.buttonUnfinalizeOrder.TabIndex = 11;
            this.buttonUnfinalizeOrder.Text = "Unfinalize Order";
            this.buttonUnfinalizeOrder.UseVisualStyleBackColor = true;
            this.buttonUnfinalizeOrder.Click += new EventHandler(this.buttonUnfinalizeOrder_Click);
            // 
            // OrderForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(852, 385);
            this.Controls.Add(this.buttonUnfinalizeOrder);
            this.Controls.Add(buttonExcludeFeatures);
            this.Controls.Add(this.buttonGetCustomer);
            this.Controls.Add(this.buttonGetAvailableKeyTypes);
            this.Controls.Add(this.buttonAddCustomerToOrder);
            this.Controls.Add(this.buttonManageHASPKeys);
            this.Controls.Add(buttonFreeMemorySegments);
            this.Controls.Add(buttonFreeParameters);
            this.Controls.Add(this.buttonDeleteThisOrder);
            this.Controls.Add(this.buttonProduceProvisionalOrder);
            this.Controls.Add(this.buttonProduceOrder);
            this.Controls.Add(this.buttonAddProductsToOrder);
            this.Controls.Add(this.buttonFinalizeOrder);
            this.Controls.Add(this.buttonGenerateProductKeys);
            this.Controls.Add(this.buttonGetProductKeys);
            this.Controls.Add(this.buttonGetOrderProducts);
            this.Controls.Add(this.gridViewOrderProducts);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrderForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Order: ";
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOrderProducts)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Buttons Logic

        /// <summary>
        /// Asks the service for the order's products, passing the order ID together with
        /// Program.WorkingBatchCode.
        /// </summary>
        private void buttonGetOrderProducts_Click(object sender, EventArgs e)
        {
            HaspBss haspBss = Program.HaspBssService;

            Product[] products;
            HaspBssStatus status = haspBss.GetOrderProducts(_order.ID, Program.WorkingBatchCode, out products);

            if (status == HaspBssStatus.RESULT_OK)
            {
                // Rows are cleared only after a successful fetch, so a failed call leaves the
                // previous listing on screen.
                gridViewOrderProducts.Rows.Clear();

                foreach (Product product in products)
                {
                    // The array must list values in the grid's column order, from ID to Clone
                    // Protection; enums and numbers are shown through ToString, and a shift here
                    // puts values under the wrong headers.
                    string[] row =
                    {
                        product.ID.ToString(), product.Name, product.Description,
                        product.Reference, product.Status.ToString(), product.LockType.ToString(), product.Type.ToString(),
                        product.BaseProductID.ToString(), product.CloneProtection.ToString()
                    };

                    gridViewOrderProducts.Rows.Add(row);
                }

                // Checked after the grid is cleared, so an empty result leaves an empty grid and
                // also shows a notice.
                if (products.Length == 0)
                {
                    MessageBox.Show("No Products were found", "Hasp Bss Sample - Order");
                }
            }
            else
            {
                MessageBox.Show("Error occurred: " + status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonFinalizeOrder_Click(object sender, EventArgs e)
        {
            HaspBss haspBss = Program.HaspBssService;

            HaspBssStatus status = haspBss.FinalizeOrder(_order.ID);

            if (status == HaspBssStatus.RESULT_OK)
            {
                MessageBox.Show("Order was finalized successfully", "Hasp Bss Sample - Order");
            }
            else
            {
                MessageBox.Show("Error occurred: " + status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonUnfinalizeOrder_Click(object sender, EventArgs e)
        {
            HaspBss haspBss = Program.HaspBssService;

            HaspBssStatus status = haspBss.UnfinalizeOrder(_order.ID);

            if (status == HaspBssStatus.RESULT_OK)
            {
                MessageBox.Show("Order was unfinalized successfully", "Hasp Bss Sample - Order");
            }
            else
            {
                MessageBox.Show("Error occurred: " + status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonGenerateProductKeys_Click(object sender, EventArgs e)
        {
            HaspBss haspBss = Program.HaspBssService;

            HaspBssStatus status = haspBss.GenerateProductKeys(_order.ID);

            if (status == HaspBssStatus.RESULT_OK)
            {
                MessageBox.Show("Product Keys were generated successfully", "Hasp Bss Sample - Order Product Keys");
            }
            else
            {
                MessageBox.Show("Error occurred: " + status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonGetProductKeys_Click(object sender, EventArgs e)
        {
            HaspBss haspBss = Program.HaspBssService;

            string productKeys;
            HaspBssStatus status = haspBss.GetProductKeys(_order.ID, out productKeys);

            // Three outcomes: RESULT_OK with text shows the keys; RESULT_OK with null or empty
            // text is read as "no keys generated yet"; any other status reports that status
            // whatever the text holds.
            if (!String.IsNullOrEmpty(productKeys) && status == HaspBssStatus.RESULT_OK)
            {
                MessageBox.Show(productKeys, "Hasp Bss Sample - Order Product Keys");
            }
            else if (String.IsNullOrEmpty(productKeys) && status == HaspBssStatus.RESULT_OK)
            {
                MessageBox.Show("Error occurred: first generate Product Keys", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show("Error occurred: " + status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonAddProductsToOrder_Click(object sender, EventArgs e)
        {
            // The grid is not refreshed when this dialog closes, so newly added products appear
            // only after Get Order Products is pressed again.
            AddProductsToOrderForm addProductsToOrderForm = new AddProductsToOrderForm(_order);
            addProductsToOrderForm.ShowDialog();
        }

        private void buttonProduceOrder_Click(object sender, EventArgs e)
        {
            ProduceOrderForm produceOrderForm = new ProduceOrderForm(_order);
            produceOrderForm.ShowDialog();
        }

        private void buttonDeleteThisOrder_Click(object sender, EventArgs e)
        {
            HaspBss haspBss = Program.HaspBssService;

            HaspBssStatus status = haspBss.DeleteOrder(_order.ID);

            if (status == HaspBssStatus.RESULT_OK)
            {
                MessageBox.Show("Order was deleted successfully", "Hasp Bss Sample - Order");
                // Runs only on success, so the window is not left open issuing calls with the ID
                // of a deleted order.
                Close();
            }
            else
            {
                MessageBox.Show("Error occurred: " + status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonFreeParameters_Click(object sender, EventArgs e)
        {
            FreeParametersForm freeParametersForm = new FreeParametersForm(_order);

            // ShowDialog throws ObjectDisposedException if the dialog is already disposed when it
            // is shown; the empty catch ends the click quietly instead of surfacing the exception.
            try
            {
                freeParametersForm.ShowDialog();
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void buttonFreeMemorySegments_Click(object sender, EventArgs e)
        {
            FreeMemorySegmentsForm freeMemorySegmentsForm = new FreeMemorySegmentsForm(_order);

            // Uses the same quiet handling of a disposed dialog as Free Parameters.
            try
            {
                freeMemorySegmentsForm.ShowDialog();
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void buttonManageHASPKeys_Click(object sender, EventArgs e)
        {
            // Only orders of type UPDATE may open the HASP key dialog; every other type gets an
            // error box and no dialog.
            if (_order.Type == OrderType.UPDATE)
            {
                ManageHASPKeysForm manageHASPKeysForm = new ManageHASPKeysForm(_order);
                manageHASPKeysForm.ShowDialog();
            }
            else
            {
                MessageBox.Show("Error occurred: this is not an Update Order", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonAddCustomerToOrder_Click(object sender, EventArgs e)
        {
            AddCustomerToOrderForm addCustomerToOrderForm = new AddCustomerToOrderForm(_order);
            addCustomerToOrderForm.ShowDialog();
        }

        private void buttonGetAvailableKeyTypes_Click(object sender, EventArgs e)
        {
            HaspBss haspBss = Program.HaspBssService;
            string[] availableKeyTypes;

            HaspBssStatus status = haspBss.GetAvailableKeyTypesByOrderID(_order.ID, out availableKeyTypes);

            if (status == HaspBssStatus.RESULT_OK)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.Append("Available Key Types:\n");

                // A null array and an empty array both produce the single line "No Key Types"
                // under the heading.
                if (availableKeyTypes != null && availableKeyTypes.Length > 0) 
                {
                    foreach (string key in availableKeyTypes)
                    {
                        sb.Append(key + "\n");
                    }
                }
                else
                {
                    sb.Append("No Key Types");
                }

                MessageBox.Show(sb.ToString(), "Hasp Bss Sample - Order");
            }
            else
            {
                MessageBox.Show("Error occurred: " + status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonGetCustomer_Click(object sender, EventArgs e)
        {
            HaspBss haspBss = Program.HaspBssService;
            Customer customer;

            // The returned status is ignored. Whether a customer is assigned is judged only from
            // customer.ID, which must lie between 1 and Int32.MaxValue - 1; for example, an ID of
            // 0 or Int32.MaxValue is reported as no customer.
            haspBss.GetCustomerByOrderID(_order.ID, out customer);

            if (customer.ID > 0 && customer.ID < Int32.MaxValue)
            {
                // The fetched customer is passed in with false as the second argument.
                EditCustomerForm editCustomerForm = new EditCustomerForm(customer, false);
                editCustomerForm.ShowDialog();
            }
            else
            {
                MessageBox.Show("Customer is not assigned to Order", "Hasp Bss Sample - Order");
            }
        }

        private void buttonExcludeFeatures_Click(object sender, EventArgs e)
        {
            ExcludeFeaturesForm excludeFeaturesForm = new ExcludeFeaturesForm(_order);        
            excludeFeaturesForm.ShowDialog();
        }

        private void buttonProduceProvisionalOrder_Click(object sender, EventArgs e)
        {
            ProduceProvisionalOrderForm produceProvisionalOrderForm = new ProduceProvisionalOrderForm(_order);
            produceProvisionalOrderForm.ShowDialog();
        }        
        #endregion
    }
}
