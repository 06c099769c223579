/*
 * Loads the free memory segments of one order when constructed, shows one grid row per segment and
 * saves the array back, like FreeParametersForm. Row i matches array element i; only the Data column
 * (the segment's bytes in base64) is editable, and its edits are copied into the array on
 * CellEndEdit. On a failed load the status is shown and the form closes itself. Save sends the whole
 * array and closes on success; Cancel closes without sending.
 */
using System;
using System.Windows.Forms;
using HaspBssSample.www.aladdin.com;

namespace HaspBssSample
{
    public class FreeMemorySegmentsForm : Form
    {
        private readonly Order _order;
        private readonly FreeMemorySegment[] freeMemorySegments;
        private DataGridView gridViewFreeMemorySegments;
        private Button buttonSave;
        private Button buttonCancel;

        public FreeMemorySegmentsForm(Order order)
        {
            this._order = order;
            InitializeComponent();

            HaspBssStatus status = Program.HaspBssService.GetOrderFreeMemorySegments(this._order.ID, out freeMemorySegments);
            if (status == HaspBssStatus.HASP_BSS_OK)
            {
                foreach (FreeMemorySegment segment in freeMemorySegments)
                {
                    object[] viewRow = { segment.ProductID, segment.ProductName, segment.BaseProductName, segment.LockType, segment.SegmentID,
                                         segment.Name, segment.Offset, segment.Size, segment.Data };
                    gridViewFreeMemorySegments.Rows.Add(viewRow);
                }
            }
            else
            {
                MessageBox.Show("Error occurred: " + status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }

        private void gridViewFreeMemorySegments_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                object value = gridViewFreeMemorySegments.Rows[e.RowIndex].Cells["Data"].Value;
                freeMemorySegments[e.RowIndex].Data = value == null ? string.Empty : value.ToString();
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            HaspBssStatus status = Program.HaspBssService.SetOrderFreeMemorySegments(this._order.ID, freeMemorySegments);
            if (status == HaspBssStatus.HASP_BSS_OK)
            {
                this.Close();
            }
            else
            {
                MessageBox.Show("Error occurred: " + status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            this.gridViewFreeMemorySegments = new DataGridView();
            this.buttonSave = new Button();
            this.buttonCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewFreeMemorySegments)).BeginInit();
            this.SuspendLayout();
            // 
            // gridViewFreeMemorySegments
            // 
            string[] names = { "ProductID", "ProductName", "BaseProductName", "LockType", "SegmentID", "SegmentName", "Offset", "Size", "Data" };
            string[] headers = { "Product ID", "Product Name", "Base Product Name", "Lock Type", "Segment ID", "Name", "Offset", "Size", "Data (Base64)" };
            for (int i = 0; i < names.Length; i++)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.Name = names[i];
                column.HeaderText = headers[i];
                column.ReadOnly = names[i] != "Data";
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.gridViewFreeMemorySegments.Columns.Add(column);
            }
            this.gridViewFreeMemorySegments.AllowUserToAddRows = false;
            this.gridViewFreeMemorySegments.AllowUserToDeleteRows = false;
            this.gridViewFreeMemorySegments.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridViewFreeMemorySegments.Location = new System.Drawing.Point(12, 12);
            this.gridViewFreeMemorySegments.RowHeadersVisible = false;
            this.gridViewFreeMemorySegments.Size = new System.Drawing.Size(900, 160);
            this.gridViewFreeMemorySegments.CellEndEdit += new DataGridViewCellEventHandler(this.gridViewFreeMemorySegments_CellEndEdit);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(12, 182);
            this.buttonSave.Size = new System.Drawing.Size(180, 23);
            this.buttonSave.Text = "Save Free Memory Segments";
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(837, 182);
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Text = "Cancel";
            // 
            // FreeMemorySegmentsForm
            // 
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(924, 217);
            this.Controls.Add(this.gridViewFreeMemorySegments);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonCancel);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Free Memory Segments";
            ((System.ComponentModel.ISupportInitialize)(this.gridViewFreeMemorySegments)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
