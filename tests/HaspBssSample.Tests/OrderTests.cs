using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using HaspBssSample.www.aladdin.com;
using Xunit;

namespace HaspBssSample.Tests
{
    public class OrderTests : ServerTests
    {
        private static List<int> OrderIDs(MainForm main)
        {
            return Ui.Get<DataGridView>(main, "gridViewOrders").Rows.Cast<DataGridViewRow>().Select(r => int.Parse((string)r.Cells[0].Value)).ToList();
        }

        [Fact]
        public void OrdersOfEachKindAreListed()
        {
            MainForm main = Main();
            Order fresh = NewOrder(OrderType.REGULAR, 1, 1);
            Order finalized = NewOrder(OrderType.REGULAR, 1, 1);
            Finalize(finalized);
            Order provisional = NewOrder(OrderType.PROVISIONAL, 1, 4);
            Ui.Click(main, "buttonGetNewOrders_Click");
            Assert.Equal(new[] { fresh.ID, provisional.ID }, OrderIDs(main));
            Ui.Click(main, "buttonGetProductionOrders_Click");
            Assert.Equal(new[] { finalized.ID }, OrderIDs(main));
            Ui.Click(main, "buttonProvisionalOrders_Click");
            Assert.Equal(new[] { provisional.ID }, OrderIDs(main));
            Ui.SetText(main, "textBoxOrdersReference", finalized.Reference);
            Ui.Click(main, "buttonGetAllOrders_Click");
            Assert.Equal(new[] { finalized.ID }, OrderIDs(main));
        }

        [Fact]
        public void AnOrderIsInsertedWithItsProducts()
        {
            Main();
            Order order = NewOrder(OrderType.REGULAR, 3, 1, 2);
            Assert.Equal(3, order.NumberOfKeys);
            Assert.Equal("NEW", order.Status);
            var form = new OrderForm(order);
            Ui.Click(form, "buttonGetOrderProducts_Click");
            Assert.Equal(2, Ui.Get<DataGridView>(form, "gridViewOrderProducts").Rows.Count);
        }

        [Fact]
        public void AnOrderWithoutKeysIsRefusedAndTheFormStaysOpenForTheNumberTypedNext()
        {
            Main();
            var insert = new InsertOrderForm();
            Ui.Type(insert, "numericNumberOfKeys", "0");
            Assert.Equal("Error occurred: HASP_BSS_INVALID_PARAMETER", Message(Ui.Click(insert, "buttonInsertOrder_Click")));
            Assert.NotEqual(DialogResult.OK, insert.DialogResult);
            Ui.Type(insert, "numericNumberOfKeys", "2");
            Ui.SetText(insert, "textBoxReference", "retried");
            Assert.StartsWith("Order inserted", Message(Ui.Click(insert, "buttonInsertOrder_Click")));
            Order[] orders;
            Service.GetAllOrders(WorkingBatchCode, "retried", out orders);
            Assert.Equal(2, orders.Single().NumberOfKeys);
        }

        [Fact]
        public void AnOrderIsFinalizedUnfinalizedAndDeleted()
        {
            Main();
            Order order = NewOrder(OrderType.REGULAR, 1, 1);
            var form = new OrderForm(order);
            Assert.Equal("Order was finalized successfully", Message(Ui.Click(form, "buttonFinalizeOrder_Click")));
            Assert.Equal("Order was unfinalized successfully", Message(Ui.Click(form, "buttonUnfinalizeOrder_Click")));
            Assert.NotEqual("Error", Ui.Click(form, "buttonDeleteThisOrder_Click").Single().Caption);
            Order[] orders;
            Service.GetAllOrders(WorkingBatchCode, order.Reference, out orders);
            Assert.Empty(orders);
        }

        [Fact]
        public void FinalizingAnOrderWithoutProductsShowsTheStatus()
        {
            Main();
            Order order = NewOrder(OrderType.REGULAR, 1);
            Assert.Equal("Error occurred: HASP_BSS_INVALID_STATE", Message(Ui.Click(new OrderForm(order), "buttonFinalizeOrder_Click")));
        }

