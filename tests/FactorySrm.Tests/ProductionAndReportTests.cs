using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using Aladdin.HaspSrm.FactorySrm.Controls.Reports;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.HaspSrm.FactorySrm.Managers;
using Aladdin.HaspSrm.RenmeRel;
using Aladdin.VendorCenter.FactoryDB;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using Xunit;

namespace Aladdin.HaspSrm.FactorySrm.Tests
{
    // Production, recycling, reports, exports and the dialogs they reuse, each as its manager runs it, with a virtual
    // key of the seeded vendor where one is needed.
    public class ProductionAndReportTests : Session
    {
        private IProduct _product;

        [Fact]
        public void ProduceOrderBurnsTheVirtualKeyAndTakesAnActivation()
        {
            MainAppContext context = SilentLogin();
            IOrder order = PlacedOrder(context, OrderType.kOrderProductionKeys);
            string key = VirtualKey(context);
            bool completed;
            using (Answer(f => Soon(() =>
            {
                Click(f, "uxBurnNowButton");
                When(() => Field<Control>(f, "uxDoneButton").Visible, () => Click(f, "uxDoneButton"));
            })))
                new AksProduceKeysFormManager(context).Produce(context.ContextInfo.CurrentVendor, order, false, out completed);

            Assert.True(completed);
            XElement hasp = XElement.Load(key).Descendants("hasp").Single();
            Assert.Equal("1", (string)hasp.Attribute("update_counter"));
            Assert.Contains("17", hasp.Elements("feature").Select(f => (string)f.Attribute("id")));
            List<IMasterLicense> masters;
            context.ContextInfo.HaspSrmDB.HaspGetMastersLicensingData(out masters, context.ContextInfo.CurrentVendor);
            Assert.Equal(99, masters.Single().ActivationsLeft);
        }

        [Fact]
        public void RecycleKeyBlinksAndFormatsTheConnectedKey()
        {
            MainAppContext context = SilentLogin();
            string key = VirtualKey(context, "<feature id=\"17\" license=\"Type=&gt;SecureSimplePerpetual\" />", 3);
            Func<Form, bool> idle = f => Field<Control>(f, "uxCanelButton").Enabled;
            using (Answer(f => When(() => Field<TreeList>(f, "uxKeysTreeList").Nodes.Count == 1, () =>
            {
                ClickFirstRow(Field<TreeList>(f, "uxKeysTreeList"));
                Click(f, "uxBlinkButton");
                When(() => idle(f), () =>
                {
                    Click(f, "uxFormatButton");
                    When(() => idle(f), () => Close(f));
                });
            }), f => Close(f, DialogResult.Yes)))
                new PrilerenFormatFormManager(context).ShowFormatConnectedKeys(context.ContextInfo.AllVendors);

            XElement hasp = XElement.Load(key).Descendants("hasp").Single();
            Assert.Equal(new[] { "0" }, hasp.Elements("feature").Select(f => (string)f.Attribute("id")));
            Assert.Equal("4", (string)hasp.Attribute("update_counter"));
        }

