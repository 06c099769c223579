/*
 * Lets the user pick catalogue products to add to one order. The constructor stores the order,
 * builds the grid, appends the order ID to the caption, and then loads rows. Loading first fetches
 * the order's current products, then fetches either provisional or regular products depending on
 * the order type, and adds one row per catalogue product. Products already in the order come out
 * ticked and locked. On OK, only rows that are ticked and still editable are sent to
 * AddProductsToOrder, and a non-Ok status is shown in a message box.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using System.ComponentModel;
using HaspBssSample.www.aladdin.com;

namespace HaspBssSample
{
    public class AddProductsToOrderForm : Form
    {
        private IContainer components;
        private Button buttonOK;
        private DataGridView gridViewAddProductsToOrder;
        private DataGridViewCheckBoxColumn AddCheckBox;
        private DataGridViewTextBoxColumn OrderProductsID;
        private DataGridViewTextBoxColumn OrderProductsName;
        private DataGridViewTextBoxColumn OrderProductsDescription;
        private DataGridViewTextBoxColumn OrderProductsReference;
        private DataGridViewTextBoxColumn OrderProductsStatus;
        private DataGridViewTextBoxColumn OrderProductsLockType;
        private DataGridViewTextBoxColumn Type;
        private DataGridViewTextBoxColumn BaseProductID;
        private DataGridViewTextBoxColumn CloneProtection;
        private DataGridViewTextBoxColumn OrderProductsProduct;
        /// <summary>
        /// Set once by the constructor; its ID titles the form and is the target of every service
        /// call.
        /// </summary>
        private readonly Order _order;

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
            this.buttonOK = new System.Windows.Forms.Button();
            this.gridViewAddProductsToOrder = new System.Windows.Forms.DataGridView();
            this.AddCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.OrderProductsID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderProductsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderProductsDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderProductsReference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderProductsStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderProductsLockType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BaseProductID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CloneProtection = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderProductsProduct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAddProductsToOrder)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(12, 237);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // gridViewAddProductsToOrder
            // 
            this.gridViewAddProductsToOrder.AllowUserToAddRows = false;
            this.gridViewAddProductsToOrder.AllowUserToDeleteRows = false;
            this.gridViewAddProductsToOrder.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridViewAddProductsToOrder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewAddProductsToOrder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AddCheckBox,
            this.OrderProductsID,
            this.OrderProductsName,
            this.OrderProductsDescription,
            this.OrderProductsReference,
            this.OrderProductsStatus,
            this.OrderProductsLockType,
            this.Type,
            this.BaseProductID,
            this.CloneProtection,
            this.OrderProductsProduct});
            this.gridViewAddProductsToOrder.Location = new System.Drawing.Point(12, 12);
            this.gridViewAddProductsToOrder.Name = "gridViewAddProductsToOrder";
            this.gridViewAddProductsToOrder.Size = new System.Drawing.Size(962, 210);
            this.gridViewAddProductsToOrder.TabIndex = 0;
            // 
            // AddCheckBox
            // 
            this.AddCheckBox.HeaderText = "";
            this.AddCheckBox.Name = "AddCheckBox";
            this.AddCheckBox.Resizable = System.Windows.Forms.DataGridViewTriState.True;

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
            this.OrderProductsLockType.FillWeight = 80F;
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
            // 
            // BaseProductID
            // 
            this.BaseProductID.HeaderText = "Base Product ID";
            this.BaseProductID.Name = "BaseProductID";
            this.BaseProductID.ReadOnly = true;
            // 
            // CloneProtection
            // 
            this.CloneProtection.HeaderText = "Clone Protection";
            this.CloneProtection.Name = "CloneProtection";
            this.CloneProtection.ReadOnly = true;
            this.CloneProtection.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // OrderProductsProduct
            // 
            this.OrderProductsProduct.HeaderText = "Order Products Object";
            this.OrderProductsProduct.Name = "OrderProductsProduct";
            this.OrderProductsProduct.ReadOnly = true;
            this.OrderProductsProduct.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.OrderProductsProduct.Visible = false;
            // 
            // AddProductsToOrderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(986, 273);
            this.Controls.Add(this.gridViewAddProductsToOrder);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddProductsToOrderForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Products To Order: ";
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAddProductsToOrder)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// InitializeComponent must run first, because Initialize appends to the caption prefix it
        /// sets and InitializeProducts fills the columns it creates.
        /// </summary>
        public AddProductsToOrderForm(Order order)
        {
            _order = order;
            InitializeComponent();
            Initialize();
            InitializeProducts();
        }

        private void Initialize()
        {
            Text += _order.ID;
        }

        private void InitializeProducts()
        {
            var haspBssService = Program.HaspBssService;
            Product[] orderProducts;
            var haspBssStatus = haspBssService.GetOrderProducts(_order.ID, Program.WorkingBatchCode,
                                                                                      out orderProducts);
            if (haspBssStatus == HaspBssStatus.Ok)
            {
                Product[] allProducts;
                // Provisional orders draw from GetProvisionalProducts and every other type from
                // GetProducts; both calls use the same batch code.
                haspBssStatus = _order.Type == OrderType.PROVISIONAL
                                    ? haspBssService.GetProvisionalProducts(Program.WorkingBatchCode, null,
                                                                                  out allProducts)
                                    : haspBssService.GetProducts(Program.WorkingBatchCode, null, out allProducts);
                if (haspBssStatus == HaspBssStatus.Ok)
                {
                    gridViewAddProductsToOrder.Rows.Clear();
                    foreach (var p in allProducts)
                    {
                        // Values must follow the column order set in InitializeComponent, with the
                        // Product itself last in the hidden column so OK can recover it without a
                        // lookup.
                        object[] row =
                            {
                                false, p.ID.ToString(), p.Name,
                                p.Description, p.Reference, p.Status.ToString(), p.LockType.ToString(), p.Type.ToString(),
                                p.BaseProductID.ToString(), p.CloneProtection.ToString(), p
                            };
                        gridViewAddProductsToOrder.Rows.Add(row);
                        // Example: if the order holds IDs 3 and 7 and the catalogue lists 1, 3, 5,
                        // 7, rows 3 and 7 are ticked and read-only, so OK can send only 1 or 5.
                        if (IsOrderProductsContainProduct(orderProducts, p))
                        {
                            var readonlyCheckBoxCell = gridViewAddProductsToOrder.Rows[gridViewAddProductsToOrder.Rows.Count - 1].Cells["AddCheckBox"] as DataGridViewCheckBoxCell;
                            if (readonlyCheckBoxCell != null)
                            {
                                readonlyCheckBoxCell.Value = true;
                                readonlyCheckBoxCell.ReadOnly = true;
                            }
                        }

                    }
                    // Returning here skips the error box when both calls succeeded.
                    return;
                }
                MessageBox.Show("Error occurred: " + haspBssStatus, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Matches by ID rather than by reference, because the two lists are separate Product
        /// instances; an empty order list yields false.
        /// </summary>
        private static bool IsOrderProductsContainProduct(IEnumerable<Product> orderProducts, Product product)
        {
            foreach (var p in orderProducts)
            {
                if (p.ID == product.ID)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The first pass counts rows to size the array exactly, and the second fills it in grid
        /// order. The ReadOnly test keeps products already in the order from being sent again. With
        /// nothing newly ticked, an empty array is sent.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            var to = 0;
            foreach (DataGridViewRow row in gridViewAddProductsToOrder.Rows)
            {
                var cell = row.Cells["AddCheckBox"];
                if ((bool)cell.Value && !cell.ReadOnly)
                    to++;
            }
            var products = new Product[to];
            var j = 0;
            foreach (DataGridViewRow row in gridViewAddProductsToOrder.Rows)
            {
                var cell = row.Cells["AddCheckBox"];
                if ((bool)cell.Value && !cell.ReadOnly)
                {
                    products[j] = (Product)row.Cells["OrderProductsProduct"].Value;
                    j++;
                }
            }
            var haspBssService = Program.HaspBssService;
            var haspBssStatus = haspBssService.AddProductsToOrder(_order.ID, Program.WorkingBatchCode, products);
            // buttonOK's DialogResult is OK, so a modally shown form closes after this handler
            // whatever the status.
            if (haspBssStatus != HaspBssStatus.Ok)
            {
                MessageBox.Show("Error occurred: " + haspBssStatus, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
