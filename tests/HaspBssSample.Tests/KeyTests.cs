using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HaspBssSample.www.aladdin.com;
using Xunit;

namespace HaspBssSample.Tests
{
    public class KeyTests : ServerTests
    {
        /// <summary>Produces a finalized order of the product on the key by its ID, through ProduceOrderForm.</summary>
        private Order Produced(string keyID, int product = 1, int keys = 1)
        {
            Order order = NewOrder(OrderType.REGULAR, keys, product);
            Finalize(order);
            var form = new ProduceOrderForm(order);
            Ui.SetText(form, "textBoxKeyIdentifier", keyID);
            Ui.SetText(form, "textBoxV2CFile", OutFile("out.v2c"));
            Assert.Equal("V2C File was successfully saved", Message(Ui.Click(form, "buttonProduceFromKeyIdentifier_Click")));
            return order;
        }

        private KeyHistoryForm HistoryForm(string keyID = "", string c2v = "", string orderID = "", string productKey = "")
        {
            var form = new KeyHistoryForm();
            Ui.SetText(form, "textBoxKeyID", keyID);
            Ui.SetText(form, "textBoxC2VFile", c2v);
            Ui.SetText(form, "textBoxOrderID", orderID);
            Ui.SetText(form, "textBoxProductKey", productKey);
            return form;
        }

        [Fact]
        public void KeyHistoryIsShownByKeyIDAndByC2V()
        {
            Main();
            Order order = Produced(HLKey);
            var info = (KeyInfoForm)Ui.Click(HistoryForm(HLKey), "buttonGetKeyHistoryByKeyID_Click").Single().Form;
            Assert.Contains("Order " + order.ID + "  PRODUCED", Ui.Get<TextBox>(info, "textBoxKeyInfo").Text);
            info = (KeyInfoForm)Ui.Click(HistoryForm(c2v: C2VFile(HLKey), orderID: order.ID.ToString()), "buttonGetKeyHistoryByC2V_Click").Single().Form;
            Assert.Contains("HASP ID: " + HLKey, Ui.Get<TextBox>(info, "textBoxKeyInfo").Text);
        }

        [Fact]
        public void OrdersOfAKeyAreListedByKeyIDAndByC2V()
        {
            Main();
            Order order = Produced(HLKey);
            var list = (OrderListForm)Ui.Click(HistoryForm(HLKey), "buttonGetKeyOrdersByKeyID_Click").Single().Form;
            Assert.Equal("Orders by Ref: Key " + HLKey, list.Text);
            Assert.Equal(order.ID.ToString(), Ui.Get<DataGridView>(list, "gridViewOrders").Rows[0].Cells[0].Value);
            list = (OrderListForm)Ui.Click(HistoryForm(c2v: C2VFile(HLKey)), "buttonGetKeyOrdersByC2V_Click").Single().Form;
            Assert.Equal(1, Ui.Get<DataGridView>(list, "gridViewOrders").Rows.Count);
        }

        [Fact]
        public void KeysAreListedByOrderIDAndByProductKey()
        {
            Main();
            Order order = Produced(HLKey);
            var keys = (HASPKeysForm)Ui.Click(HistoryForm(orderID: order.ID.ToString()), "buttonGetKeysByOrderID_Click").Single().Form;
            Assert.Equal(HLKey, Ui.Get<DataGridView>(keys, "gridViewHASPKeys").Rows[0].Cells[0].Value);
            string productKey = ProductKeyOf(NewOrder(OrderType.REGULAR, 1, 3));
            Activate(productKey, C2VFile(SLKey, "HASP-SL"));
            keys = (HASPKeysForm)Ui.Click(HistoryForm(productKey: productKey), "buttonGetKeysByProductKey_Click").Single().Form;
            Assert.Equal("HASP Keys for Product Key: " + productKey, keys.Text);
            Assert.Equal(SLKey, Ui.Get<DataGridView>(keys, "gridViewHASPKeys").Rows[0].Cells[0].Value);
        }

        [Fact]
        public void KeyHistoryChecksWhatIsTypedAndShowsTheStatus()
        {
            Main();
            Assert.Equal("Error occurred: Enter a numeric Key ID", Message(Ui.Click(HistoryForm("abc"), "buttonGetKeyHistoryByKeyID_Click")));
            Assert.Equal("Error occurred: Enter a numeric Order ID", Message(Ui.Click(HistoryForm(HLKey, orderID: "x"), "buttonGetKeyHistoryByKeyID_Click")));
            Assert.Equal("Error occurred: C2V file does not exist", Message(Ui.Click(HistoryForm(c2v: OutFile("none.c2v")), "buttonGetKeyOrdersByC2V_Click")));
            Assert.Equal("Error occurred: HASP_BSS_INVALID_ID", Message(Ui.Click(HistoryForm("42"), "buttonGetKeyOrdersByKeyID_Click")));
        }

