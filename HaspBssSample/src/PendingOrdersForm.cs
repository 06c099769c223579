/*
 * Displays pending orders passed in by the caller as read-only grid rows. It does not fetch or
 * edit anything itself.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using HaspBssSample.www.aladdin.com;

namespace HaspBssSample
{
    public partial class PendingOrdersForm : Form
    {
        public PendingOrdersForm(IEnumerable<PendingOrder> pendingOrders)
        {
            InitializeComponent();

            foreach (PendingOrder pendingOrder in pendingOrders)
            {
                string[] row = new string[]
                    {
                        pendingOrder.ID.ToString(),
                        pendingOrder.Description,
                        pendingOrder.Reference
                    };

                // Cells match the ID, Description and Reference columns by position, so the array
                // order must stay the same as the column order.
                this.gridViewPendingOrders.Rows.Add(row);
            }
        }
    }
}
