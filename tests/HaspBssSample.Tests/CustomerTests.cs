using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using HaspBssSample.www.aladdin.com;
using Xunit;

namespace HaspBssSample.Tests
{
    public class CustomerTests : ServerTests
    {
        private static List<string> Names(MainForm main)
        {
            return Ui.Get<DataGridView>(main, "gridViewCustomers").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[2].Value).ToList();
        }

        [Fact]
        public void CustomersAreListedAndFoundByID()
        {
            MainForm main = Main();
            Ui.Click(main, "buttonGetCustomers_Click");
            Assert.Equal(new[] { "Acme Ltd", "Old Corp" }, Names(main));
            Ui.SetText(main, "textBoxCustomerID", "3");
            Ui.Click(main, "buttonGetCustomerByID_Click");
            Assert.Equal(new[] { "Viewer Users" }, Names(main));
        }

        [Fact]
        public void ACustomerIsInsertedAndUpdated()
        {
            MainForm main = Main();
            var insert = new EditCustomerForm(null, true);
            Ui.SetText(insert, "textBoxName", "New Co");
            Ui.SetText(insert, "textBoxReference", "NEW");
            Assert.Empty(Ui.Click(insert, "buttonEditCustomer_Click"));
            Ui.SetText(main, "textBoxCustomersReference", "NEW");
            Ui.Click(main, "buttonGetCustomers_Click");
            Assert.Equal(new[] { "New Co" }, Names(main));
            var customer = (Customer)Ui.Get<DataGridView>(main, "gridViewCustomers").Rows[0].Cells["CustomersCustomer"].Value;
            var update = new EditCustomerForm(customer, true);
            Ui.SetText(update, "textBoxName", "Renamed Co");
            Assert.Empty(Ui.Click(update, "buttonEditCustomer_Click"));
            Ui.Click(main, "buttonGetCustomers_Click");
            Assert.Equal(new[] { "Renamed Co" }, Names(main));
        }

        [Fact]
        public void ACustomerWithoutANameShowsTheStatus()
        {
            Main();
            Assert.Equal("Error occurred: HASP_BSS_INVALID_PARAMETER", Message(Ui.Click(new EditCustomerForm(null, true), "buttonEditCustomer_Click")));
        }

        [Fact]
        public void ACustomerIsMadeObsoleteAndRestored()
        {
            MainForm main = Main();
            Ui.SetText(main, "textBoxCustomersReference", "ACME");
            Ui.Click(main, "buttonGetCustomers_Click");
            Ui.Get<DataGridView>(main, "gridViewCustomers").Rows[0].Selected = true;
            var view = (EditCustomerForm)Ui.Click(main, "buttonObsoleteCustomer_Click").Single().Form;
            Assert.Equal(1, Ui.Get<ComboBox>(view, "comboBoxStatus").SelectedIndex);
            Assert.Equal("Error occurred: HASP_BSS_INVALID_STATE", Message(Ui.Click(main, "buttonObsoleteCustomer_Click")));
            view = (EditCustomerForm)Ui.Click(main, "buttonRestoreCustomer_Click").Single().Form;
            Assert.Equal(0, Ui.Get<ComboBox>(view, "comboBoxStatus").SelectedIndex);
        }
    }
}
