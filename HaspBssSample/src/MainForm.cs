/*
 * Drives the main window of a client for the HaspBss web service: each button or grid click calls
 * one service method through the shared Program.HaspBssService, then either fills a grid or opens
 * a dialog. Every call returns a HaspBssStatus, and the out values are used only on HBS_STATUS_OK;
 * any other status is shown in an error box. The batch combo box is filled when the form is built
 * and writes the chosen batch's ID into Program.WorkingBatchCode, which the product, order and
 * customer queries then pass along. Each grid row carries the whole service object in a hidden
 * last column, so the click and selection handlers can hand it to a detail or edit dialog.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using HaspBssSample.www.aladdin.com;


namespace HaspBssSample
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Order matters here: InitializeComponent creates comboBoxBatches and wires its
        /// SelectedIndexChanged handler, so filling the combo afterwards also sets
        /// Program.WorkingBatchCode before any query button can be pressed.
        /// </summary>
        public MainForm()
        {           
            InitializeComponent();           
            InitializeComboBoxBatches();            
        }

        /// <summary>
        /// Loads all batches once at startup into the combo box and selects the first one, which
        /// fires comboBoxBatches_SelectedIndexChanged and makes that batch the working batch. With
        /// no batches the combo stays empty and this form sets no working batch; a failed call only
        /// shows an error box.
        /// </summary>
        private void InitializeComboBoxBatches()
        {
            Batch[] Batches;
            HaspBss Service = Program.HaspBssService;
            HaspBssStatus Status = Service.GetBatches(out Batches);
            if (Status == HaspBssStatus.HBS_STATUS_OK)
            {
                foreach (Batch b in Batches)
                {
                    // The Batch objects themselves are stored as items, so the selection handler
                    // can cast SelectedItem back to Batch.
                    this.comboBoxBatches.Items.Add(b);
                }
                // Makes the combo show each Batch's Name property instead of the object's ToString
                // text.
                this.comboBoxBatches.DisplayMember = "Name";
                if (Batches.Length > 0)
                {
                    this.comboBoxBatches.SelectedItem = Batches[0];
                }
            }
            else
            {                
                MessageBox.Show("Error occurred: " + Status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Refreshes the Batches grid with one row per batch. It leaves the combo box alone, so
        /// batches added on the server after startup appear here but can't be chosen as the working
        /// batch until the form is created again.
        /// </summary>
        private void buttonGetBatches_Click(object sender, EventArgs e)
        {
            HaspBss Service = Program.HaspBssService;
            Batch[] Batches;
            HaspBssStatus Status = Service.GetBatches(out Batches);
            if (Status == HaspBssStatus.HBS_STATUS_OK)
            {
                // Rows are cleared only after a successful call, so on an error status the grid
                // keeps its previous contents; the other list handlers follow the same pattern.
                this.gridViewBatches.Rows.Clear();
                foreach (Batch b in Batches)
                {
                    // Three values, matching the designer's column order BatchesID, BatchesName,
                    // BatchesCode.
                    string[] BatchRow = { b.ID.ToString(), b.Name, b.BatchCode};
                    this.gridViewBatches.Rows.Add(BatchRow);
                }                
            }
            else
            {
                MessageBox.Show("Error occurred: " + Status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }            
        }

        /// <summary>
        /// Lists the products of the working batch, optionally filtered by the Reference box.
        /// </summary>
        private void buttonGetProducts_Click(object sender, EventArgs e)
        {
            HaspBss Service = Program.HaspBssService;            
            Product [] Products;
            HaspBssStatus Status;
            // An empty Reference box is sent as null rather than as an empty string.
            if (string.IsNullOrEmpty(this.textBoxProductsReference.Text))
            {
                Status = Service.GetProducts(Program.WorkingBatchCode, null, out Products);
            }
            else
            {
                Status = Service.GetProducts(Program.WorkingBatchCode, this.textBoxProductsReference.Text, out Products);
            }
            if (Status == HaspBssStatus.HBS_STATUS_OK)
            {
                this.gridViewProducts.Rows.Clear();
                foreach (Product p in Products)
                {
                    // Ten values in the designer's column order; the tenth, the Product itself,
                    // lands in the hidden ProductsProduct column that gridViewProducts_CellClick
                    // reads back. Adding or moving a column means changing this array as well, or
                    // the values shift under the wrong headers.
                    object[] ProductRow = { p.ID.ToString(), p.Name, p.Description, p.Reference, p.Status.ToString(), p.LockType.ToString(), p.Type.ToString(),
                                          p.BaseProductID.ToString(), p.CloneProtection.ToString(), p};
                    
                    this.gridViewProducts.Rows.Add(ProductRow);
                }
                // The grid was already cleared, so an empty result leaves it empty and this box
                // explains why.
                if (Products.Length == 0)
                {
                    MessageBox.Show("No Products were found", "Hasp Bss Sample - Products");
                }
            }
            else
            {
                MessageBox.Show("Error occurred: " + Status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs whenever the combo's selection changes, including the selection made in code at
        /// startup, and stores the batch's ID as Program.WorkingBatchCode for all later queries.
        /// </summary>
        private void comboBoxBatches_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            if (cb != null)
            {
                // The items are only ever the Batch objects added in InitializeComboBoxBatches.
                Batch b = (Batch)(cb.SelectedItem);
                Program.WorkingBatchCode = b.ID;
            }
        }        

        /// <summary>
        /// Lists the new orders of the working batch in the shared orders grid.
        /// </summary>
        private void buttonGetNewOrders_Click(object sender, EventArgs e)
        {
            HaspBss Service = Program.HaspBssService;
            Order[] Orders;
            // Unlike the all-orders, product and customer queries, the Reference text goes through
            // as it is, so an empty box is sent as an empty string, not as null.
            HaspBssStatus Status = Service.GetNewOrders(Program.WorkingBatchCode, this.textBoxOrdersReference.Text, out Orders);
            if (Status == HaspBssStatus.HBS_STATUS_OK)
            {
                this.gridViewOrders.Rows.Clear();
                foreach (Order o in Orders)
                {
                    // Ten values in the order of the designer's columns; the last one, the Order,
                    // fills the hidden OrdersOrder column that gridViewOrders_CellClick reads.
                    // CreationDate and CustomerID are passed as they are, and the grid does the
                    // formatting.
                    object[] OrderRow = { o.ID.ToString(), o.Type.ToString(), o.Status.ToString(),
                                          o.NumberOfKeys.ToString(), o.MaxActivations.ToString(), o.Description, o.Reference, 
                                          o.CreationDate, o.CustomerID, o};

                    this.gridViewOrders.Rows.Add(OrderRow);
                }
                if (Orders.Length == 0)
                {
                    MessageBox.Show("No Orders were found", "Hasp Bss Sample - Orders");
                }
            }
            else
            {
                MessageBox.Show("Error occurred: " + Status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same flow as buttonGetNewOrders_Click, but it calls GetProductionOrders and reuses the
        /// same grid and Reference box.
        /// </summary>
        private void buttonGetProductionOrders_Click(object sender, EventArgs e)
        {
            HaspBss Service = Program.HaspBssService;
            Order[] Orders;
            // The Reference text is again passed unchanged, including an empty string.
            HaspBssStatus Status = Service.GetProductionOrders(Program.WorkingBatchCode, this.textBoxOrdersReference.Text, out Orders);
            if (Status == HaspBssStatus.HBS_STATUS_OK)
            {
                this.gridViewOrders.Rows.Clear();
                foreach (Order o in Orders)
                {
                    object[] OrderRow = { o.ID.ToString(), o.Type.ToString(), o.Status.ToString(),
                                          o.NumberOfKeys.ToString(), o.MaxActivations.ToString(), o.Description, o.Reference, 
                                          o.CreationDate, o.CustomerID, o};

                    this.gridViewOrders.Rows.Add(OrderRow);
                }
                if (Orders.Length == 0)
                {
                    MessageBox.Show("No Orders were found", "Hasp Bss Sample - Orders");
                }
            }
            else
            {
                MessageBox.Show("Error occurred: " + Status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Lists every order of the working batch. Of the order queries, this is the only one that
        /// turns an empty Reference box into null.
        /// </summary>
        private void buttonGetAllOrders_Click(object sender, EventArgs e)
        {
            HaspBss Service = Program.HaspBssService;
            Order[] Orders;
            HaspBssStatus Status;
            if (string.IsNullOrEmpty(this.textBoxOrdersReference.Text))
            {
                Status = Service.GetAllOrders(Program.WorkingBatchCode, null, out Orders);
            }
            else
            {
                Status = Service.GetAllOrders(Program.WorkingBatchCode, this.textBoxOrdersReference.Text, out Orders);
            }
            if (Status == HaspBssStatus.HBS_STATUS_OK)
            {
                this.gridViewOrders.Rows.Clear();
                foreach (Order o in Orders)
                {
                    object[] OrderRow = { o.ID.ToString(), o.Type.ToString(), o.Status.ToString(),
                                          o.NumberOfKeys.ToString(), o.MaxActivations.ToString(), o.Description, o.Reference, 
                                          o.CreationDate, o.CustomerID, o};
                    
                    this.gridViewOrders.Rows.Add(OrderRow);
                }
                if (Orders.Length == 0)
                {
                    MessageBox.Show("No Orders were found", "Hasp Bss Sample - Orders");
                }
            }
            else
            {
                MessageBox.Show("Error occurred: " + Status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the order detail dialog for the clicked row.
        /// </summary>
        private void gridViewOrders_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int RowIndex = e.RowIndex;
            // RowIndex is -1 when a column header is clicked, and a header row has no order behind
            // it.
            if (RowIndex != -1)
            {
                DataGridView grid = sender as DataGridView;
                if (grid != null)
                {
                    // The cell is looked up by column name, so the hidden column is reached
                    // whichever visible cell was clicked.
                    DataGridViewCell cell = grid.Rows[RowIndex].Cells["OrdersOrder"];
                    if (cell.Value != null)
                    {
                        Order currOrder = (Order)cell.Value;
                        OrderForm form = new OrderForm(currOrder);
                        // ShowDialog blocks this form until the dialog closes.
                        form.ShowDialog();
                    }
                    else
                    {
                        MessageBox.Show("Error occurred", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the order entry dialog modally. The orders grid isn't refreshed afterwards.
        /// </summary>
        private void buttonInsertOrder_Click(object sender, EventArgs e)
        {
            InsertOrderForm Form = new InsertOrderForm();
            Form.ShowDialog();
        }

        /// <summary>
        /// Opens the C2V operations dialog modally. It takes no arguments, so it gets nothing from
        /// this form's grids or batch selection.
        /// </summary>
        private void buttonC2VOperations_Click(object sender, EventArgs e)
        {
            C2VOperationsForm Form = new C2VOperationsForm();
            Form.ShowDialog();
        }

        /// <summary>
        /// Shows the service's four version numbers and its server and database version strings in
        /// one message box.
        /// </summary>
        private void buttonGetVersion_Click(object sender, EventArgs e)
        {
            int VersionMajor;
            int VersionMinor;
            int VersionBuild;
            int VersionRevision;
            string ServerVersion;            
            string ServerDatabaseVersion;
            HaspBss Service = Program.HaspBssService;           
            HaspBssStatus Status = Service.GetVersion(out VersionMajor, out VersionMinor, out VersionBuild, out VersionRevision, out ServerVersion,
                out ServerDatabaseVersion);           
            if (Status == HaspBssStatus.HBS_STATUS_OK)
            {
                // Each \n starts a new line in the message box. Placeholders {0} to {5} follow the
                // order of the arguments given to String.Format.
                string message = "Major Version: {0}\nMinor Version: {1}\nBuild Version: {2}\nRevision Version: {3}\nServer Version: {4}\nServer DB Version: {5}";
                string versionString = String.Format(message, VersionMajor, VersionMinor, VersionBuild, VersionRevision, ServerVersion, ServerDatabaseVersion);
                MessageBox.Show(versionString, "HASP Business Studio Server Sample - Version");
            }
            else
            {
                MessageBox.Show("Error occurred: " + Status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the fingerprint dialog modally with no arguments.
        /// </summary>
        private void buttonManageFingerprint_Click(object sender, EventArgs e)
        {
            ManageFingerprintForm Form = new ManageFingerprintForm();
            Form.ShowDialog();
        }

        /// <summary>
        /// Opens the key history dialog modally with no arguments.
        /// </summary>
        private void buttonGetKeyHistory_Click(object sender, EventArgs e)
        {            
            KeyHistoryForm Form = new KeyHistoryForm();
            Form.ShowDialog();
        }

        /// <summary>
        /// Replaces the products grid with the single product whose ID was typed in.
        /// </summary>
        private void buttonGetProductByID_Click(object sender, EventArgs e)
        {
            int productID;
            // TryParse rejects empty, non-numeric and out-of-range text, such as "12a" or
            // "99999999999", so such input never reaches the service.
            if (int.TryParse(this.textBoxProductID.Text, out productID))
            {
                Product p;
                HaspBss Service = Program.HaspBssService;
                HaspBssStatus Status = Service.GetProductByID(productID, out p);
                if (Status == HaspBssStatus.HBS_STATUS_OK)
                {
                    // Cleared only on success, so a failed lookup keeps the previous listing.
                    this.gridViewProducts.Rows.Clear();
                    // Same ten-value layout as buttonGetProducts_Click, ending with the Product
                    // for the hidden column.
                    object[] ProductRow = { p.ID.ToString(), p.Name, p.Description, p.Reference, p.Status.ToString(), p.LockType.ToString(), p.Type.ToString(),
                                          p.BaseProductID.ToString(), p.CloneProtection.ToString(), p};

                    this.gridViewProducts.Rows.Add(ProductRow);
                }
                else
                {
                    MessageBox.Show("Error occurred: " + Status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Error: Product ID isn't defined.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Looks up one product by name within the working batch and the typed base product ID.
        /// Both inputs are checked before any service call.
        /// </summary>
        private void buttonGetProductByName_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.textBoxProductName.Text))
            {
                MessageBox.Show("Error: Product Name isn't defined.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            int baseProductID;
            // The base product ID is required, so empty or non-numeric text stops here.
            if (!int.TryParse(this.textBoxBaseProductID.Text, out baseProductID))
            {
                MessageBox.Show("Error: Base Product ID isn't defined.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Product p;
            HaspBss Service = Program.HaspBssService;
            HaspBssStatus Status = Service.GetProductByName(this.textBoxProductName.Text, Program.WorkingBatchCode, baseProductID, out p);
            if (Status == HaspBssStatus.HBS_STATUS_OK)
            {
                this.gridViewProducts.Rows.Clear();
                object[] ProductRow = { p.ID.ToString(), p.Name, p.Description, p.Reference, p.Status.ToString(), p.LockType.ToString(), p.Type.ToString(),
                                          p.BaseProductID.ToString(), p.CloneProtection.ToString(), p};

                this.gridViewProducts.Rows.Add(ProductRow);
            }
            else
            {
                MessageBox.Show("Error occurred: " + Status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Lists the customers of the working batch; an empty Reference box is sent as null.
        /// </summary>
        private void buttonGetCustomers_Click(object sender, EventArgs e)
        {
            HaspBss Service = Program.HaspBssService;
            Customer[] Customers;
            HaspBssStatus Status;
            if (string.IsNullOrEmpty(this.textBoxCustomersReference.Text))
            {
                Status = Service.GetCustomers(Program.WorkingBatchCode, null, out Customers);
            }
            else
            {
                Status = Service.GetCustomers(Program.WorkingBatchCode, this.textBoxCustomersReference.Text, out Customers);
            }
            if (Status == HaspBssStatus.HBS_STATUS_OK)
            {
                this.gridViewCustomers.Rows.Clear();
                foreach (Customer c in Customers)
                {
                    // Eleven values in the designer's column order. The last one is the Customer,
                    // stored in the hidden CustomersCustomer column that the update, obsolete and
                    // restore buttons read.
                    object[] CustomerRow = { c.ID.ToString(), c.Status.ToString(), 
                                          c.Name, c.Phone, c.Fax, c.EMail, c.Reference, c.Address, c.ZipCode, c.Contact, c};

                    this.gridViewCustomers.Rows.Add(CustomerRow);
                }
                if (Customers.Length == 0)
                {
                    MessageBox.Show("No Customers were found", "Hasp Bss Sample - Customers");
                }
            }
            else
            {
                MessageBox.Show("Error occurred: " + Status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Replaces the customer grid with a single customer found by the typed ID, using the same
        /// parse rule as the product ID search.
        /// </summary>
        private void buttonGetCustomerByID_Click(object sender, EventArgs e)
        {            
            int customerID;
            if (int.TryParse(this.textBoxCustomerID.Text, out customerID))
            {
                Customer c;
                HaspBss Service = Program.HaspBssService;
                HaspBssStatus Status = Service.GetCustomerByID(customerID, out c);
                if (Status == HaspBssStatus.HBS_STATUS_OK)
                {
                    this.gridViewCustomers.Rows.Clear();
                    object[] CustomerRow = { c.ID.ToString(), c.Status.ToString(), 
                                          c.Name, c.Phone, c.Fax, c.EMail, c.Reference, c.Address, c.ZipCode, c.Contact, c};

                    this.gridViewCustomers.Rows.Add(CustomerRow);
                }
                else
                {
                    MessageBox.Show("Error occurred: " + Status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Error: Customer ID isn't defined.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }            
        }

        /// <summary>
        /// Opens the customer dialog with no customer and true. The grid isn't refreshed
        /// afterwards.
        /// </summary>
        private void buttonInsertCustomer_Click(object sender, EventArgs e)
        {
            EditCustomerForm Form = new EditCustomerForm(null, true);
            Form.ShowDialog();
        }

        /// <summary>
        /// Opens the customer dialog for the customer in the one selected row.
        /// </summary>
        private void buttonUpdateCustomer_Click(object sender, EventArgs e)
        {
            // Requires exactly one entry in SelectedRows. With the grid's default selection mode,
            // clicking a cell alone does not select its row, so the row header must be clicked.
            if (this.gridViewCustomers.SelectedRows.Count != 1)
            {
                MessageBox.Show("Please select one row for Update Customer", "Hasp Bss Sample - Customers");
                return;
            }
            DataGridViewCell cell = this.gridViewCustomers.SelectedRows[0].Cells["CustomersCustomer"];
            // Only a Customer found in the hidden column is passed on; anything else ends in the
            // generic error box.
            if (cell.Value != null && cell.Value is Customer)
            {
                Customer cust = (Customer)cell.Value;
                // The grid's copy of the Customer is handed over with true. The row isn't
                // refreshed after the dialog closes.
                EditCustomerForm Form = new EditCustomerForm(cust, true);
                Form.ShowDialog();
            }
            else
            {
                MessageBox.Show("Error occurred", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }  
        }

        /// <summary>
        /// Marks the selected customer obsolete on the server, then shows the Customer the service
        /// returns, with false. The dialog therefore gets the server's updated state, not the
        /// grid's older copy.
        /// </summary>
        private void buttonObsoleteCustomer_Click(object sender, EventArgs e)
        {
            if (this.gridViewCustomers.SelectedRows.Count != 1)
            {
                MessageBox.Show("Please select one row for Obsolete Customer", "Hasp Bss Sample - Customers");
                return;
            }
            DataGridViewCell cell = this.gridViewCustomers.SelectedRows[0].Cells["CustomersCustomer"];
            if (cell.Value != null && cell.Value is Customer)
            {
                Customer cust = (Customer)cell.Value;
                Customer res;
                HaspBss Service = Program.HaspBssService;
                // Only the ID is sent. The grid row keeps showing the old status until the
                // customers are listed again.
                HaspBssStatus Status = Service.ObsoleteCustomer(cust.ID, out res);
                if (Status == HaspBssStatus.HBS_STATUS_OK)
                {
                    EditCustomerForm Form = new EditCustomerForm(res, false);
                    Form.ShowDialog();
                }
                else
                {
                    MessageBox.Show("Error occurred: " + Status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Error occurred", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }  
        }

        /// <summary>
        /// Mirrors buttonObsoleteCustomer_Click, but calls RestoreCustomer and shows the returned
        /// Customer with false.
        /// </summary>
        private void buttonRestoreCustomer_Click(object sender, EventArgs e)
        {
            if (this.gridViewCustomers.SelectedRows.Count != 1)
            {
                MessageBox.Show("Please select one row for Restore Customer", "Hasp Bss Sample - Customers");
                return;
            }
            DataGridViewCell cell = this.gridViewCustomers.SelectedRows[0].Cells["CustomersCustomer"];
            if (cell.Value != null && cell.Value is Customer)
            {
                Customer cust = (Customer)cell.Value;
                Customer res;
                HaspBss Service = Program.HaspBssService;
                HaspBssStatus Status = Service.RestoreCustomer(cust.ID, out res);
                if (Status == HaspBssStatus.HBS_STATUS_OK)
                {
                    EditCustomerForm Form = new EditCustomerForm(res, false);
                    Form.ShowDialog();
                }
                else
                {
                    MessageBox.Show("Error occurred: " + Status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Error occurred", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }  
        }

        /// <summary>
        /// Opens the product detail dialog for the clicked row, with the same header-row check and
        /// hidden-column lookup as gridViewOrders_CellClick.
        /// </summary>
        private void gridViewProducts_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int RowIndex = e.RowIndex;
            if (RowIndex != -1)
            {
                DataGridView grid = sender as DataGridView;
                if (grid != null)
                {
                    DataGridViewCell cell = grid.Rows[RowIndex].Cells["ProductsProduct"];
                    if (cell.Value != null)
                    {
                        Product currProduct = (Product)cell.Value;
                        ProductDataForm form = new ProductDataForm(currProduct);
                        form.ShowDialog();
                    }
                    else
                    {
                        MessageBox.Show("Error occurred", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Like buttonGetProducts_Click, but calls GetProvisionalProducts; an empty Reference box
        /// is again sent as null.
        /// </summary>
        private void buttonGetProvisionalProducts_Click(object sender, EventArgs e)
        {
            HaspBss Service = Program.HaspBssService;
            Product[] Products;
            HaspBssStatus Status;
            if (string.IsNullOrEmpty(this.textBoxProductsReference.Text))
            {
                Status = Service.GetProvisionalProducts(Program.WorkingBatchCode, null, out Products);
            }
            else
            {
                Status = Service.GetProvisionalProducts(Program.WorkingBatchCode, this.textBoxProductsReference.Text, out Products);
            }
            if (Status == HaspBssStatus.HBS_STATUS_OK)
            {
                this.gridViewProducts.Rows.Clear();
                foreach (Product p in Products)
                {
                    object[] ProductRow = { p.ID.ToString(), p.Name, p.Description, p.Reference, p.Status.ToString(), p.LockType.ToString(), p.Type.ToString(),
                                          p.BaseProductID.ToString(), p.CloneProtection.ToString(), p};
                    
                    this.gridViewProducts.Rows.Add(ProductRow);
                }
                if (Products.Length == 0)
                {
                    MessageBox.Show("No Provisional Products were found", "Hasp Bss Sample - Products");
                }
            }
            else
            {
                MessageBox.Show("Error occurred: " + Status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }      

        /// <summary>
        /// Like buttonGetNewOrders_Click, but calls GetProvisionalOrders; the Reference text is
        /// passed unchanged.
        /// </summary>
        private void buttonProvisionalOrders_Click(object sender, EventArgs e)
        {
            HaspBss Service = Program.HaspBssService;
            Order[] Orders;
            HaspBssStatus Status = Service.GetProvisionalOrders(Program.WorkingBatchCode, this.textBoxOrdersReference.Text, out Orders);
            if (Status == HaspBssStatus.HBS_STATUS_OK)
            {
                this.gridViewOrders.Rows.Clear();
                foreach (Order o in Orders)
                {
                    object[] OrderRow = { o.ID.ToString(), o.Type.ToString(), o.Status.ToString(),
                                          o.NumberOfKeys.ToString(), o.MaxActivations.ToString(), o.Description, o.Reference, 
                                          o.CreationDate, o.CustomerID, o};

                    this.gridViewOrders.Rows.Add(OrderRow);
                }
                if (Orders.Length == 0)
                {
                    MessageBox.Show("No Provisional Orders were found", "Hasp Bss Sample - Orders");
                }
            }
            else
            {
                MessageBox.Show("Error occurred: " + Status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the product keys dialog modally with no arguments.
        /// </summary>
        private void buttonManageProductKeys_Click(object sender, EventArgs e)
        {
            ManageProductKeysForm Form = new ManageProductKeysForm();
            Form.ShowDialog();
        }       
    }
}
