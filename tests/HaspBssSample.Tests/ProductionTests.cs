using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HaspBssSample.www.aladdin.com;
using Xunit;

namespace HaspBssSample.Tests
{
    public class ProductionTests : ServerTests
    {
        private ProduceOrderForm ProduceForm(Order order, string c2v, string keyID, string v2c)
        {
            var form = new ProduceOrderForm(order);
            Ui.SetText(form, "textBoxC2VFile", c2v ?? "");
            Ui.SetText(form, "textBoxKeyIdentifier", keyID ?? "");
            Ui.SetText(form, "textBoxV2CFile", v2c);
            return form;
        }

        private Order FinalOrder(int keys, int product = 1)
        {
            Order order = NewOrder(OrderType.REGULAR, keys, product);
            Finalize(order);
            return order;
        }

        [Fact]
        public void AnOrderIsProducedFromAC2VAndTheV2CSaved()
        {
            Main();
            Order order = FinalOrder(1);
            string v2c = OutFile("out.v2c");
            ProduceOrderForm form = ProduceForm(order, C2VFile(HLKey), null, v2c);
            Assert.Equal("V2C File was successfully saved", Message(Ui.Click(form, "buttonProduceFromC2V_Click")));
            Assert.Contains("<hasp id=\"" + HLKey + "\"", File.ReadAllText(v2c));
            Order[] orders;
            Service.GetAllOrders(WorkingBatchCode, order.Reference, out orders);
            Assert.Equal("PRODUCED", orders.Single().Status);
        }

        [Fact]
        public void AnOrderIsProducedByKeyIDCleanedAndFromAC2VRemovingPendingOrders()
        {
            Main();
            string v2c = OutFile("out.v2c");
            ProduceOrderForm form = ProduceForm(FinalOrder(1), null, HLKey, v2c);
            Assert.Equal("V2C File was successfully saved", Message(Ui.Click(form, "buttonProduceFromKeyIdentifier_Click")));
            Assert.Contains(HLKey, File.ReadAllText(v2c));
            form = ProduceForm(FinalOrder(1), null, HLKey, v2c);
            Assert.Equal("V2C File was successfully saved", Message(Ui.Click(form, "buttonCleanAndProduceFromKeyID_Click")));
            Assert.Contains("clear=\"true\"", File.ReadAllText(v2c));
            Order second = FinalOrder(1);
            form = ProduceForm(second, C2VFile(HLKey), null, v2c);
            Assert.Equal("Error occurred: HASP_BSS_PENDING_ORDERS_EXIST", Message(Ui.Click(form, "buttonProduceFromC2V_Click")));
            Assert.Equal("V2C File was successfully saved", Message(Ui.Click(form, "buttonProduceFromC2VAndRemovePendingOrders_Click")));
        }

        [Fact]
        public void ADisabledKeyIsNotProduced()
        {
            Main();
            ProduceOrderForm form = ProduceForm(FinalOrder(1), null, DisabledKey, OutFile("out.v2c"));
            Assert.Equal("Error occurred: HASP_BA_SERVER_ACTION_ON_DISABLED_C2V", Message(Ui.Click(form, "buttonProduceFromKeyIdentifier_Click")));
            Assert.False(File.Exists(OutFile("out.v2c")));
        }

        [Fact]
        public void AV2CInAMissingFolderIsRefusedBeforeAnyCall()
        {
            Main();
            ProduceOrderForm form = ProduceForm(FinalOrder(1), C2VFile(HLKey), null, Path.Combine(Folder, "none", "out.v2c"));
            Assert.Equal("Error: C2V file or V2C directory does not exist.", Message(Ui.Click(form, "buttonProduceFromC2V_Click")));
            Order[] orders;
            Service.GetProductionOrders(WorkingBatchCode, "", out orders);
            Assert.Single(orders);
        }