        [Fact]
        public void ReportShowsTableChartAndSummaryAndExportsToEachType()
        {
            MainAppContext context = SilentLogin();
            PlacedOrder(context, OrderType.kOrderProductionKeys);
            List<IReport> reports;
            context.ContextInfo.HaspSrmDB.HASPGetAvailableReportsList(out reports);
            IReport report = reports.Single(r => r.Type == ReportType.ProductTypeDistribution);
            string[] files = { "report.rtf", "report.pdf", "report.csv", "report.xls" };
            var shown = new List<string>();
            Action<Form, int> export = null;
            export = (f, i) =>
            {
                if (i == files.Length)
                {
                    Close(f);
                    return;
                }
                Click(f, "uxExportButton");
                When(() => Field<Control>(f, "uxCloseButton").Visible, () => export(f, i + 1));
            };
            var answers = new List<Action<Form>>
            {
                f => Soon(() =>
                {
                    Click(f, "uxRunReportButton");
                    When(() => Field<Control>(f, "uxCloseButton").Visible, () =>
                    {
                        shown.AddRange(Listed(Field<Control>(f, "uxReportDataTreeList")));
                        shown.Add(Field<string>(f, "_summaryString"));
                        var chart = Field<ChartControl>(Field<Control>(f, "uxReportChart"), "uxPieChart");
                        shown.AddRange(chart.Series.SelectMany(s => s.Points).Select(p => p.Argument));
                        export(f, 0);
                    });
                })
            };
            for (int i = 0; i < files.Length; i++)
            {
                int index = i;
                answers.Add(f => Choose(f, Path.Combine(_dir, files[index]), index + 1));
                answers.Add(f => Close(f, DialogResult.OK));
            }
            using (Answer(answers.ToArray()))
            {
                object manager = Internal("Forms.AksReportsGenerationFormManager", context, Point.Empty, new Size(900, 700));
                manager.GetType().GetMethod("RunReportsGeneration").Invoke(manager, new object[] { report });
            }

            Assert.Equal(new[] { "Base", "1" }, shown.Take(2));
            Assert.Contains("1", shown[2]);
            Assert.Equal("Base", shown[3]);
            Assert.Equal("{\\rtf", File.ReadAllText(Path.Combine(_dir, files[0])).Substring(0, 5));
            Assert.Equal("%PDF", File.ReadAllText(Path.Combine(_dir, files[1])).Substring(0, 4));
            Assert.Contains("Base,1", File.ReadAllText(Path.Combine(_dir, files[2])));
            Assert.Equal(new byte[] { 0xD0, 0xCF, 0x11, 0xE0 }, File.ReadAllBytes(Path.Combine(_dir, files[3])).Take(4));
        }

        [Fact]
        public void OrdersInfoByHaspIdReportExportsWithItsTwoInputs()
        {
            MainAppContext context = SilentLogin();
            ProducedKey(context);
            List<IReport> reports;
            context.ContextInfo.HaspSrmDB.HASPGetAvailableReportsList(out reports);
            string file = Path.Combine(_dir, "report.pdf");
            using (Answer(f => Soon(() =>
            {
                Field<Dictionary<InputName, BaseControl>>(Field<Control>(f, "uxReportInputsControl"), "_editors")[InputName.HaspID].Text = "700001";
                Click(f, "uxRunReportButton");
                When(() => Field<Control>(f, "uxCloseButton").Visible, () =>
                {
                    Click(f, "uxExportButton");
                    When(() => Field<Control>(f, "uxCloseButton").Visible, () => Close(f));
                });
            }), f => Choose(f, file, 2), f => Close(f, DialogResult.OK)))
            {
                object manager = Internal("Forms.AksReportsGenerationFormManager", context, Point.Empty, new Size(900, 700));
                manager.GetType().GetMethod("RunReportsGeneration").Invoke(manager, new object[] { reports.Single(r => r.Type == ReportType.InfoOrdersPertainingHaspID) });
            }

            Assert.Equal("%PDF", File.ReadAllText(file).Substring(0, 4));
        }

        [Fact]
        public void BarChartOfFortySevenRunsItsScaleToFiftyInFives()
        {
            using (var chart = new PrilerenReportChartControl { ChartType = ReportRepresentationType.Bar })
            {
                chart.PopulateReportData(new Dictionary<OutputName, List<string>>
                {
                    { OutputName.ProductName, new List<string> { "Base", "Extra" } },
                    { OutputName.NumberOfKeys, new List<string> { "47", "3" } }
                }, OutputName.NumberOfKeys);
                chart.SetBarRanges();
                var diagram = (XYDiagram)Field<ChartControl>(chart, "uxBarChart").Diagram;
                Assert.Equal(50, Convert.ToInt32(diagram.AxisY.Range.MaxValue));
                Assert.Equal(5, diagram.AxisY.GridSpacing);
            }
        }

