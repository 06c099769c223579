/*
 * Shows a read-only list of orders found for a reference. The constructor builds the grid, appends
 * the reference to the caption, and adds one row per order, keeping each Order object in a hidden
 * last column. OK only closes the dialog.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using HaspBssSample.www.aladdin.com;

namespace HaspBssSample
{
    public class OrderListForm : Form
    {
        private IContainer components;
        private DataGridView gridViewOrders;
        private DataGridViewTextBoxColumn OrdersID;
        private DataGridViewTextBoxColumn OrdersType;
        private DataGridViewTextBoxColumn OrdersNumberOfKeys;
        private DataGridViewTextBoxColumn OrdersMaxActivations;
        private DataGridViewTextBoxColumn OrdersDescription;
        private DataGridViewTextBoxColumn OrdersReference;
        private DataGridViewTextBoxColumn OrdersCreationDate;
        private DataGridViewTextBoxColumn OrdersOrder;
        private Button buttonOK;

        /// <summary>
        /// Orders are enumerated once, and an empty sequence leaves the grid empty. Row values
        /// follow the column order; CreationDate is stored as-is, while the other fields are
        /// converted to strings.
        /// </summary>
        public OrderListForm(string orderRef, IEnumerable<Order> orders)
        {
            InitializeComponent();
            Initialize(orderRef);
            gridViewOrders.Rows.Clear();
            foreach (var o in orders)
            {
                object[] row = { o.ID.ToString(), o.Type.ToString(), o.NumberOfKeys.ToString(), o.MaxActivations.ToString(), o.Description, o.Reference, o.CreationDate, o };
                gridViewOrders.Rows.Add(row);
            }
        }

        private void Initialize(string orderRef)
        {
            Text += orderRef;
        }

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
            this.gridViewOrders = new System.Windows.Forms.DataGridView();
            this.OrdersID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrdersType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrdersNumberOfKeys = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrdersMaxActivations = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrdersDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrdersReference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrdersCreationDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrdersOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOrders)).BeginInit();
            this.SuspendLayout();
            // 
            // gridViewOrders
            // 
            this.gridViewOrders.AllowUserToAddRows = false;
            this.gridViewOrders.AllowUserToDeleteRows = false;
            this.gridViewOrders.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridViewOrders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewOrders.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.OrdersID,
            this.OrdersType,
            this.OrdersNumberOfKeys,
            this.OrdersMaxActivations,
            this.OrdersDescription,
            this.OrdersReference,
            this.OrdersCreationDate,
            this.OrdersOrder});
            this.gridViewOrders.Location = new System.Drawing.Point(12, 12);
            this.gridViewOrders.Name = "gridViewOrders";
            this.gridViewOrders.ReadOnly = true;
            this.gridViewOrders.Size = new System.Drawing.Size(705, 203);
            this.gridViewOrders.TabIndex = 8;
            // 
            // OrdersID
            // 
            this.OrdersID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.OrdersID.FillWeight = 121.8275F;
            this.OrdersID.HeaderText = "ID";
            this.OrdersID.Name = "OrdersID";
            this.OrdersID.ReadOnly = true;
            this.OrdersID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.OrdersID.Width = 30;
            // 
            // OrdersType
            // 
            this.OrdersType.FillWeight = 96.88184F;
            this.OrdersType.HeaderText = "Type";
            this.OrdersType.Name = "OrdersType";
            this.OrdersType.ReadOnly = true;
            this.OrdersType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // OrdersNumberOfKeys
            // 
            this.OrdersNumberOfKeys.FillWeight = 96.88184F;
            this.OrdersNumberOfKeys.HeaderText = "Number of Keys";
            this.OrdersNumberOfKeys.Name = "OrdersNumberOfKeys";
            this.OrdersNumberOfKeys.ReadOnly = true;
            this.OrdersNumberOfKeys.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // OrdersMaxActivations
            // 
            this.OrdersMaxActivations.FillWeight = 96.88184F;
            this.OrdersMaxActivations.HeaderText = "Max Activations";
            this.OrdersMaxActivations.Name = "OrdersMaxActivations";
            this.OrdersMaxActivations.ReadOnly = true;
            this.OrdersMaxActivations.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // OrdersDescription
            // 
            this.OrdersDescription.FillWeight = 96.88184F;
            this.OrdersDescription.HeaderText = "Description";
            this.OrdersDescription.Name = "OrdersDescription";
            this.OrdersDescription.ReadOnly = true;
            // 
            // OrdersReference
            // 
            this.OrdersReference.FillWeight = 96.88184F;
            this.OrdersReference.HeaderText = "Reference";
            this.OrdersReference.Name = "OrdersReference";
            this.OrdersReference.ReadOnly = true;
            this.OrdersReference.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // OrdersCreationDate
            // 
            this.OrdersCreationDate.FillWeight = 96.88184F;
            this.OrdersCreationDate.HeaderText = "Creation Date";
            this.OrdersCreationDate.Name = "OrdersCreationDate";
            this.OrdersCreationDate.ReadOnly = true;
            this.OrdersCreationDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // OrdersOrder
            // 
            this.OrdersOrder.HeaderText = "Order Object";
            this.OrdersOrder.Name = "OrdersOrder";
            this.OrdersOrder.ReadOnly = true;
            this.OrdersOrder.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.OrdersOrder.Visible = false;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(12, 227);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 9;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // OrderListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(729, 263);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.gridViewOrders);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrderListForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Orders by Ref: ";
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOrders)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
