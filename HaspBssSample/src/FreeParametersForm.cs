/*
 * Loads the free parameters of one order when constructed, shows one grid row per parameter, and
 * saves the same array back. The freeParameters array is the shared state: row i matches array
 * element i, because rows are added in array order and the grid allows no adding, deleting or
 * sorting of rows. Text edits in the Value column are copied into the array on CellEndEdit.
 * Parameters of the license type show "Edit License" in a read-only Value cell whose click opens
 * the license dialog, and the result of that dialog updates both the cell Tag and the array. Save
 * sends the whole array and closes on success; Cancel closes without sending.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace HaspBssSample
{
    public class FreeParametersForm : Form
    {
        private readonly HaspBssSample.www.aladdin.com.Order _order;
        /// <summary>
        /// Filled by the service call in the constructor and edited in place by the grid handlers;
        /// its indexes must stay aligned with the grid rows.
        /// </summary>
        private readonly HaspBssSample.www.aladdin.com.FreeParameter[] freeParameters;
        private IContainer components;
        private DataGridView gridViewFreeParameters;
        private Button buttonCancel;
        private Button buttonSaveFreeParameters;
        private DataGridViewTextBoxColumn Type;
        private DataGridViewTextBoxColumn Value;
        private DataGridViewTextBoxColumn Status;
        private DataGridViewTextBoxColumn FeatureID;
        private DataGridViewTextBoxColumn FeatureName;
        private DataGridViewTextBoxColumn ProductID;
        private DataGridViewTextBoxColumn ProductLockType;
        private DataGridViewTextBoxColumn BaseProductID;
        private DataGridViewTextBoxColumn BaseProductName;
        private DataGridViewTextBoxColumn FreeParameterIndex;

        public FreeParametersForm(HaspBssSample.www.aladdin.com.Order order)
        {
            this._order = order;
            InitializeComponent();

            HaspBssSample.www.aladdin.com.HaspBss service = Program.HaspBssService;
            // On failure the constructor shows the status and calls Close, leaving the grid empty.
            HaspBssSample.www.aladdin.com.HaspBssStatus status = service.GetOrderFreeParameters(this._order.ID, out freeParameters);

            if (status == HaspBssSample.www.aladdin.com.HaspBssStatus.STATUS_OK)
            {
                foreach (HaspBssSample.www.aladdin.com.FreeParameter freeParameter in freeParameters)
                {
                    // Nine values fill the first nine columns; the hidden FreeParameterIndex
                    // column is left empty.
                    object[] viewRow = { freeParameter.Type, freeParameter.Value, freeParameter.Status, freeParameter.FeatureID, freeParameter.FeatureName, freeParameter.ProductID, freeParameter.LockType, freeParameter.BaseProductID, freeParameter.BaseProductName };
                    gridViewFreeParameters.Rows.Add(viewRow);


                    // For license parameters the row's own Value cell carries the license in its
                    // Tag and is read-only, so that value is edited through the dialog its click
                    // opens rather than typed.
                    if (freeParameter.Type == HaspBssSample.www.aladdin.com.FreeParameterType.LICENSE_PROPERTIES)
                    {
                        DataGridViewCell cell = gridViewFreeParameters.Rows[gridViewFreeParameters.Rows.Count - 1].Cells["Value"];
                        cell.Tag = freeParameter.License;
                        cell.Value = "Edit License";
                        cell.ReadOnly = true;
                    }
                }
            }
            else
            {
                MessageBox.Show("Error occurred: " + status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }

        private void buttonSaveFreeParameters_Click(object sender, EventArgs e)
        {
            HaspBssSample.www.aladdin.com.HaspBss service = Program.HaspBssService;
            // Sends every parameter, including those the user did not touch.
            HaspBssSample.www.aladdin.com.HaspBssStatus status = service.SetOrderFreeParameters(this._order.ID, freeParameters);

            if (status == HaspBssSample.www.aladdin.com.HaspBssStatus.STATUS_OK)
            {
                this.Close();
            }
            else
            {
                MessageBox.Show("Error occurred: " + status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On failure the form stays open with its edits, so the user can retry.
                return;
            }
        }


        /// <summary>
        /// Reads the Value cell whatever column was edited, because Value is the only editable
        /// column; a null becomes an empty string, and a value that is not a string becomes null
        /// through the as cast.
        /// </summary>
        private void gridViewFreeParameters_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                DataGridView dataGridView = sender as DataGridView;

                if (dataGridView != null)
                {
                    DataGridViewCell cell = dataGridView.Rows[e.RowIndex].Cells["Value"];
                    HaspBssSample.www.aladdin.com.FreeParameter freeParameter = freeParameters[e.RowIndex];
                    
                    if (cell.Value == null)
                    {
                        freeParameter.Value = string.Empty;
                    }
                    else
                    {
                        freeParameter.Value = cell.Value as string;
                    }

                    // Writing the element back keeps the array current whether FreeParameter is a
                    // class or a struct.
                    freeParameters[e.RowIndex] = freeParameter;
                }
            }
        }

        private void gridViewFreeParameters_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1 && e.ColumnIndex != -1)
            {
                DataGridView dataGridView = sender as DataGridView;
                if (dataGridView != null)
                {
                    DataGridViewCell cell = dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];

                    if (cell.Tag is HaspBssSample.www.aladdin.com.LicenseProperties)
                    {
                        HaspBssSample.www.aladdin.com.LicenseProperties license = cell.Tag as HaspBssSample.www.aladdin.com.LicenseProperties;

                        LicensePropertiesForm licensePropertiesForm = new LicensePropertiesForm(license, true);

                        // Only OK copies the edited license back; Cancel leaves both the Tag and
                        // the array unchanged.
                        if (licensePropertiesForm.ShowDialog() == DialogResult.OK)
                        {
                            // Updating the Tag makes the next click open the latest values.
                            cell.Tag = licensePropertiesForm.License;
                            freeParameters[e.RowIndex].License = licensePropertiesForm.License; // also update license properties in array that stores free parameters
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Disposes designer components before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Cancel button's DialogResult and CancelButton let Esc or Cancel close the form
        /// without calling the service.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridViewFreeParameters = new System.Windows.Forms.DataGridView();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonSaveFreeParameters = new System.Windows.Forms.Button();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FeatureID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FeatureName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProductID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProductLockType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BaseProductID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BaseProductName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FreeParameterIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewFreeParameters)).BeginInit();
            this.SuspendLayout();
            // 
            // gridViewFreeParameters
            // 
            this.gridViewFreeParameters.AllowUserToAddRows = false;
            this.gridViewFreeParameters.AllowUserToDeleteRows = false;
            this.gridViewFreeParameters.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridViewFreeParameters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewFreeParameters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Type,
            this.Value,
            this.Status,
            this.FeatureID,
            this.FeatureName,
            this.ProductID,
            this.ProductLockType,
            this.BaseProductID,
            this.BaseProductName,
            this.FreeParameterIndex});
            this.gridViewFreeParameters.Location = new System.Drawing.Point(12, 12);
            this.gridViewFreeParameters.Name = "gridViewFreeParameters";
            this.gridViewFreeParameters.Size = new System.Drawing.Size(1124, 162);
            this.gridViewFreeParameters.TabIndex = 0;
            this.gridViewFreeParameters.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridViewFreeParameters_CellEndEdit);
            this.gridViewFreeParameters.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridViewFreeParameters_CellContentClick);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(180, 186);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonSaveFreeParameters
            // 
            this.buttonSaveFreeParameters.Location = new System.Drawing.Point(12, 186);
            this.buttonSaveFreeParameters.Name = "buttonSaveFreeParameters";
            this.buttonSaveFreeParameters.Size = new System.Drawing.Size(153, 23);
            this.buttonSaveFreeParameters.TabIndex = 2;
            this.buttonSaveFreeParameters.Text = "Save Free Parameters";
            this.buttonSaveFreeParameters.UseVisualStyleBackColor = true;
            this.buttonSaveFreeParameters.Click += new System.EventHandler(this.buttonSaveFreeParameters_Click);
            // 
            // Type
            // 
            this.Type.HeaderText = "Type";
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            this.Type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Value
            // 
            this.Value.HeaderText = "Value";
            this.Value.Name = "Value";
            this.Value.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Status
            // 
            this.Status.HeaderText = "Status";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            this.Status.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FeatureID
            // 
            this.FeatureID.HeaderText = "Feature ID";
            this.FeatureID.Name = "FeatureID";
            this.FeatureID.ReadOnly = true;
            this.FeatureID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FeatureName
            // 
            this.FeatureName.HeaderText = "Feature Name";
            this.FeatureName.Name = "FeatureName";
            this.FeatureName.ReadOnly = true;
            this.FeatureName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ProductID
            // 
            this.ProductID.HeaderText = "Product ID";
            this.ProductID.Name = "ProductID";
            this.ProductID.ReadOnly = true;
            this.ProductID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ProductLockType
            // 
            this.ProductLockType.HeaderText = "Lock Type";
            this.ProductLockType.Name = "ProductLockType";
            this.ProductLockType.ReadOnly = true;
            this.ProductLockType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // BaseProductID
            // 
            this.BaseProductID.HeaderText = "Base Product ID";
            this.BaseProductID.Name = "BaseProductID";
            this.BaseProductID.ReadOnly = true;
            this.BaseProductID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // BaseProductName
            // 
            this.BaseProductName.HeaderText = "Base Product Name";
            this.BaseProductName.Name = "BaseProductName";
            this.BaseProductName.ReadOnly = true;
            this.BaseProductName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FreeParameterIndex
            // 
            this.FreeParameterIndex.HeaderText = "Free Parameter Index";
            this.FreeParameterIndex.Name = "FreeParameterIndex";
            this.FreeParameterIndex.ReadOnly = true;
            this.FreeParameterIndex.Visible = false;
            // 
            // FreeParametersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(1146, 221);
            this.Controls.Add(this.buttonSaveFreeParameters);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.gridViewFreeParameters);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FreeParametersForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Order Free Parameters";
            ((System.ComponentModel.ISupportInitialize)(this.gridViewFreeParameters)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