        [Fact]
        public void ReportPrintsTheChartOnItsChartPage()
        {
            MainAppContext context = SilentLogin();
            PlacedOrder(context, OrderType.kOrderProductionKeys);
            List<IReport> reports;
            context.ContextInfo.HaspSrmDB.HASPGetAvailableReportsList(out reports);
            IReport report = reports.Single(r => r.Type == ReportType.ProductTypeDistribution);
            var pages = new List<Bitmap>();
            using (Answer(f => Soon(() =>
            {
                Click(f, "uxRunReportButton");
                When(() => Field<Control>(f, "uxCloseButton").Visible, () =>
                {
                    Click(f, "uxPrintButton");
                    When(() => pages.Count > 0 && Field<Control>(f, "uxCloseButton").Visible, () => Close(f));
                });
            }), f =>
            {
                pages.AddRange(PrintedPages(Member<PrintDialog>(f, "owner").Document));
                Close(f);
            }))
            {
                object manager = Internal("Forms.AksReportsGenerationFormManager", context, Point.Empty, new Size(900, 700));
                manager.GetType().GetMethod("RunReportsGeneration").Invoke(manager, new object[] { report });
            }

            Assert.Equal(2, pages.Count);
            int coloured = 0;
            for (int x = 0; x < pages[1].Width; x += 4)
                for (int y = 0; y < pages[1].Height; y += 4)
                    if (pages[1].GetPixel(x, y).GetSaturation() > 0.5) coloured++;
            Assert.True(coloured > 1000, coloured + " coloured points on the chart page");
        }

        [Fact]
        public void ProduceProductKeysWritesTheKeysFileIntoTheChosenFolder()
        {
            MainAppContext context = SilentLogin();
            IOrder order = PlacedOrder(context, OrderType.kOrderProductKeys);
            string folder = Directory.CreateDirectory(Path.Combine(_dir, "chosen")).FullName;
            using (Answer(f => Soon(() =>
            {
                ClickEditorButton(f, "uxFileLocationButtonEdit");
                Click(f, "uxGenerateFileButton");
            }), f => Choose(f, folder), f => Close(f, DialogResult.No)))
                new AksProduceProductKeysFormManager(context).Produce(context.ContextInfo.CurrentVendor, order, false);

            string file = Path.Combine(folder, "ProductKeys_" + order.ID + ".txt");
            Assert.Equal(new[] { file }, Directory.GetFiles(folder));
            StringBuilder keys;
            context.ContextInfo.HaspSrmDB.HASPGetProductKeys(order.ID, out keys);
            Assert.Equal(keys.ToString().Trim(), File.ReadAllText(file).Trim());
        }

        [Fact]
        public void ProduceHaspUpdateWritesTheV2CIntoTheChosenFolder()
        {
            MainAppContext context = SilentLogin();
            IOrder order = PlacedOrder(context, OrderType.kOrderUpdateKeys, ProducedKey(context));
            string folder = Directory.CreateDirectory(Path.Combine(_dir, "chosen")).FullName;
            using (Answer(f => Soon(() =>
            {
                ClickEditorButton(f, "uxFileLocationButtonEdit");
                Click(f, "uxGenerateFileButton");
                When(() => f.Visible, () => Click(f, "uxCloseButton"));
            }), f => Choose(f, folder), f => Close(f, DialogResult.OK)))
                new AksProduceHASPUpdateFormManager(context).Produce(context.ContextInfo.CurrentVendor, order, false);

            string file = Path.Combine(folder, "HaspUpdate_" + order.ID + "_700001.v2c");
            Assert.Equal(new[] { file }, Directory.GetFiles(folder));
            Assert.Contains("feature id=\"17\"", File.ReadAllText(file));
            Assert.Contains(file, _shown[2]);
        }

        [Fact]
        public void ProduceHaspUpdateReplacesALongerFileOfTheSameName()
        {
            MainAppContext context = SilentLogin();
            IOrder order = PlacedOrder(context, OrderType.kOrderUpdateKeys, ProducedKey(context));
            string folder = Directory.CreateDirectory(Path.Combine(_dir, "chosen")).FullName;
            string file = Path.Combine(folder, "HaspUpdate_" + order.ID + "_700001.v2c");
            File.WriteAllText(file, new string('x', 100000));
            using (Answer(f => Soon(() =>
            {
                ClickEditorButton(f, "uxFileLocationButtonEdit");
                Click(f, "uxGenerateFileButton");
                When(() => f.Visible, () => Click(f, "uxCloseButton"));
            }), f => Choose(f, folder), f => Close(f, DialogResult.OK)))
                new AksProduceHASPUpdateFormManager(context).Produce(context.ContextInfo.CurrentVendor, order, false);

            Assert.EndsWith("</hasp_info>", File.ReadAllText(file).TrimEnd());
        }