        [Fact]
        public void ACustomerIsAddedToAnOrder()
        {
            Main();
            Order order = NewOrder(OrderType.REGULAR, 1, 1);
            var form = new OrderForm(order);
            Assert.Equal("Customer is not assigned to Order", Message(Ui.Click(form, "buttonGetCustomer_Click")));
            var add = new AddCustomerToOrderForm(order);
            DataGridView grid = Ui.Get<DataGridView>(add, "gridViewAddCustomerToOrder");
            grid.Rows[0].Cells["AddCheckBox"].Value = true;
            Assert.Empty(Ui.Click(add, "buttonOK_Click"));
            var customerForm = (EditCustomerForm)Ui.Click(form, "buttonGetCustomer_Click").Single().Form;
            Assert.Equal("Acme Ltd", Ui.Get<TextBox>(customerForm, "textBoxName").Text);
        }

        [Fact]
        public void KeysAreAddedToAndRemovedFromAnUpdateOrder()
        {
            Main();
            Order order = NewOrder(OrderType.UPDATE, 0, 1);
            var manage = new ManageHASPKeysForm(order);
            Ui.Get<DataGridView>(manage, "gridViewKeysToManage").Rows.Add(HLKey);
            Assert.Contains(HLKey, Message(Ui.Click(manage, "buttonAddKeys_Click")));
            Key[] keys;
            Service.GetKeysByOrderID(order.ID, out keys);
            Assert.Equal(ulong.Parse(HLKey), keys.Single().HaspID);
            Assert.Contains(HLKey, Message(Ui.Click(manage, "buttonRemoveKeys_Click")));
            Service.GetKeysByOrderID(order.ID, out keys);
            Assert.Empty(keys);
        }

        [Fact]
        public void KeysOfTheWrongVendorAreRefused()
        {
            Main();
            Order order = NewOrder(OrderType.UPDATE, 0, 1);
            var manage = new ManageHASPKeysForm(order);
            Ui.Get<DataGridView>(manage, "gridViewKeysToManage").Rows.Add("42");
            Assert.Equal("Error occurred: HASP_BSS_INVALID_ID", Message(Ui.Click(manage, "buttonAddKeys_Click")));
        }

        [Fact]
        public void ProductKeysAreGeneratedAndShown()
        {
            Main();
            Order order = NewOrder(OrderType.REGULAR, 2, 3);
            var form = new OrderForm(order);
            Assert.Equal("Error occurred: first generate Product Keys", Message(Ui.Click(form, "buttonGetProductKeys_Click")));
            Finalize(order);
            Assert.Equal("Product Keys were generated successfully", Message(Ui.Click(form, "buttonGenerateProductKeys_Click")));
            Assert.Equal(2, Message(Ui.Click(form, "buttonGetProductKeys_Click")).Split('\n').Length);
            Assert.Contains("SL", Message(Ui.Click(form, "buttonGetAvailableKeyTypes_Click")));
        }

        [Fact]
        public void FreeParametersAreShownUnderTheirHeadingsEditedAndSaved()
        {
            Main();
            Order order = NewOrder(OrderType.REGULAR, 1, 1);
            var form = new FreeParametersForm(order);
            DataGridView grid = Ui.Get<DataGridView>(form, "gridViewFreeParameters");
            var parameters = Ui.Get<FreeParameter[]>(form, "freeParameters");
            Assert.Equal(3, grid.Rows.Count);
            foreach (DataGridViewRow row in grid.Rows)
            {
                Assert.Equal(grid.Columns.Count, row.Cells.Count);
                Assert.Equal(new object[] { FreeParameterType.LICENSE_PROPERTIES, "Edit License", "DEFAULT", parameters[row.Index].FeatureID, parameters[row.Index].FeatureName },
                    new[] { "Type", "Value", "Status", "FeatureID", "FeatureName" }.Select(c => row.Cells[c].Value));
            }
            Ui.Dialogs(() => Ui.Invoke(form, "gridViewFreeParameters_CellContentClick", grid, new DataGridViewCellEventArgs(grid.Columns["Value"].Index, 0)), license =>
            {
                Ui.Type(license, "numericConcurrency", "3");
                Ui.Type(license, "numericExecutionCount", "7");
                Ui.Get<Button>(license, "buttonOK").PerformClick();
            });
            Assert.Empty(Ui.Click(form, "buttonSaveFreeParameters_Click"));
            FreeParameter[] saved;
            Service.GetOrderFreeParameters(order.ID, out saved);
            Assert.Equal(new[] { 3, 7 }, new[] { saved[0].License.Concurrency, saved[0].License.ExecutionCount });
            Assert.Equal("SET", saved[0].Status);
        }

