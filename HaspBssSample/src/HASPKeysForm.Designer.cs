namespace HaspBssSample
{
    partial class HASPKeysForm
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
            this.gridViewHASPKeys = new System.Windows.Forms.DataGridView();
            this.HASPID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewHASPKeys)).BeginInit();
            this.SuspendLayout();
            // 
            // gridViewHASPKeys
            // 
            this.gridViewHASPKeys.AllowUserToAddRows = false;
            this.gridViewHASPKeys.AllowUserToDeleteRows = false;
            this.gridViewHASPKeys.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridViewHASPKeys.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewHASPKeys.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.HASPID,
            this.Type});
            this.gridViewHASPKeys.Location = new System.Drawing.Point(12, 3);
            this.gridViewHASPKeys.Name = "gridViewHASPKeys";
            this.gridViewHASPKeys.Size = new System.Drawing.Size(487, 153);
            this.gridViewHASPKeys.TabIndex = 2;
            // 
            // HASPID
            // 
            this.HASPID.HeaderText = "HASP ID";
            this.HASPID.Name = "HASPID";
            this.HASPID.ReadOnly = true;
            this.HASPID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Type
            // 
            this.Type.HeaderText = "Type";
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            this.Type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(12, 162);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(89, 22);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // HASPKeysForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(511, 196);
            this.Controls.Add(this.gridViewHASPKeys);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HASPKeysForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "HASP Keys for";
            ((System.ComponentModel.ISupportInitialize)(this.gridViewHASPKeys)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.DataGridView gridViewHASPKeys;
        private System.Windows.Forms.DataGridViewTextBoxColumn HASPID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.Button buttonOK;
    }
}