        [Fact]
        public void ProvisionalBundleReplacesALongerFileWhole()
        {
            MainAppContext context = SilentLogin();
            IOrder order = PlacedOrder(context, OrderType.OT_PROVISIONAL);
            string file = Path.Combine(_dir, "bundle.v2c");
            File.WriteAllText(file, new string('x', 5000));
            using (Answer(f => Soon(() =>
            {
                ((AksProduceProvisionalOrderForm)f).GenerateFileFileLocation = file;
                Click(f, "uxGenerateFileButton");
            }), f => Close(f, DialogResult.OK)))
            {
                object manager = Internal("Managers.AksProduceProvisionalOrderFormManager", context);
                manager.GetType().GetMethod("Produce").Invoke(manager, new object[] { context.ContextInfo.CurrentVendor, order, false });
            }

            Assert.Equal("hasp_info", XElement.Parse(File.ReadAllText(file)).Name.LocalName);
        }

        [Fact]
        public void QueueSearchedFromPageTwoShowsTheMatchesFromTheFirst()
        {
            MainAppContext context = SilentLogin();
            var ids = new List<string>();
            for (int i = 0; i < 21; i++)
                ids.Add(PlacedOrder(context, OrderType.kOrderProductionKeys).ID.ToString());
            var view = (Views.PrilerenProductionQueueView)Open(context, MissionBarItems(context).Single(i => i.Param.ToString() == "ProductionOrders"));
            view.LaunchRightArrowClick();
            Member<Controls.PrilerenViewFilterSearch>(view, "_prilerenFilterViewControl").SearchCriterion = ids[0];
            view.Search();

            Assert.Contains(ids[0], Listed(view));
        }

        [Fact]
        public void ExportDefinitionsWritesIntoTheChosenFolder()
        {
            MainAppContext context = SilentLogin();
            string folder = Directory.CreateDirectory(Path.Combine(_dir, "chosen")).FullName;
            using (Answer(f => Soon(() =>
            {
                ((PrilerenExportForm)f).SelectedFileType = (int)PrilerenExportFormManager.ExportType.ACC_XML;
                ClickEditorButton(f, "uxTextBoxFindFile");
                Click(f, "uxExportButton");
            }), f => Choose(f, folder), f => Close(f, DialogResult.OK)))
                new PrilerenExportFormManager(context).ShowExport(new List<IFeature>(), new List<IProduct>(), context.ContextInfo.CurrentVendor);

            string file = Path.Combine(folder, "10573.xml");
            Assert.Equal(new[] { file }, Directory.GetFiles(folder));
            Assert.Equal("10573", XElement.Load(file).Element("vendorid").Value);
        }

        [Fact]
        public void LicenceEditorOkClosesItAfterACancel()
        {
            MainAppContext context = SilentLogin();
            object manager = Internal("Managers.PrilerenLicenseEditorFormManager", context, null);
            MethodInfo edit = manager.GetType().GetMethod("EditLicense");
            var results = new List<DialogResult>();
            // The same dialog shows again: it is clicked once shown; one that OK does not close is closed as Abort.
            using (Answer(f =>
            {
                Click(f, "uxCancelButton");
                When(() => f.Visible, () =>
                {
                    Click(f, "uxOkButton");
                    Soon(() => { if (f.Visible) Close(f, DialogResult.Abort); });
                });
            }))
                for (int i = 0; i < 2; i++)
                    results.Add((DialogResult)edit.Invoke(manager, new object[] { LicenseScript.GetDefaultLicenseScript(17), ProductLockType.HL, false }));

            Assert.Equal(new[] { DialogResult.Cancel, DialogResult.OK }, results.ToArray());
        }

        [Fact]
        public void MailRecipientIsAddedAfterABadAddress()
        {
            MainAppContext context = SilentLogin();
            string server = "127.0.0.1:25", user = "", password = "", sender = "factory@example.com";
            context.ContextInfo.HaspSrmDB.HASPUpdateSMTPSetup(ref server, ref user, ref password, ref sender);
            using (Answer(f => Soon(() =>
            {
                f.GetType().GetMethod("uxMailingListSelection_AddMailButtonClick", Private).Invoke(f, new object[] { null, EventArgs.Empty });
                Click(f, "uxButtonSave");
            }), f =>
            {
                Field<TextEdit>(f, "uxRecipientNameTextEdit").Text = "Erin";
                Field<TextEdit>(f, "uxRecipientTextEdit").Text = "not-an-address";
                Soon(() =>
                {
                    Click(f, "uxOKButton");
                    Soon(() =>
                    {
                        if (!f.Visible) return;
                        Field<TextEdit>(f, "uxRecipientTextEdit").Text = "erin@example.com";
                        Click(f, "uxOKButton");
                    });
                });
            }, f => Close(f, DialogResult.OK)))
                new AksVendorMailNotificationPropertiesFormManager(context).EditMailNotificationProperties(context.ContextInfo.CurrentVendor);

            IMailInfo mail;
            context.ContextInfo.HaspSrmDB.HaspGetMailInfo(context.ContextInfo.CurrentVendor.VendorID, out mail);
            Assert.Equal(new[] { "erin@example.com" }, mail.ExternalRecipients.Select(r => r.Mail));
            Assert.Equal(new[] { "AksVendorMailNotificationPropertiesForm", "AksMailRecipientEditForm" }, _shown.Take(2));
        }

