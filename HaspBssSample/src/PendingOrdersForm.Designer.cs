namespace HaspBssSample
{
    partial class PendingOrdersForm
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

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.buttonOK = new System.Windows.Forms.Button();
            this.gridViewPendingOrders = new System.Windows.Forms.DataGridView();
            this.PendingOrdersID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PendingOrdersDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PendingOrdersReference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPendingOrders)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(12, 146);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(89, 22);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // gridViewPendingOrders
            // 
            this.gridViewPendingOrders.AllowUserToAddRows = false;
            this.gridViewPendingOrders.AllowUserToDeleteRows = false;
            this.gridViewPendingOrders.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridViewPendingOrders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewPendingOrders.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PendingOrdersID,
            this.PendingOrdersDescription,
            this.PendingOrdersReference});
            this.gridViewPendingOrders.Location = new System.Drawing.Point(12, 12);
            this.gridViewPendingOrders.Name = "gridViewPendingOrders";
            this.gridViewPendingOrders.Size = new System.Drawing.Size(497, 128);
            this.gridViewPendingOrders.TabIndex = 6;
            // 
            // PendingOrdersID
            // 
            this.PendingOrdersID.HeaderText = "ID";
            this.PendingOrdersID.Name = "PendingOrdersID";
            this.PendingOrdersID.ReadOnly = true;
            this.PendingOrdersID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // PendingOrdersDescription
            // 
            this.PendingOrdersDescription.HeaderText = "Description";
            this.PendingOrdersDescription.Name = "PendingOrdersDescription";
            this.PendingOrdersDescription.ReadOnly = true;
            this.PendingOrdersDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // PendingOrdersReference
            // 
            this.PendingOrdersReference.HeaderText = "Reference";
            this.PendingOrdersReference.Name = "PendingOrdersReference";
            this.PendingOrdersReference.ReadOnly = true;
            this.PendingOrdersReference.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // PendingOrdersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(521, 180);
            this.Controls.Add(this.gridViewPendingOrders);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PendingOrdersForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pending Orders";
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPendingOrders)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.DataGridView gridViewPendingOrders;
        private System.Windows.Forms.DataGridViewTextBoxColumn PendingOrdersID;
        private System.Windows.Forms.DataGridViewTextBoxColumn PendingOrdersDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn PendingOrdersReference;
    }
}