        [Fact]
        public void FreeMemorySegmentsAreEditedAndSaved()
        {
            Main();
            Order order = NewOrder(OrderType.REGULAR, 1, 1);
            var form = new FreeMemorySegmentsForm(order);
            DataGridView grid = Ui.Get<DataGridView>(form, "gridViewFreeMemorySegments");
            Assert.Equal("Serial", grid.Rows.Cast<DataGridViewRow>().Single().Cells["SegmentName"].Value);
            string data = Convert.ToBase64String(new byte[] { 1, 2, 3 });
            grid.Rows[0].Cells["Data"].Value = data;
            Ui.Invoke(form, "gridViewFreeMemorySegments_CellEndEdit", grid, new DataGridViewCellEventArgs(grid.Columns["Data"].Index, 0));
            Assert.Empty(Ui.Click(form, "buttonSave_Click"));
            Assert.Equal(data, Ui.Get<DataGridView>(new FreeMemorySegmentsForm(order), "gridViewFreeMemorySegments").Rows[0].Cells["Data"].Value);
        }

        [Fact]
        public void FreeMemoryLongerThanItsSegmentIsRefusedAndTheFormStaysOpen()
        {
            Main();
            Order order = NewOrder(OrderType.REGULAR, 1, 1);
            var form = new FreeMemorySegmentsForm(order);
            DataGridView grid = Ui.Get<DataGridView>(form, "gridViewFreeMemorySegments");
            grid.Rows[0].Cells["Data"].Value = Convert.ToBase64String(new byte[17]);
            Ui.Invoke(form, "gridViewFreeMemorySegments_CellEndEdit", grid, new DataGridViewCellEventArgs(grid.Columns["Data"].Index, 0));
            Assert.Equal("Error occurred: HASP_BSS_INVALID_PARAMETER", Message(Ui.Click(form, "buttonSave_Click")));
            Assert.False(form.IsDisposed);
        }

        [Fact]
        public void FreeMemoryOfAnUnknownOrderShowsTheStatusAndTheOrderFormCarriesOn()
        {
            Main();
            var order = new Order { ID = 999 };
            List<Shown> shown = Ui.Click(new OrderForm(order), "buttonFreeMemorySegments_Click");
            Assert.Equal("Error occurred: HASP_BSS_INVALID_ID", Message(shown));
        }

        [Fact]
        public void FeaturesAreExcludedFromAnOrder()
        {
            Main();
            Order order = NewOrder(OrderType.REGULAR, 1, 1);
            var form = new ExcludeFeaturesForm(order);
            Ui.Click(form, "buttonGetExcludableFeatures_Click");
            DataGridView grid = Ui.Get<DataGridView>(form, "gridViewExcludeFeatures");
            Assert.Equal(2, grid.Rows.Count);
            grid.Rows[1].Cells["IsExcluded"].Value = true;
            Assert.NotEqual("Error", Ui.Click(form, "buttonExcludeFeaturesFromOrder_Click").Single().Caption);
            ExcludeFeature[] features;
            Service.GetOrderExcludableFeatures(order.ID, out features);
            Assert.Equal(new[] { false, true }, features.Select(f => f.IsExcluded));
        }
    }
}