        [Fact]
        public void ManualActivationDisablesAndEnablesTheKeyAndShowsItsOrderAndCustomer()
        {
            MainAppContext context = SilentLogin();
            ICustomer customer = context.ContextInfo.HaspSrmDB.HaspGetNewCustomer();
            customer.Name = "Acme Ltd";
            IVendor vendor = context.ContextInfo.CurrentVendor;
            context.ContextInfo.HaspSrmDB.HaspInsertCustomer(ref customer, ref vendor);
            IOrder order = PlacedOrder(context, OrderType.kOrderProductKeys, null, customer.ID);
            StringBuilder keys;
            context.ContextInfo.HaspSrmDB.HASPGenerateProductKeys(order.ID);
            context.ContextInfo.HaspSrmDB.HASPGetProductKeys(order.ID, out keys);
            string productKey = keys.ToString().Trim();
            var enabled = new List<bool>();
            Action record = () =>
            {
                bool ability; int status, activations, limit, orderId;
                context.ContextInfo.HaspSrmDB.GetProductKeyData(productKey, out ability, out status, out activations, out limit, out orderId);
                enabled.Add(ability);
            };
            using (Answer(f => Soon(() =>
            {
                ((AksManualClientActivationForm)f).ProductActivationKey = productKey;
                Click(f, "uxButtonDetails");
                Click(f, "uxButtonSetAbility");
                record();
                Click(f, "uxButtonSetAbility");
                record();
                Click(f, "uxButtonViewOrder");
                Click(f, "uxButtonViewCustomer");
                Close(f);
            }), Close, Close))
                new AksManualClientActivationFormManager(context).ShowManualClientActivation();

            Assert.Equal(new[] { false, true }, enabled);
            Assert.Equal(new[] { "AksManualClientActivationForm", "AksProductionOrderForm", "AksEditCustomerForm" }, _shown);
        }

        [Fact]
        public void WrongPasswordThenUnknownUserGivesTwoErrorsAndTheDialogAgain()
        {
            var context = new MainAppContext();
            using (Answer(Login("wrong"), f => Close(f, DialogResult.OK), f =>
            {
                var login = (AksLoginHaspSRMForm)f;
                login.UserName = "HASP";
                login.Password = "x";
                login.AcceptButton.PerformClick();
            }, f => Close(f, DialogResult.OK), Close))
                Assert.False(context.InitMainAppContext());

            Assert.Equal(5, _shown.Count);
            Assert.Equal(new[] { "login", "login", "login" }, new[] { _shown[0], _shown[2], _shown[4] });
            Assert.Null(context.ContextInfo.HaspSrmDB);
        }

