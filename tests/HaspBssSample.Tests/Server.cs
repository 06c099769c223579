/*
 * Starts the order server stand-in on 127.0.0.1 and a free port for each test, signs the sample in to it
 * through its own login form, and builds orders through the sample's own order forms.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OrderServer = HaspBssServer.OrderServer;
using HaspBssSample.www.aladdin.com;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HaspBssSample.Tests
{
    public abstract class ServerTests : IDisposable
    {
        /// <summary>C2Vs of keys the server's seed holds: an enabled HL key, a disabled one and an SL key.</summary>
        protected const string HLKey = "123456789", DisabledKey = "987654321", SLKey = "555000111";
        protected readonly OrderServer Server = OrderServer.Start(0, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HaspBssServer.seed.xml"));
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "HaspBssSample.Tests." + Guid.NewGuid().ToString("N"));
        private static readonly Type ProgramType = typeof(LoginForm).Assembly.GetType("HaspBssSample.Program");

        protected ServerTests()
        {
            Directory.CreateDirectory(Folder);
        }

        protected static HaspBss Service
        {
            get { return (HaspBss)ProgramType.GetProperty("HaspBssService").GetValue(null); }
        }

        protected static int WorkingBatchCode
        {
            get { return (int)ProgramType.GetProperty("WorkingBatchCode").GetValue(null); }
        }

        /// <summary>Fills the login form as a user would and presses OK; returns the form and what it showed.</summary>
        protected LoginForm LogIn(out System.Collections.Generic.List<Shown> shown, string password = "admin", string url = null)
        {
            var login = new LoginForm();
            Ui.SetText(login, "textBoxUserName", "admin");
            Ui.SetText(login, "textBoxPassword", password);
            Ui.SetText(login, "textBoxServerAddress", "127.0.0.1");
            Ui.SetText(login, "textBoxPort", Server.Port.ToString());
            Ui.SetText(login, "textBoxWebServiceUrl", url ?? Server.Url);
            shown = Ui.Click(login, "buttonOK_Click");
            return login;
        }

        /// <summary>Signs in and opens the main window, which makes the first batch the working batch.</summary>
        protected MainForm Main()
        {
            System.Collections.Generic.List<Shown> shown;
            Assert.Equal(DialogResult.OK, LogIn(out shown).DialogResult);
            return new MainForm();
        }

        /// <summary>Enters an order through InsertOrderForm and adds the products through AddProductsToOrderForm.</summary>
        protected Order NewOrder(OrderType type, int keys, params int[] products)
        {
            string reference = "T-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var insert = new InsertOrderForm();
            Ui.Get<ComboBox>(insert, "comboBoxType").SelectedItem = type;
            Ui.Get<NumericUpDown>(insert, "numericNumberOfKeys").Value = keys;
            Ui.SetText(insert, "textBoxReference", reference);
            Assert.StartsWith("Order inserted", Ui.Click(insert, "buttonInsertOrder_Click").Single().Message);
            Order[] orders;
            Assert.Equal(HaspBssStatus.HASP_BSS_OK, Service.GetAllOrders(WorkingBatchCode, reference, out orders));
            Order order = orders.Single();
            if (products.Length > 0)
            {
                var add = new AddProductsToOrderForm(order);
                foreach (DataGridViewRow row in Ui.Get<DataGridView>(add, "gridViewAddProductsToOrder").Rows)
                    if (products.Contains(((Product)row.Cells["OrderProductsProduct"].Value).ID))
                        row.Cells["AddCheckBox"].Value = true;
                Assert.DoesNotContain(Ui.Click(add, "buttonOK_Click"), s => s.Caption == "Error");
            }
            return order;
        }

        /// <summary>Finalizes the order through OrderForm.</summary>
        protected void Finalize(Order order)
        {
            Assert.Equal("Order was finalized successfully", Ui.Click(new OrderForm(order), "buttonFinalizeOrder_Click").Single().Message);
        }

        /// <summary>Writes the C2V a key of the seed gives and returns its path.</summary>
        protected string C2VFile(string keyID, string type = "HASP-HL", int counter = 0)
        {
            string path = Path.Combine(Folder, keyID + ".c2v");
            File.WriteAllText(path, "<hasp_info><haspscope><hasp id=\"" + keyID + "\" vendor_id=\"37515\" type=\"" + type
                + "\" update_counter=\"" + counter + "\"><feature id=\"0\" /></hasp></haspscope></hasp_info>");
            return path;
        }

        protected string OutFile(string name)
        {
            return Path.Combine(Folder, name);
        }

        protected static string Message(System.Collections.Generic.List<Shown> shown)
        {
            return shown.Single().Message;
        }

        public void Dispose()
        {
            Server.Stop();
            Directory.Delete(Folder, true);
        }
    }
}
