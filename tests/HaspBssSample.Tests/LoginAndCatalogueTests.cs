using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using HaspBssSample.www.aladdin.com;
using Xunit;

namespace HaspBssSample.Tests
{
    public class LoginAndCatalogueTests : ServerTests
    {
        [Fact]
        public void LoginSignsInAndRemembersTheServer()
        {
            List<Shown> shown;
            LoginForm login = LogIn(out shown);
            Assert.Equal(DialogResult.OK, login.DialogResult);
            Assert.Empty(shown);
            Assert.Equal(Server.Url, Service.Url);
            var again = new LoginForm();
            Assert.Equal(Server.Url, Ui.Get<TextBox>(again, "textBoxWebServiceUrl").Text);
            Assert.Equal(Server.Port.ToString(), Ui.Get<TextBox>(again, "textBoxPort").Text);
        }

        [Fact]
        public void LoginWithAWrongPasswordShowsTheStatusAndStaysOpen()
        {
            List<Shown> shown;
            LoginForm login = LogIn(out shown, password: "wrong");
            Assert.NotEqual(DialogResult.OK, login.DialogResult);
            Assert.Equal("Error occurred: HASP_BSS_INVALID_LOGIN", Message(shown));
        }

        [Fact]
        public void LoginToNoServerShowsTheErrorAndStaysOpen()
        {
            List<Shown> shown;
            LoginForm login = LogIn(out shown, url: "http://127.0.0.1:1/BusinessAPI/BusinessAPIService.asmx");
            Assert.NotEqual(DialogResult.OK, login.DialogResult);
            Assert.Equal("Error", shown.Single().Caption);
        }

        [Fact]
        public void VersionIsShown()
        {
            string message = Message(Ui.Click(Main(), "buttonGetVersion_Click"));
            Assert.Contains("Server Version: 1.0", message);
        }

        [Fact]
        public void BatchesFillTheComboAndTheGrid()
        {
            MainForm main = Main();
            Assert.Equal(2, Ui.Get<ComboBox>(main, "comboBoxBatches").Items.Count);
            Assert.Equal(1, WorkingBatchCode);
            Ui.Click(main, "buttonGetBatches_Click");
            Assert.Equal(2, Ui.Get<DataGridView>(main, "gridViewBatches").Rows.Count);
        }

        private static List<string> ProductNames(MainForm main)
        {
            return Ui.Get<DataGridView>(main, "gridViewProducts").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).ToList();
        }

        [Fact]
        public void ProductsAreListedAllProvisionalByIdAndByName()
        {
            MainForm main = Main();
            Ui.Click(main, "buttonGetProducts_Click");
            Assert.Equal(new[] { "Editor", "Editor Lite", "Editor Cloud" }, ProductNames(main));
            Ui.Click(main, "buttonGetProvisionalProducts_Click");
            Assert.Equal(new[] { "Editor Trial" }, ProductNames(main));
            Ui.SetText(main, "textBoxProductID", "3");
            Ui.Click(main, "buttonGetProductByID_Click");
            Assert.Equal(new[] { "Editor Cloud" }, ProductNames(main));
            Ui.SetText(main, "textBoxProductName", "Editor Lite");
            Ui.SetText(main, "textBoxBaseProductID", "1");
            Ui.Click(main, "buttonGetProductByName_Click");
            Assert.Equal(new[] { "Editor Lite" }, ProductNames(main));
        }

        [Fact]
        public void AnUnknownProductShowsTheStatus()
        {
            MainForm main = Main();
            Ui.SetText(main, "textBoxProductID", "99");
            Assert.Equal("Error occurred: HASP_BSS_INVALID_ID", Message(Ui.Click(main, "buttonGetProductByID_Click")));
        }

        [Fact]
        public void ProductDataShowsFeaturesMemoryAndLicenses()
        {
            Main();
            Product product;
            Service.GetProductByID(1, out product);
            var form = new ProductDataForm(product);
            Ui.Click(form, "buttonGetProductData_Click");
            DataGridView features = Ui.Get<DataGridView>(form, "gridViewProductFeatures");
            Assert.Equal(3, features.Rows.Count);
            Assert.Equal(1, Ui.Get<DataGridView>(form, "gridViewMemoryRO").Rows.Count);
            Assert.Equal(1, Ui.Get<DataGridView>(form, "gridViewMemoryRW").Rows.Count);
            int license = features.Columns["License"].Index;
            List<Shown> shown = Ui.Dialogs(() => Ui.Invoke(form, "gridViewProductFeatures_CellContentClick", features,
                new DataGridViewCellEventArgs(license, 1)));
            var licenseForm = (LicensePropertiesForm)shown.Single().Form;
            Assert.Equal("TIME_PERIOD", Ui.Get<ComboBox>(licenseForm, "comboBoxLicenseType").Text);
            Assert.Equal(30, Ui.Get<NumericUpDown>(licenseForm, "numericNumberOfDays").Value);
            Assert.False(Ui.Get<NumericUpDown>(licenseForm, "numericNumberOfDays").Enabled);
        }

        [Fact]
        public void AnEditedLicenseComesBackOnOkOnly()
        {
            var original = new LicenseProperties { LicenseType = "TIME_PERIOD", NumberOfDays = 30 };
            var form = new LicensePropertiesForm(original, true);
            Ui.Get<ComboBox>(form, "comboBoxLicenseType").Text = "EXECUTIONS";
            Ui.Get<NumericUpDown>(form, "numericExecutionCount").Value = 7;
            Assert.Same(original, form.License);
            Ui.Click(form, "buttonOK_Click");
            Assert.Equal("EXECUTIONS", form.License.LicenseType);
            Assert.Equal(7, form.License.ExecutionCount);
            Assert.Equal("TIME_PERIOD", original.LicenseType);
        }
    }
}