        [Fact]
        public void ReportRunAgainFromPageTwoWithFewerRowsShowsThem()
        {
            MainAppContext context = SilentLogin();
            HaspSrmDB db = context.ContextInfo.HaspSrmDB;
            List<IKey> key = ProducedKey(context);
            string v2c;
            List<IPendingOrder> pending;
            for (int i = 0; i < 21; i++)
                db.HASPProduceOrder(PlacedOrder(context, OrderType.kOrderUpdateKeys, key).ID, 700001UL, false, "", out v2c);
            IOrder other = PlacedOrder(context, OrderType.kOrderProductionKeys);
            db.HASPProduceOrder(other.ID, -1, "<hasp_info><haspscope><hasp id=\"700002\" vendor_id=\"10573\" type=\"HASP-HL\" key_model=\"Max\">"
                + "<feature id=\"0\" /></hasp></haspscope></hasp_info>", 0, false, false, "", out v2c, out pending);
            List<IReport> reports;
            db.HASPGetAvailableReportsList(out reports);
            var pages = new List<List<string>>();
            Func<Form, bool> shown = f => Field<Control>(f, "uxCloseButton").Visible;
            Action<Form, string, Action> run = (f, haspId, next) =>
            {
                Field<Dictionary<InputName, BaseControl>>(((AksReportsGenerationForm)f).InputsControl, "_editors")[InputName.HaspID].Text = haspId;
                Click(f, "uxRunReportButton");
                When(() => shown(f), next);
            };
            // Key 700001: 22 orders, page 2 holds two; key 700002: one order.
            using (Answer(f => Soon(() => run(f, "700001", () =>
            {
                Field<Controls.PrilerenPagingOptions>(f, "uxAksPagingOptions").LaunchNextArrow();
                When(() => shown(f), () =>
                {
                    pages.Add(Listed(Field<Control>(f, "uxReportDataTreeList")));
                    run(f, "700002", () =>
                    {
                        pages.Add(Listed(Field<Control>(f, "uxReportDataTreeList")));
                        Close(f);
                    });
                });
            }))))
            {
                object manager = Internal("Forms.AksReportsGenerationFormManager", context, Point.Empty, new Size(900, 700));
                manager.GetType().GetMethod("RunReportsGeneration")
                    .Invoke(manager, new object[] { reports.Single(r => r.Type == ReportType.InfoOrdersPertainingHaspID) });
            }

            Assert.Equal(14, pages[0].Count);
            Assert.Equal(7, pages[1].Count);
            Assert.Equal(other.ID.ToString(), pages[1][0]);
        }

        // A placed order of the seeded vendor for one product that holds feature 17 under a perpetual licence; an
        // update order gets the keys named.
        private IOrder PlacedOrder(MainAppContext inContext, OrderType inType, List<IKey> inKeys = null, int inCustomerId = 0)
        {
            HaspSrmDB db = inContext.ContextInfo.HaspSrmDB;
            IVendor vendor = inContext.ContextInfo.CurrentVendor;
            if (_product == null)
            {
                IFeature feature = db.HaspGetNewFeature();
                feature.Name = "Spell checker";
                feature.Identifier = 17;
                db.HaspInsertFeature(ref feature, ref vendor);
                _product = db.HaspGetNewProduct();
                _product.Name = "Editor";
                _product.ProductScope = 1;
                _product.LockType = (int)ProductLockType.HL;
                db.HaspAddFeatureToProduct(ref feature, LicenseScript.GetDefaultLicenseScript(17).ScriptHash, false, ref _product);
                Assert.Equal(FdbReturnCode.FDB_SUCCESS, db.HaspInsertProduct(ref _product, ref vendor));
            }
            IOrder order = db.HaspGetNewOrder();
            order.Type = inType;
            order.KeyCount = 1;
            order.MaxActivations = 2;
            order.CustomerID = inCustomerId;
            db.HaspAddProductToOrder(ref _product, 1, ref order);
            Assert.Equal(FdbReturnCode.FDB_SUCCESS, db.HaspInsertOrder(ref order, ref vendor));
            if (inKeys != null)
                db.HASPAddKeysToOrder(order.ID, inKeys);
            Assert.Equal(FdbReturnCode.FDB_SUCCESS, db.HaspFinalizeOrder(ref order));
            return order;
        }

        // Connects a virtual HL Max key of the seeded vendor (number 700001); gives its file.
        private string VirtualKey(MainAppContext inContext, string inFeatures = "", int inCounter = 0)
        {
            string code;
            inContext.ContextInfo.HaspSrmDB.HaspGetVendorCode(inContext.ContextInfo.CurrentVendor.VendorID, out code);
            string file = Path.Combine(Directory.CreateDirectory(Path.Combine(_dir, "keys")).FullName, "700001.xml");
            new XElement("hasp_info", new XElement("haspscope", XElement.Parse(string.Format(
                "<hasp id=\"700001\" vendor_id=\"10573\" vendor_code=\"{0}\" type=\"HASP-HL\" version=\"3.25\" key_model=\"Max\" " +
                "update_counter=\"{1}\"><feature id=\"0\" />{2}</hasp>", code, inCounter, inFeatures)))).Save(file);
            return file;
        }