        [Fact]
        public void FingerprintIsShownByKeyIDAndByC2V()
        {
            Main();
            var form = new ManageFingerprintForm();
            Ui.SetText(form, "textBoxKeyID", SLKey);
            var fingerprint = (FingerprintForm)Ui.Click(form, "buttonGetFingerprintByKeyID_Click").Single().Form;
            DataGridView grid = Ui.Get<DataGridView>(fingerprint, "gridViewFingerprint");
            Assert.Equal(new[] { "Disk", "Ethernet", "CPU" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
            Assert.Equal("5A3C00FF", grid.Rows[0].Cells[1].Value);
            Ui.SetText(form, "textBoxC2VFile", C2VFile(SLKey, "HASP-SL"));
            fingerprint = (FingerprintForm)Ui.Click(form, "buttonGetFingerprintByC2V_Click").Single().Form;
            Assert.Equal(3, Ui.Get<DataGridView>(fingerprint, "gridViewFingerprint").Rows.Count);
        }

        [Fact]
        public void FingerprintOfAnUnknownKeyShowsTheStatus()
        {
            Main();
            var form = new ManageFingerprintForm();
            Ui.SetText(form, "textBoxKeyID", "42");
            Assert.Equal("Error occurred: HASP_BSS_INVALID_ID", Message(Ui.Click(form, "buttonGetFingerprintByKeyID_Click")));
        }

        /// <summary>Finalizes the order, generates its product keys through OrderForm and returns the first.</summary>
        private string ProductKeyOf(Order order)
        {
            Finalize(order);
            var form = new OrderForm(order);
            Ui.Click(form, "buttonGenerateProductKeys_Click");
            return Message(Ui.Click(form, "buttonGetProductKeys_Click")).Split('\n')[0];
        }

        private ManageProductKeysForm KeysForm(string productKey, string orderID = "", string c2v = "", string v2c = "")
        {
            var form = new ManageProductKeysForm();
            Ui.SetText(form, "textBoxProductKey", productKey);
            Ui.SetText(form, "textBoxOrderID", orderID);
            Ui.SetText(form, "textBoxC2VFile", c2v);
            Ui.SetText(form, "textBoxV2CFile", v2c);
            return form;
        }

        private List<Shown> Activate(string productKey, string c2v)
        {
            return Ui.Click(KeysForm(productKey, c2v: c2v, v2c: OutFile("activated.v2c")), "buttonActivate_Click");
        }

        [Fact]
        public void ProductKeysAreManagedAndActivated()
        {
            Main();
            Order order = NewOrder(OrderType.REGULAR, 1, 3);
            string productKey = ProductKeyOf(order);
            ManageProductKeysForm form = KeysForm(productKey, order.ID.ToString());
            Assert.Contains("Max Activations: 1\nActivations Left: 1", Message(Ui.Click(form, "buttonGetProductKeyProperties_Click")));
            Assert.NotEqual("Error", Ui.Click(form, "buttonIncreaseProductKeyActivations_Click").Single().Caption);
            Assert.NotEqual("Error", Ui.Click(form, "buttonDisableProductKey_Click").Single().Caption);
            Assert.Contains("Status: Disabled\nMax Activations: 2", Message(Ui.Click(form, "buttonGetProductKeyProperties_Click")));
            Assert.Equal("Error occurred: HASP_BSS_INVALID_STATE", Message(Activate(productKey, C2VFile(SLKey, "HASP-SL"))));
            Assert.NotEqual("Error", Ui.Click(form, "buttonEnableProductKey_Click").Single().Caption);
            Assert.NotEqual("Error", Activate(productKey, C2VFile(SLKey, "HASP-SL")).Single().Caption);
            Assert.Contains("<hasp id=\"" + SLKey + "\"", File.ReadAllText(OutFile("activated.v2c")));
            Assert.Contains("Activations Left: 1", Message(Ui.Click(form, "buttonGetProductKeyProperties_Click")));
        }

        [Fact]
        public void AProductKeyOfAnotherOrderIsNotDisabled()
        {
            Main();
            string productKey = ProductKeyOf(NewOrder(OrderType.REGULAR, 1, 3));
            Assert.Equal("Error occurred: HASP_BSS_INVALID_ID", Message(Ui.Click(KeysForm(productKey, "999"), "buttonDisableProductKey_Click")));
        }
    }
}
