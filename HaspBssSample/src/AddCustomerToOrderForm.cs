/*
 * Loads every customer from the licensing service into a grid so that one customer can be assigned
 * to a given order. The constructor stores the order and builds the controls. It then appends the
 * order ID to the caption and reloads both the order and the customer list from the service. Each
 * row keeps its Customer object in a hidden column, and the OK handler reads that object back to
 * get the ID it sends. The click handler keeps at most one check box ticked, so OK assigns a
 * single customer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace HaspBssSample
{
	public class AddCustomerToOrderForm : Form
	{
		/// <summary>
		/// Starts as the order passed in. It is replaced by the service's copy with the same ID
		/// when one is found, so CustomerID reflects what the service holds.
		/// </summary>
		private HaspBssSample.www.aladdin.com.Order _order;

		public AddCustomerToOrderForm(HaspBssSample.www.aladdin.com.Order order)
		{
			_order = order;
			// Must run before Initialize, because it sets the caption prefix that Initialize
			// appends the ID to, and it creates the grid that the load step fills.
			InitializeComponent();
			Initialize();

			InitializeOrderAndCustomers();
		}

		private void Initialize()
		{
			this.Text += _order.ID.ToString();
		}

		private void InitializeOrderAndCustomers()
		{
			HaspBssSample.www.aladdin.com.HaspBss service = Program.HaspBssService;
			HaspBssSample.www.aladdin.com.Order[] orders;
			// Orders are looked up by the passed order's Reference within the working batch. If
			// this call fails, the grid stays empty and an error message is shown.
			HaspBssSample.www.aladdin.com.HaspBssStatus status = service.GetAllOrders( Program.WorkingBatchCode, _order.Reference, out orders );
			if ( status == HaspBssSample.www.aladdin.com.HaspBssStatus.HaspStatus_Ok )
			{
				foreach ( HaspBssSample.www.aladdin.com.Order order in orders )
				{
					// Matching is by ID. If no returned order matches, the passed-in object is
					// kept.
					if ( _order.ID == order.ID )
					{
						_order = order;
						break;
					}
				}
				HaspBssSample.www.aladdin.com.Customer[] customers;
				status = service.GetCustomers( Program.WorkingBatchCode, null, out customers );
				if ( status == HaspBssSample.www.aladdin.com.HaspBssStatus.HaspStatus_Ok )
				{
					gridViewAddCustomerToOrder.Rows.Clear();
					foreach ( HaspBssSample.www.aladdin.com.Customer customer in customers )
					{
						bool bValue = false;
						if ( _order.CustomerID == customer.ID )
						{
							bValue = true;
						}
						// The values follow the column order set in InitializeComponent: the check
						// box, ten text columns, then the Customer object itself for the hidden
						// CustomersCustomer column.
						object[] rowData = {
								bValue,
								customer.ID.ToString(),
								customer.Status.ToString(),
								customer.Name,
								customer.Phone,
								customer.Fax,
								customer.EMail,
								customer.Reference,
								customer.Address,
								customer.ZipCode,
								customer.Contact,
								customer
							};
						gridViewAddCustomerToOrder.Rows.Add( rowData );
						if ( _order.CustomerID == customer.ID )
						{
							DataGridViewCheckBoxCell cell = gridViewAddCustomerToOrder.Rows[gridViewAddCustomerToOrder.Rows.Count - 1].Cells["AddCheckBox"] as DataGridViewCheckBoxCell;
							if ( cell != null )
							{
								cell.Value = true;
							}
						}
					}
				}
				else
				{
					MessageBox.Show( "Error occurred: " + status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
				}
			}
			else
			{
				MessageBox.Show( "Error occurred: " + status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}

		private void buttonOK_Click( object sender, EventArgs e )
		{
			// Stays 0 when no editable row is ticked, and 0 is then sent to the service as the
			// customer ID.
			int customerId = 0;

			foreach ( DataGridViewRow row in gridViewAddCustomerToOrder.Rows )
			{
				DataGridViewCell checkBoxCell = row.Cells["AddCheckBox"];
				// Only editable check boxes count, and the first ticked row found wins.
				if (((Boolean)checkBoxCell.Value) && !checkBoxCell.ReadOnly)
				{
					DataGridViewCell cell = checkBoxCell.OwningRow.Cells["CustomersCustomer"];
					if ( cell.Value != null && cell.Value is HaspBssSample.www.aladdin.com.Customer )
					{
						HaspBssSample.www.aladdin.com.Customer customer = (HaspBssSample.www.aladdin.com.Customer)cell.Value;
						customerId = customer.ID;
						break;
					}
				}
			}
			HaspBssSample.www.aladdin.com.HaspBss service = Program.HaspBssService;
			// Because OK carries DialogResult.OK, a modal form closes after this handler returns
			// whether or not the call succeeded. Any error box is shown before it closes.
			HaspBssSample.www.aladdin.com.HaspBssStatus status = service.AddCustomerToOrder( _order.ID, customerId );
			if ( status != HaspBssSample.www.aladdin.com.HaspBssStatus.HaspStatus_Ok )
			{
				MessageBox.Show( "Error occurred: " + status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}

		private void gridViewAddCustomerToOrder_CellContentClick( object sender, DataGridViewCellEventArgs e )
		{
			int iRow = e.RowIndex;
			int iCol = e.ColumnIndex;
			// Header cells report index -1 and are ignored.
			if ( iRow != -1 && iCol != -1 )
			{
				System.Windows.Forms.DataGridView dgv = sender as System.Windows.Forms.DataGridView;
				if ( dgv != null )
				{
					DataGridViewCell cell = dgv.Rows[iRow].Cells[iCol];
					// To tick a box, the first other ticked row is cleared, then this one is set.
					// Example: with row 1 ticked, clicking row 3 unticks row 1 and ticks row 3.
					if ( cell is DataGridViewCheckBoxCell && ( (Boolean)cell.Value == false ) )
					{
						for ( int j = 0; j < gridViewAddCustomerToOrder.Rows.Count; ++j )
						{
							DataGridViewRow row = gridViewAddCustomerToOrder.Rows[j];
							DataGridViewCheckBoxCell checkBox = (DataGridViewCheckBoxCell)row.Cells["AddCheckBox"];
							if ( ( (Boolean)checkBox.Value == true ) && ( j != iRow ) )
							{
								checkBox.Value = false;
								break;
							}
						}
						cell.Value = true;
					}
					else if ( cell is DataGridViewCheckBoxCell && ( (Boolean)cell.Value == true ) )
					{
						cell.Value = false;
					}
				}
			}
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The column Name values set here, AddCheckBox and CustomersCustomer, are the keys the
		/// handlers use to find cells. Renaming either column breaks those lookups.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonOK = new System.Windows.Forms.Button();
			this.gridViewAddCustomerToOrder = new System.Windows.Forms.DataGridView();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.AddCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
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
			( (System.ComponentModel.ISupportInitialize)( this.gridViewAddCustomerToOrder ) ).BeginInit();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point( 12, 237 );
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size( 75, 23 );
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler( this.buttonOK_Click );
			// 
			// gridViewAddCustomerToOrder
			// 
			this.gridViewAddCustomerToOrder.AllowUserToAddRows = false;
			this.gridViewAddCustomerToOrder.AllowUserToDeleteRows = false;
			this.gridViewAddCustomerToOrder.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.gridViewAddCustomerToOrder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridViewAddCustomerToOrder.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
				this.AddCheckBox,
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
				this.CustomersCustomer} );
			this.gridViewAddCustomerToOrder.Location = new System.Drawing.Point( 12, 12 );
			this.gridViewAddCustomerToOrder.Name = "gridViewAddCustomerToOrder";
			this.gridViewAddCustomerToOrder.Size = new System.Drawing.Size( 733, 203 );
			this.gridViewAddCustomerToOrder.TabIndex = 2;
			this.gridViewAddCustomerToOrder.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler( this.gridViewAddCustomerToOrder_CellContentClick );
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point( 105, 237 );
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size( 75, 23 );
			this.buttonCancel.TabIndex = 6;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// AddCheckBox
			// 
			this.AddCheckBox.HeaderText = "";
			this.AddCheckBox.Name = "AddCheckBox";
			// 
			// CustomersID
			// 
			this.CustomersID.HeaderText = "ID";
			this.CustomersID.Name = "CustomersID";
			this.CustomersID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// Status
			// 
			this.Status.HeaderText = "Status";
			this.Status.Name = "Status";
			this.Status.ReadOnly = true;
			this.Status.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// CustomersName
			// 
			this.CustomersName.HeaderText = "Name";
			this.CustomersName.Name = "CustomersName";
			this.CustomersName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// CustomersPhone
			// 
			this.CustomersPhone.HeaderText = "Phone";
			this.CustomersPhone.Name = "CustomersPhone";
			this.CustomersPhone.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// CustomersFax
			// 
			this.CustomersFax.HeaderText = "Fax";
			this.CustomersFax.Name = "CustomersFax";
			this.CustomersFax.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// CustomersEMail
			// 
			this.CustomersEMail.HeaderText = "E-Mail";
			this.CustomersEMail.Name = "CustomersEMail";
			this.CustomersEMail.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// CustomersReference
			// 
			this.CustomersReference.HeaderText = "Reference";
			this.CustomersReference.Name = "CustomersReference";
			this.CustomersReference.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// CustomersAddress
			// 
			this.CustomersAddress.HeaderText = "Address";
			this.CustomersAddress.Name = "CustomersAddress";
			this.CustomersAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// CustomersZipCode
			// 
			this.CustomersZipCode.HeaderText = "Zip Code";
			this.CustomersZipCode.Name = "CustomersZipCode";
			this.CustomersZipCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// CustomersContact
			// 
			this.CustomersContact.HeaderText = "Contact";
			this.CustomersContact.Name = "CustomersContact";
			this.CustomersContact.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// CustomersCustomer
			// 
			this.CustomersCustomer.HeaderText = "Customer Object";
			this.CustomersCustomer.Name = "CustomersCustomer";
			this.CustomersCustomer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.CustomersCustomer.Visible = false;
			// 
			// AddCustomerToOrderForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 758, 273 );
			this.Controls.Add( this.buttonCancel );
			this.Controls.Add( this.gridViewAddCustomerToOrder );
			this.Controls.Add( this.buttonOK );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddCustomerToOrderForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add Customer To Order: ";
			( (System.ComponentModel.ISupportInitialize)( this.gridViewAddCustomerToOrder ) ).EndInit();
			this.ResumeLayout( false );
		}

		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.DataGridView gridViewAddCustomerToOrder;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.DataGridViewCheckBoxColumn AddCheckBox;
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
		/// <summary>
		/// Hidden column whose cell Value holds each row's Customer object rather than text.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn CustomersCustomer;
	}
}