        [Fact]
        public void AClonedSLKeyIsClearedAndAnExecutableMadeFromTheV2C()
        {
            Main();
            string v2c = OutFile("clear.v2c");
            ProduceOrderForm form = ProduceForm(new Order { ID = 1 }, C2VFile(SLKey, "HASP-SL"), null, v2c);
            Assert.Equal("V2C File was successfully saved", Message(Ui.Click(form, "buttonClearClonedSLKey_Click")));
            Ui.SetText(form, "textBoxExeFile", OutFile("update.sh"));
            Assert.Equal("Exe File was successfully saved", Message(Ui.Click(form, "buttonGetExecutableFromV2C_Click")));
            Assert.Contains("<hasp id=\"" + SLKey + "\"", File.ReadAllText(OutFile("update.sh")));
        }

        [Fact]
        public void AProvisionalOrderIsProduced()
        {
            Main();
            Order order = NewOrder(OrderType.PROVISIONAL, 1, 4);
            Finalize(order);
            var form = new ProduceProvisionalOrderForm(order);
            Ui.SetText(form, "textBoxV2CFile", OutFile("trial.v2c"));
            Assert.Equal("V2C File was successfully saved", Message(Ui.Click(form, "buttonProduce_Click")));
            Assert.Contains("<hasp id=", File.ReadAllText(OutFile("trial.v2c")));
        }

        private C2VOperationsForm C2VForm(string c2v, string v2c = "")
        {
            var form = new C2VOperationsForm();
            Ui.SetText(form, "textBoxC2VFile", c2v);
            Ui.SetText(form, "textBoxV2CFile", v2c);
            return form;
        }

        [Fact]
        public void AC2VIsCheckedInLocatedAndSynchronized()
        {
            Main();
            C2VOperationsForm form = C2VForm(C2VFile(HLKey));
            Assert.Equal("C2V file was checked in", Message(Ui.Click(form, "buttonCheckinC2V_Click")));
            var info = (KeyInfoForm)Ui.Click(form, "buttonCheckinC2VAndGetKeyInfo_Click").Single().Form;
            Assert.Contains("HASP ID: " + HLKey, Ui.Get<TextBox>(info, "textBoxKeyInfo").Text);
            info = (KeyInfoForm)Ui.Click(form, "buttonSynchronizeDatabaseUsingKeyInfo_Click").Single().Form;
            Assert.Contains("SYNCHRONIZED", Ui.Get<TextBox>(info, "textBoxKeyInfo").Text);
            Assert.StartsWith("Hasp ID: " + HLKey, Message(Ui.Click(form, "buttonLocateHASPKey_Click")));
        }

        [Fact]
        public void ADisabledC2VIsReportedAndItsKeyInfoStillShown()
        {
            Main();
            List<Shown> shown = Ui.Click(C2VForm(C2VFile(DisabledKey)), "buttonCheckinC2VAndGetKeyInfo_Click");
            Assert.Equal("Error occurred: HASP_BA_SERVER_ACTION_ON_DISABLED_C2V", shown[0].Message);
            Assert.IsType<KeyInfoForm>(shown[1].Form);
        }

        [Fact]
        public void PendingOrdersOfAC2VAreShownAndAFormatFileMade()
        {
            Main();
            Order order = FinalOrder(1);
            Ui.Click(ProduceForm(order, null, HLKey, OutFile("out.v2c")), "buttonProduceFromKeyIdentifier_Click");
            C2VOperationsForm form = C2VForm(C2VFile(HLKey), OutFile("format.v2c"));
            var pending = (PendingOrdersForm)Ui.Click(form, "buttonGetPendingOrders_Click").Single().Form;
            Assert.Equal(order.ID.ToString(), Ui.Get<DataGridView>(pending, "gridViewPendingOrders").Rows[0].Cells[0].Value.ToString());
            Assert.Equal("V2C File was successfully saved", Message(Ui.Click(form, "buttonGenerateFormatUpdateFile_Click")));
            Assert.Contains("clear=\"true\"", File.ReadAllText(OutFile("format.v2c")));
            Assert.Equal("No Pending Orders", Message(Ui.Click(form, "buttonGetPendingOrders_Click")));
        }
    }
}