        // The virtual key, produced by the server for an HL order (its V2C is not applied): the server knows it.
        private List<IKey> ProducedKey(MainAppContext inContext)
        {
            XElement c2v = XElement.Load(VirtualKey(inContext));
            c2v.Descendants("hasp").Single().Attribute("vendor_code").Remove();
            IOrder order = PlacedOrder(inContext, OrderType.kOrderProductionKeys);
            string v2c;
            List<IPendingOrder> pending;
            List<IKey> keys;
            inContext.ContextInfo.HaspSrmDB.HASPProduceOrder(order.ID, -1, c2v.ToString(), 0, false, false, "", out v2c, out pending);
            inContext.ContextInfo.HaspSrmDB.HASPGetOrderKeysList(order.ID, out keys);
            return keys;
        }

        // One of FactorySrm's managers that are internal to it.
        private static object Internal(string inName, params object[] inArguments)
        {
            return Activator.CreateInstance(typeof(MainAppContext).Assembly.GetType("Aladdin.HaspSrm.FactorySrm." + inName), inArguments);
        }

        // Runs the action on the UI thread once the condition holds, as a user waits for the window to get there.
        private static void When(Func<bool> inReady, Action inAction)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                if (!inReady()) return;
                timer.Dispose();
                inAction();
            };
            timer.Start();
        }

        // Runs the action from its own timer, so that the dialogs it opens are answered.
        private static void Soon(Action inAction)
        {
            When(() => true, inAction);
        }

        private static void Click(Form inForm, string inButton)
        {
            Field<IButtonControl>(inForm, inButton).PerformClick();
        }

        // Presses the button of the form's button editor.
        private static void ClickEditorButton(Form inForm, string inEditor)
        {
            var edit = Field<ButtonEdit>(inForm, inEditor);
            typeof(ButtonEdit).GetMethod("OnButtonClick", Private)
                .Invoke(edit, new object[] { new ButtonPressedEventArgs(edit.Properties.Buttons[0]) });
        }

        // Presses and lets go the left mouse button on the list's first row.
        private static void ClickFirstRow(TreeList inList)
        {
            int x = inList.Width / 2, y = 0;
            while (inList.CalcHitInfo(new Point(x, y)).Node == null) y++;
            var args = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
            typeof(Control).GetMethod("OnMouseDown", Private).Invoke(inList, new object[] { args });
            typeof(Control).GetMethod("OnMouseUp", Private).Invoke(inList, new object[] { args });
        }

        // Answers Mono's folder or file dialog as a user does: picks the folder, or the file type and name, and presses OK.
        private static void Choose(Form inDialog, string inPath, int inFilterIndex = 1)
        {
            object dialog = Member<object>(inDialog, "owner");
            if (dialog is FolderBrowserDialog)
            {
                ((FolderBrowserDialog)dialog).SelectedPath = inPath;
                Member<Button>(dialog, "okButton").PerformClick();
                return;
            }
            Member<ComboBox>(dialog, "fileTypeComboBox").SelectedIndex = inFilterIndex - 1;
            Member<ComboBox>(dialog, "fileNameComboBox").Text = inPath;
            Member<Button>(dialog, "openSaveButton").PerformClick();
        }

        // The document's pages as PrintDocument.Print draws them, each on a picture as a print controller that needs no
        // print queue would give them (Mono's Print asks the queue for the paper size, whatever the controller).
        private static List<Bitmap> PrintedPages(PrintDocument inDocument)
        {
            var pages = new List<Bitmap>();
            typeof(PrintDocument).GetMethod("OnBeginPrint", Private).Invoke(inDocument, new object[] { new PrintEventArgs() });
            PrintPageEventArgs page;
            do
            {
                pages.Add(new Bitmap(827, 1169));
                page = new PrintPageEventArgs(Graphics.FromImage(pages.Last()), Rectangle.Empty, Rectangle.Empty, null);
                typeof(PrintDocument).GetMethod("OnPrintPage", Private).Invoke(inDocument, new object[] { page });
            } while (page.HasMorePages);
            return pages;
        }

        // A field of the object, declared by its class or a base class.
        private static T Member<T>(object inObject, string inName)
        {
            Type type = inObject.GetType();
            while (type.GetField(inName, Private) == null) type = type.BaseType;
            return (T)type.GetField(inName, Private).GetValue(inObject);
        }
    }
}
