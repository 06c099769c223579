/*
 * Shows the features of one order that can be excluded, and sends the user's exclusion choices
 * back through the shared Program.HaspBssService client. The get button fills the grid from
 * GetOrderExcludableFeatures. Each row keeps its ExcludeFeature object in a hidden column and its
 * LicenseProperties in the Tag of a button cell for that row. Clicking that button opens a
 * LicensePropertiesForm. The exclude button reads each row's check box and hidden object, then
 * sends the checked features, so the grid must be filled first or an empty array is sent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace HaspBssSample
{
    public class ExcludeFeaturesForm : Form
    {
        /// <summary>
        /// The order whose ID is added to the title and passed to both service calls.
        /// </summary>
        private readonly HaspBssSample.www.aladdin.com.Order _order;
        private IContainer components;
        private Button buttonGetExcludableFeatures;
        private Label label1;
        private DataGridView gridViewExcludeFeatures;
        private Button buttonExcludeFeaturesFromOrder;
        private DataGridViewTextBoxColumn ProductID;
        private DataGridViewTextBoxColumn NameOfProduct;
        private DataGridViewTextBoxColumn FeatureID;
        private DataGridViewTextBoxColumn FeatureName;
        private DataGridViewCheckBoxColumn IsExcluded;
        private DataGridViewButtonColumn License;
        /// <summary>
        /// Hidden column that holds the ExcludeFeature object itself, so the exclude handler sends
        /// back the same objects the service returned.
        /// </summary>
        private DataGridViewTextBoxColumn ExcludeFeature;

        public ExcludeFeaturesForm(HaspBssSample.www.aladdin.com.Order order)
        {
            this._order = order;

            this.InitializeComponent();

            // Must come after InitializeComponent, which sets the title prefix that Initialize
            // appends the order ID to; in the other order the designer would overwrite the ID.
            this.Initialize();
        }

        private void Initialize()
        {
            this.Text += this._order.ID.ToString();
        }

        /// <summary>
        /// Acts only on button cells whose Tag holds LicenseProperties; clicks on headers arrive
        /// with index -1 and are skipped.
        /// </summary>
        private void gridViewExcludeFeatures_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1 && e.ColumnIndex != -1)
            {
                DataGridView dataGridView = sender as DataGridView;
                if (dataGridView != null)
                {
                    DataGridViewCell cell = dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];

                    if (cell is DataGridViewButtonCell && cell.Tag != null && cell.Tag is HaspBssSample.www.aladdin.com.LicenseProperties)
                    {
                        HaspBssSample.www.aladdin.com.LicenseProperties license = cell.Tag as HaspBssSample.www.aladdin.com.LicenseProperties;

                        LicensePropertiesForm licensePropertiesForm = new LicensePropertiesForm(license, false);
                        // The dialog is opened with false as its second argument and its result is
                        // ignored, so nothing comes back from it to this form.
                        licensePropertiesForm.ShowDialog();
                    }
                }
            }
        }

        private void buttonGetExcludableFeatures_Click(object sender, EventArgs e)
        {
            HaspBssSample.www.aladdin.com.ExcludeFeature[] excludeFeaturesArray;
            HaspBssSample.www.aladdin.com.HaspBss service = Program.HaspBssService;
            HaspBssSample.www.aladdin.com.HaspBssStatus status = service.GetOrderExcludableFeatures(this._order.ID, out excludeFeaturesArray);

            if (status == HaspBssSample.www.aladdin.com.HaspBssStatus.STATUS_OK)
            {
                // Clearing first lets the button be pressed again without duplicating rows.
                gridViewExcludeFeatures.Rows.Clear();

                foreach (HaspBssSample.www.aladdin.com.ExcludeFeature excludeFeature in excludeFeaturesArray)
                {
                    // Values follow the column order: four text columns, the excluded flag, a
                    // "License" placeholder, then the object for the hidden ExcludeFeature column.
                    object[] viewRow = { excludeFeature.ProductID.ToString(), excludeFeature.ProductName, excludeFeature.FeatureID.ToString(), excludeFeature.FeatureName, excludeFeature.IsExcluded, "License", excludeFeature };
                    gridViewExcludeFeatures.Rows.Add(viewRow);

                    // The new row is the last one because AllowUserToAddRows is false, so no blank
                    // new-row sits after it. Its License cell is a button cell of its own, as the
                    // column is a button column, so it carries this row's license in its Tag.
                    DataGridViewCell cell = gridViewExcludeFeatures.Rows[gridViewExcludeFeatures.Rows.Count - 1].Cells["License"];
                    cell.Tag = excludeFeature.License;
                    cell.Value = "License";
                }
            }
            else
            {
                MessageBox.Show("Error occurred: " + status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonExcludeFeaturesFromOrder_Click(object sender, EventArgs e)
        {
            List<HaspBssSample.www.aladdin.com.ExcludeFeature> excludeFeatures = new List<HaspBssSample.www.aladdin.com.ExcludeFeature>();

            // build exclusion list
            foreach (DataGridViewRow row in gridViewExcludeFeatures.Rows)
            {
                DataGridViewCell excludedCell = row.Cells["IsExcluded"];

                // Checked rows whose check box cell is read-only are skipped.
                if ((bool)excludedCell.Value == true && !excludedCell.ReadOnly)
                {
                    DataGridViewCell excludeFeatureCell = excludedCell.OwningRow.Cells["ExcludeFeature"];

                    if (excludeFeatureCell.Value != null && excludeFeatureCell.Value is HaspBssSample.www.aladdin.com.ExcludeFeature)
                    {
                        HaspBssSample.www.aladdin.com.ExcludeFeature excludeFeature = (HaspBssSample.www.aladdin.com.ExcludeFeature)excludeFeatureCell.Value;
                        excludeFeatures.Add(excludeFeature);
                    }
                }
            }

            // call web service: exclude features from order
            HaspBssSample.www.aladdin.com.ExcludeFeature[] excludeFeatureArray = new HaspBssSample.www.aladdin.com.ExcludeFeature[excludeFeatures.Count];
            for (int i=0; i < excludeFeatures.Count; i++)
            {
                excludeFeatureArray[i] = excludeFeatures[i];
            }
            
            HaspBssSample.www.aladdin.com.HaspBss service = Program.HaspBssService;
            // Only checked rows are in the array; for example, three rows with only the second one
            // checked send a one-element array, and unchecked features are not listed.
            HaspBssSample.www.aladdin.com.HaspBssStatus status = service.ExcludeFeaturesFromOrder(this._order.ID, excludeFeatureArray);

            if (status == HaspBssSample.www.aladdin.com.HaspBssStatus.STATUS_OK)
            {
                MessageBox.Show("Updates to Excluded Features applied successfully", "Hasp Bss Sample - Exclude Features");
            }
            else
            {
                MessageBox.Show("Error occurred: " + status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        /// Builds the grid columns in the order the row arrays above depend on, and wires the click
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonGetExcludableFeatures = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.gridViewExcludeFeatures = new System.Windows.Forms.DataGridView();
            this.buttonExcludeFeaturesFromOrder = new System.Windows.Forms.Button();
            this.ProductID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NameOfProduct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FeatureID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FeatureName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsExcluded = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.License = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ExcludeFeature = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewExcludeFeatures)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonGetExcludableFeatures
            // 
            this.buttonGetExcludableFeatures.Location = new System.Drawing.Point(15, 179);
            this.buttonGetExcludableFeatures.Name = "buttonGetExcludableFeatures";
            this.buttonGetExcludableFeatures.Size = new System.Drawing.Size(136, 23);
            this.buttonGetExcludableFeatures.TabIndex = 1;
            this.buttonGetExcludableFeatures.Text = "Get Excludable Features";
            this.buttonGetExcludableFeatures.UseVisualStyleBackColor = true;
            this.buttonGetExcludableFeatures.Click += new System.EventHandler(this.buttonGetExcludableFeatures_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Exclude Features";
            // 
            // gridViewExcludeFeatures
            // 
            this.gridViewExcludeFeatures.AllowUserToAddRows = false;
            this.gridViewExcludeFeatures.AllowUserToDeleteRows = false;
            this.gridViewExcludeFeatures.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridViewExcludeFeatures.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewExcludeFeatures.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ProductID,
            this.NameOfProduct,
            this.FeatureID,
            this.FeatureName,
            this.IsExcluded,
            this.License,
            this.ExcludeFeature});
            this.gridViewExcludeFeatures.Location = new System.Drawing.Point(15, 25);
            this.gridViewExcludeFeatures.Name = "gridViewExcludeFeatures";
            this.gridViewExcludeFeatures.Size = new System.Drawing.Size(887, 139);
            this.gridViewExcludeFeatures.TabIndex = 0;
            this.gridViewExcludeFeatures.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridViewExcludeFeatures_CellContentClick);
            // 
            // buttonExcludeFeaturesFromOrder
            // 
            this.buttonExcludeFeaturesFromOrder.Location = new System.Drawing.Point(166, 179);
            this.buttonExcludeFeaturesFromOrder.Name = "buttonExcludeFeaturesFromOrder";
            this.buttonExcludeFeaturesFromOrder.Size = new System.Drawing.Size(155, 23);
            this.buttonExcludeFeaturesFromOrder.TabIndex = 1;
            this.buttonExcludeFeaturesFromOrder.Text = "Exclude Features from Order";
            this.buttonExcludeFeaturesFromOrder.UseVisualStyleBackColor = true;
            this.buttonExcludeFeaturesFromOrder.Click += new System.EventHandler(this.buttonExcludeFeaturesFromOrder_Click);
            // 
            // ProductID
            // 
            this.ProductID.FillWeight = 88.65482F;
            this.ProductID.HeaderText = "Product ID";
            this.ProductID.Name = "ProductID";
            this.ProductID.ReadOnly = true;
            this.ProductID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // NameOfProduct
            // 
            this.NameOfProduct.HeaderText = "Product Name";
            this.NameOfProduct.Name = "NameOfProduct";
            this.NameOfProduct.ReadOnly = true;
            this.NameOfProduct.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            // IsExcluded
            // 
            this.IsExcluded.FillWeight = 88.65482F;
            this.IsExcluded.HeaderText = "Is Excluded";
            this.IsExcluded.Name = "IsExcluded";
            this.IsExcluded.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // License
            // 
            this.License.FillWeight = 129.6653F;
            this.License.HeaderText = "License";
            this.License.Name = "License";
            this.License.ReadOnly = true;
            this.License.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ExcludeFeature
            // 
            this.ExcludeFeature.HeaderText = "ExcludeFeature";
            this.ExcludeFeature.Name = "ExcludeFeature";
            this.ExcludeFeature.ReadOnly = true;
            this.ExcludeFeature.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ExcludeFeature.Visible = false;
            // 
            // ExcludeFeaturesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(915, 212);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gridViewExcludeFeatures);
            this.Controls.Add(this.buttonExcludeFeaturesFromOrder);
            this.Controls.Add(this.buttonGetExcludableFeatures);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExcludeFeaturesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Exclude Features for Order: ";
            ((System.ComponentModel.ISupportInitialize)(this.gridViewExcludeFeatures)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
