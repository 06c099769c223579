using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Aladdin.CustomControls;
using Aladdin.HaspSrm.FactorySrm.CustomControls;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.HaspSrm.FactorySrm.Views;
using Aladdin.VendorCenter.FactoryDB;
using DevExpress.XtraTreeList;
using Xunit;

namespace Aladdin.HaspSrm.FactorySrm.Tests
{
    // The catalogue, order and activation jobs that rest on the FactoryDB stand-in's answers, each from the mission bar
    // through FactorySrm's own views, managers and dialogs.
    public class CatalogueAndOrderTests : Session
    {
        private static MissionBarItem Item(MainAppContext inContext, string inParam)
        {
            return MissionBarItems(inContext).Single(i => i.Param.ToString() == inParam);
        }

        // Clicks the view's action whose parameter reads inParam, as its action bar hands the click on.
        private static void Act(Control inView, string inParam)
        {
            Type type = inView.GetType();
            while (type.GetMethod("uxActionBar_ItemClick", Private | BindingFlags.DeclaredOnly) == null)
                type = type.BaseType;
            var bar = (ActionBar)type.GetField("uxActionBar", Private).GetValue(inView);
            ActionBarItem item = bar.Actions.Cast<ActionBarItem>().Single(a => a.Param.ToString() == inParam);
            type.GetMethod("uxActionBar_ItemClick", Private).Invoke(inView, new object[] { bar, new ActionBarEventArgs(item) });
        }

        // Runs a dialog's own handler of one of its controls, as a click on that control does.
        private static void Raise(object inForm, string inHandler)
        {
            inForm.GetType().GetMethod(inHandler, Private).Invoke(inForm, new object[] { null, EventArgs.Empty });
        }

        private static void Press(object inForm, string inButton)
        {
            Field<Button>(inForm, inButton).PerformClick();
        }

        // Presses the dialog's button; a dialog still open once the press is handled (a refused save) is cancelled.
        private static void Finish(Form inForm, string inButton)
        {
            bool closed = false;
            EventHandler hidden = (s, e) => closed |= !inForm.Visible;
            inForm.VisibleChanged += hidden;
            Press(inForm, inButton);
            inForm.BeginInvoke((Action)(() =>
            {
                inForm.VisibleChanged -= hidden;
                if (!closed && inForm.Visible)
                {
                    inForm.DialogResult = DialogResult.None;
                    Close(inForm);
                }
            }));
        }

        private static string Text(string inName)
        {
            return new System.Resources.ResourceManager("Aladdin.HaspSrm.FactorySrm.FactorySrmResultStrings",
                typeof(MainAppContext).Assembly).GetString(inName);
        }

        // Closes a message box that the job should not have shown (its text is then in _shown).
        private static readonly Action<Form> Unexpected = f => Close(f, DialogResult.OK);

        // Acts on a dialog once its answer has returned, so that the dialogs it opens are answered in turn; a failure
        // is noted in _shown and the dialog cancelled.
        private Action<Form> Later(Action<Form> inAction)
        {
            return f => f.BeginInvoke((Action)(() =>
            {
                try
                {
                    inAction(f);
                }
                catch (Exception e)
                {
                    _shown.Add(e.ToString());
                    Close(f);
                }
            }));
        }

        // Types hex digits from the start of the memory editor the dialog shows, as key presses reach its hex pane.
        private static void TypeBytes(Control inForm, string inHex)
        {
            HexEditBox pane = HexPane(inForm);
            pane.SelectionStart = 0;
            MethodInfo keyPress = typeof(Control).GetMethod("OnKeyPress", Private);
            foreach (char key in inHex) keyPress.Invoke(pane, new object[] { new KeyPressEventArgs(key) });
        }

        private static HexEditBox HexPane(Control inForm)
        {
            var controls = new Stack<Control>(new[] { inForm });
            MemoryEditorControl editor = null;
            while (editor == null)
            {
                Control control = controls.Pop();
                editor = control as MemoryEditorControl;
                foreach (Control child in control.Controls) controls.Push(child);
            }
            return editor.Controls[0].Controls.OfType<HexEditBox>().Single();
        }

        // Answers the segment dialog with a segment of inLength bytes from address 0.
        private static Action<Form> Segment(int inLength, bool inFree)
        {
            return f =>
            {
                var form = (PrilerenMemorySegmentEditForm)f;
                form.FromAddress = 0;
                form.Length = inLength;
                form.IsFreeMemory = inFree;
                Press(form, "uxOkButton");
            };
        }

        private static void MakeFeature(MainAppContext inContext, uint inNumber, string inName)
        {
            IVendor vendor = inContext.ContextInfo.CurrentVendor;
            IFeature feature = inContext.ContextInfo.HaspSrmDB.HaspGetNewFeature();
            feature.Name = inName;
            feature.Identifier = inNumber;
            Assert.Equal(FdbReturnCode.FDB_SUCCESS, inContext.ContextInfo.HaspSrmDB.HaspInsertFeature(ref feature, ref vendor));
        }

        // Makes a base product with the first feature in Sellable products, through the product editor (inMore acts
        // on the editor before OK, inDialogs answers what it opens); gives the view, the new product selected.
        private Control MakeProduct(MainAppContext inContext, string inName, Action<AksEditProductForm> inMore = null,
                                    params Action<Form>[] inDialogs)
        {
            Control view = Open(inContext, Item(inContext, "Products"));
            using (Answer(new[] { Later(f =>
            {
                var form = (AksEditProductForm)f;
                form.ProductScopeName = inName;
                form.FeatureEditorSetSelectedFeatureItemByIndex(0, false);
                Raise(form, "uxFeaturesEditorControl_AddButtonClick");
                inMore?.Invoke(form);
                Finish(form, "uxOkButton");
            }) }.Concat(inDialogs).Concat(new[] { Unexpected }).ToArray()))
                Act(view, "New");
            Assert.Contains(inName, Listed(view));
            return view;
        }

        // Answers the order dialog: adds the first product, sets the reference, picks the order type (inType, which may
        // act further) and presses inButton; inDialogs answers what the dialog opens.
        private Action<Form>[] NewOrder(string inRef, Action<AksProductionOrderForm> inType, string inButton,
                                               params Action<Form>[] inDialogs)
        {
            return new[]
            {
                Later(f =>
                {
                    var form = (AksProductionOrderForm)f;
                    Raise(form, "uxAksOrderProductsTreeListControl_ProductAddButtonClick");
                    form.OrderRef = inRef;
                    inType(form);
                    Finish(form, inButton);
                }),
                f =>
                {
                    var form = (PrilerenSelectProductForm)f;
                    form.SetSelectedItemByIndex(0);
                    Press(form, "uxSelectButton");
                }
            }.Concat(inDialogs).Concat(new[] { Unexpected }).ToArray();
        }

        private static IOrder Order(MainAppContext inContext, string inRef)
        {
            IVendor vendor = inContext.ContextInfo.CurrentVendor;
            var paging = new PagingData();
            inContext.ContextInfo.HaspSrmDB.HaspGetOrders(null, ref vendor, ref paging);
            List<IOrder> orders;
            vendor.GetOrders(out orders);
            return orders.Single(o => o.OrderRef == inRef);
        }

        private const string C2V = "<hasp_info><haspscope><hasp id=\"7700123\" vendor_id=\"10573\" type=\"HASP-HL\""
                                   + " key_model=\"Max\" update_counter=\"0\"><feature id=\"0\" /></hasp></haspscope></hasp_info>";

        // Logs in, makes a feature and the product Editor, and places the HL-key order HL-1 in Order taking.
        private AksOrderTakingView HlOrder(out MainAppContext outContext)
        {
            MainAppContext context = outContext = SilentLogin();
            MakeFeature(context, 1, "Spell checker");
            MakeProduct(context, "Editor");
            var view = (AksOrderTakingView)Open(context, Item(context, "Orders"));
            using (Answer(NewOrder("HL-1", f => f.SelectKeysOrderType(), "uxPlaceOrderButton")))
                Act(view, "NEW_ORDER");
            return view;
        }

        [Fact]
        public void NewProductGoesIntoAnOrderOfEachTypeThatIsPlacedListedAndReopened()
        {
            MainAppContext context;
            AksOrderTakingView view = HlOrder(out context);
            using (Answer(NewOrder("PK-1", f => f.SelectProductKeysOrderType(), "uxPlaceOrderButton")))
                Act(view, "NEW_ORDER");
            using (Answer(NewOrder("UPD-1", f => f.SelectUpdateOrderType(), "uxSaveForLaterButton")))
                Act(view, "NEW_ORDER");
            // The HL-key order burnt on a key makes the key known to the server; the update order is for that key.
            string v2c;
            List<IPendingOrder> pending;
            Assert.Equal(FdbReturnCode.FDB_SUCCESS, context.ContextInfo.HaspSrmDB.HASPProduceOrder(
                Order(context, "HL-1").ID, -1, C2V, 0, false, false, "", out v2c, out pending));
            view.SetSelectedOrderByOrderId(Order(context, "UPD-1").ID);
            using (Answer(Later(f =>
            {
                Raise(f, "_orderDetailsHaspUpdateControl_LocateHaspsButtonClick");
                Finish(f, "uxPlaceOrderButton");
            }), f =>
            {
                Field<CheckBox>(f, "uxHaspIDCheckEdit").Checked = true;
                ((AksLocateHaspKeysForm)f).HaspID = "7700123";
                Press(f, "uxLocateButton");
                var located = Field<TreeList>(f, "uxLocateTreeList");
                located.SetFocusedNode(located.Nodes[0]);
                Press(f, "uxAddToListButton");
                Press(f, "uxOkButton");
            }, Unexpected))
                Act(view, "EDIT_ORDER");

            string[] order = { "AksProductionOrderForm", "PrilerenSelectProductForm" };
            Assert.Equal(new[] { "AksEditProductForm" }.Concat(order).Concat(order).Concat(order)
                .Concat(new[] { "AksProductionOrderForm", "AksLocateHaspKeysForm" }), _shown);
            List<string> listed = Listed(view);
            foreach (string orderRef in new[] { "HL-1", "PK-1", "UPD-1" })
            {
                Assert.Contains(orderRef, listed);
                if (orderRef == "HL-1")
                    continue;
                Assert.Equal(OrderStatusType.kOrderStatusFinalized, Order(context, orderRef).Status);
                view.SetSelectedOrderByOrderId(Order(context, orderRef).ID);
                Act(view, "REOPEN_ORDERS");
                Assert.Equal(OrderStatusType.kOrderStatusOpened, Order(context, orderRef).Status);
            }
        }

        [Fact]
        public void HlOrderIsListedOpenedReopenedAndDeleted()
        {
            MainAppContext context;
            AksOrderTakingView view = HlOrder(out context);
            Assert.Contains("HL-1", Listed(view));
            int id = Order(context, "HL-1").ID;
            view.SetSelectedOrderByOrderId(id);
            string opened = null;
            using (Answer(Later(f =>
            {
                opened = ((AksProductionOrderForm)f).OrderRef;
                Finish(f, "uxCloseButton");
            }), Unexpected))
                Act(view, "EDIT_ORDER");
            Assert.Equal("HL-1", opened);
            Act(view, "REOPEN_ORDERS");
            Assert.Equal(OrderStatusType.kOrderStatusOpened, Order(context, "HL-1").Status);
            view.SetSelectedOrderByOrderId(id);
            using (Answer(f => Close(f, DialogResult.Yes), Unexpected))
                Act(view, "DELETE_ORDERS");
            Assert.DoesNotContain("HL-1", Listed(view));
            Assert.Equal(5, _shown.Count);
        }

        [Fact]
        public void ReopenOfTwoOrdersReopensTheOneThatCanBeAndSaysWhyTheOtherCannot()
        {
            MainAppContext context;
            AksOrderTakingView view = HlOrder(out context);
            using (Answer(NewOrder("PK-1", f => f.SelectProductKeysOrderType(), "uxPlaceOrderButton")))
                Act(view, "NEW_ORDER");
            // HL-1 burnt on a key can no longer be reopened; PK-1 can.
            string v2c;
            List<IPendingOrder> pending;
            Assert.Equal(FdbReturnCode.FDB_SUCCESS, context.ContextInfo.HaspSrmDB.HASPProduceOrder(
                Order(context, "HL-1").ID, -1, C2V, 0, false, false, "", out v2c, out pending));
            var list = Field<TreeList>(view, "uxOrdersTreeList");
            list.Selection.Clear();
            foreach (string orderRef in new[] { "HL-1", "PK-1" })
                list.Selection.Add(list.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>()
                    .Single(n => (int)n.GetValue(1) == Order(context, orderRef).ID));
            _shown.Clear();
            using (Answer(f => Close(f, DialogResult.OK), Unexpected))
                Act(view, "REOPEN_ORDERS");

            Assert.Equal(OrderStatusType.kOrderStatusOpened, Order(context, "PK-1").Status);
            string reason = FactorySrmResultMapper.ErrorMessage(
                FactorySrmResultMapper.Translate(FdbReturnCode.FDB_SERVER_CAN_NOT_UNFINALIZE_ORDER));
            Assert.Single(_shown);
            Assert.Contains(reason.TrimEnd('.'), _shown[0]);
        }

        [Fact]
        public void CheckedInKeyIsCleanedThenFormattedTwice()
        {
            MainAppContext context = SilentLogin();
            string code;
            context.ContextInfo.HaspSrmDB.HaspGetVendorCode(context.ContextInfo.CurrentVendor.VendorID, out code);
            string key = Path.Combine(Directory.CreateDirectory(Path.Combine(_dir, "keys")).FullName, "7700123.xml");
            File.WriteAllText(key, C2V.Replace(" type=", " vendor_code=\"" + code + "\" version=\"3.25\" type="));
            using (Answer(Later(f =>
            {
                ((AksViewContainerForm)f).CheckInKeyChecked = true;
                foreach (string button in new[] { "uxCheckInKeyButton", "uxCleanButton", "uxFormatKeyButton", "uxFormatKeyButton" })
                    Press(f, button);
                Close(f);
            }), f => Close(f, DialogResult.Yes), f => Close(f, DialogResult.Yes), Unexpected))
                Act(Open(context, Item(context, "Orders")), "CHECKIN_C2V");
            Assert.Equal("3", (string)System.Xml.Linq.XElement.Load(key).Descendants("hasp").Single().Attribute("update_counter"));
        }

        [Fact]
        public void ProductEditorOpensAgainAfterACancelFromItsMemoryEditor()
        {
            MainAppContext context = SilentLogin();
            MakeFeature(context, 1, "Spell checker");
            Control view = Open(context, Item(context, "Products"));
            using (Answer(Later(f =>
            {
                ((AksEditProductForm)f).SelectMemorySegmentsPage();
                f.ActiveControl = HexPane(f);
                f.ActiveControl = Field<Button>(f, "uxCancelButton");
                Press(f, "uxCancelButton");
            }), Unexpected))
                Act(view, "New");
            MakeProduct(context, "Editor");
        }

        [Fact]
        public void ProductMemoryGetsTypedSegmentsAndAnOrderEditsItsMemory()
        {
            MainAppContext context = SilentLogin();
            MakeFeature(context, 1, "Spell checker");
            MakeProduct(context, "Editor", form =>
            {
                form.SelectMemorySegmentsPage();
                form.MemorySelectorSelectItemByIndex(0);
                Raise(form, "uxMemoryControl_SegmentEditorCreateSegmentButtonClick");
                TypeBytes(form, "cafe");
                form.MemorySelectorSelectItemByIndex(1);
                Raise(form, "uxMemoryControl_SegmentEditorCreateSegmentButtonClick");
                TypeBytes(form, "beef");
            }, Segment(16, true), Segment(8, false));
            IVendor vendor = context.ContextInfo.CurrentVendor;
            List<IProduct> products;
            vendor.GetProducts(out products);
            Dictionary<int, byte[]> memories = products.Single().Memories.Where(m => m.MemorySegments.Count > 0)
                .ToDictionary(m => m.Type, m => Convert.FromBase64String(m.MemorySegments.Single().MemoryData));
            Assert.Equal(new byte[] { 0xCA, 0xFE, 0 }, memories[1].Take(3));
            Assert.Equal(16, memories[1].Length);
            Assert.Equal(new byte[] { 0xBE, 0xEF, 0 }, memories[2].Take(3));
            Assert.Equal(8, memories[2].Length);

            Control view = Open(context, Item(context, "Orders"));
            using (Answer(NewOrder("HL-1", f =>
            {
                f.SelectKeysOrderType();
                Raise(f, "uxAksOrderProductsTreeListControl_EditMemoryButtonClick");
            }, "uxSaveForLaterButton", f =>
            {
                TypeBytes(f, "0102");
                // The user switches the address base after typing; the typed bytes stay.
                var hex = Field<CheckBox>(Field<Control>(f, "uxMemoryControl"), "uxHexadecimalDisplayCheckEdit");
                hex.Checked = !hex.Checked;
                Press(f, "uxOkButton");
            })))
                Act(view, "NEW_ORDER");
            List<IMemorySegment> segments;
            context.ContextInfo.HaspSrmDB.HaspGetOrderFreeMemorySegments(Order(context, "HL-1").ID, out segments);
            Assert.Equal(new byte[] { 1, 2, 0 }, Convert.FromBase64String(segments.Single().MemoryData).Take(3));
            Assert.Equal(new[] { "AksEditProductForm", "PrilerenMemorySegmentEditForm", "PrilerenMemorySegmentEditForm",
                                 "AksProductionOrderForm", "PrilerenSelectProductForm", "AksEditOrderMemoryForm" }, _shown);
        }

        [Fact]
        public void OrderMemoryTypedOnceOutlivesTwoSavesAndReachesTheV2C()
        {
            MainAppContext context = SilentLogin();
            MakeFeature(context, 1, "Spell checker");
            MakeProduct(context, "Editor", form =>
            {
                form.SelectMemorySegmentsPage();
                form.MemorySelectorSelectItemByIndex(0);
                Raise(form, "uxMemoryControl_SegmentEditorCreateSegmentButtonClick");
            }, Segment(16, true));
            var view = (AksOrderTakingView)Open(context, Item(context, "Orders"));
            using (Answer(NewOrder("HL-1", f =>
            {
                f.SelectKeysOrderType();
                Raise(f, "uxAksOrderProductsTreeListControl_EditMemoryButtonClick");
            }, "uxSaveForLaterButton", f =>
            {
                TypeBytes(f, "0102");
                Press(f, "uxOkButton");
            })))
                Act(view, "NEW_ORDER");
            int id = Order(context, "HL-1").ID;
            foreach (string button in new[] { "uxSaveForLaterButton", "uxPlaceOrderButton" })
            {
                view.SetSelectedOrderByOrderId(id);
                using (Answer(Later(f => Finish(f, button)), Unexpected))
                    Act(view, "EDIT_ORDER");
            }
            string v2c;
            List<IPendingOrder> pending;
            context.ContextInfo.HaspSrmDB.HASPProduceOrder(id, -1, C2V, 0, false, false, "", out v2c, out pending);
            string memory = System.Xml.Linq.XElement.Parse(v2c).Descendants("memory").Single().Value;
            Assert.Equal(new byte[] { 1, 2, 0 }, Convert.FromBase64String(memory).Take(3));
        }

        [Fact]
        public void OrderSaveRefusedForAProductMadeObsoleteMeanwhileLeavesTheOrderFreeToEdit()
        {
            MainAppContext context = SilentLogin();
            MakeFeature(context, 1, "Spell checker");
            MakeProduct(context, "Editor");
            var view = (AksOrderTakingView)Open(context, Item(context, "Orders"));
            using (Answer(NewOrder("HL-1", f => f.SelectKeysOrderType(), "uxSaveForLaterButton")))
                Act(view, "NEW_ORDER");
            IOrder order = Order(context, "HL-1");
            view.SetSelectedOrderByOrderId(order.ID);
            using (Answer(Later(f =>
            {
                List<IProduct> products;
                context.ContextInfo.CurrentVendor.GetProducts(out products);
                IProduct product = products.Single();
                Assert.Equal(FdbReturnCode.FDB_SUCCESS, context.ContextInfo.HaspSrmDB.HaspObsoleteProduct(ref product));
                Finish(f, "uxSaveForLaterButton");
            }), Unexpected, Unexpected))
                Act(view, "EDIT_ORDER");
            Assert.StartsWith("The order could not be updated", _shown.Last());
            var other = new HaspSrmDB();
            Assert.Equal(FdbReturnCode.FDB_SUCCESS, other.HaspInit(Url, "admin", "fdbadmin1", "x"));
            Assert.Equal(FdbReturnCode.FDB_SUCCESS, other.HaspBeginUpdateOrder(ref order));
        }

        [Fact]
        public void ExportDefinitionsWritesTheFeaturesAndProductsMade()
        {
            MainAppContext context = SilentLogin();
            MakeFeature(context, 17, "Spell checker");
            MakeProduct(context, "Editor");
            Control view = Open(context, Item(context, "Rnd"));
            foreach (var type in new Dictionary<int, string> { { 2, ".h" }, { 5, ".csv" }, { 4, ".xml" } })
            {
                string file = Path.Combine(_dir, "definitions" + type.Value);
                using (Answer(Later(f =>
                {
                    var form = (PrilerenExportForm)f;
                    form.SelectedFileType = type.Key;
                    form.FilePath = file;
                    Finish(form, "uxExportButton");
                }), f => Close(f, DialogResult.OK)))
                    Act(view, "1");
                string text = File.ReadAllText(file).ToUpperInvariant();
                Assert.Contains("SPELL", text);
                Assert.Contains("17", text);
                Assert.Contains("EDITOR", text);
            }
        }

        [Fact]
        public void ExportToCsvDoublesTheQuotesInANameSoThatItStaysOneField()
        {
            MainAppContext context = SilentLogin();
            MakeFeature(context, 17, "Spell \"checker\"");
            MakeProduct(context, "Editor");
            Control view = Open(context, Item(context, "Rnd"));
            string file = Path.Combine(_dir, "definitions.csv");
            using (Answer(Later(f =>
            {
                var form = (PrilerenExportForm)f;
                form.SelectedFileType = 5;
                form.FilePath = file;
                Finish(form, "uxExportButton");
            }), f => Close(f, DialogResult.OK)))
                Act(view, "1");
            Assert.Contains("\"Spell \"\"checker\"\"\",17", File.ReadAllLines(file));
        }

        [Fact]
        public void FeatureNumberVacantSaysThatATakenNumberIsTaken()
        {
            MainAppContext context = SilentLogin();
            MakeFeature(context, 1, "Spell checker");
            Control view = Open(context, Item(context, "Features"));
            using (Answer(Later(f =>
            {
                var form = (PrilerenEditFeatureForm)f;
                form.SpecifyFeatureNumberChecked = true;
                form.FeatureNumber = "1";
                Raise(form, "uxFeatureNumberVacantButton_Click");
                Close(form);
            }), f => Close(f, DialogResult.No)))
                Act(view, "New");
            Assert.Equal(new[] { "PrilerenEditFeatureForm", string.Format(Text("FEATURES_Id_Not_Available_Question"), 1, 2) },
                _shown);
        }

        [Fact]
        public void ProvisionalProductSavesOnTheFirstOk()
        {
            MainAppContext context = SilentLogin();
            MakeFeature(context, 1, "Spell checker");
            Control view = MakeProduct(context, "Editor");
            using (Answer(Later(f =>
            {
                ((AksEditProductForm)f).ProductName = "Editor Trial";
                Finish(f, "uxOkButton");
            }), Unexpected))
                Act(view, "NewProvisional");
            Assert.Equal(new[] { "AksEditProductForm", "AksEditProductForm" }, _shown);
            Assert.Contains("Editor [Editor Trial]", Listed(view));
        }

        [Fact]
        public void ProductTakenOffAChannelListsItsOtherChannelsWhole()
        {
            MainAppContext context = SilentLogin();
            MakeFeature(context, 1, "Spell checker");
            MakeProduct(context, "Editor");
            HaspSrmDB db = context.ContextInfo.HaspSrmDB;
            int vendorId = context.ContextInfo.CurrentVendor.VendorID;
            List<IProduct> products;
            db.HaspGetProductsByFilter(vendorId, ObjectFilter.ActiveAndExpiredProducts, out products, true);
            List<DistributionChanel> channels = new[] { "Europe", "Eu" }.Select(n => new DistributionChanel { VendorID = vendorId,
                Name = n, ProductsAction = new List<ActionObject> { new ActionObject((Product)products.Single(), "Add") } }).ToList();
            channels.ForEach(c => Assert.Equal(FdbReturnCode.FDB_SUCCESS, db.HaspInsertDistributionChannel(c)));
            List<string> available = null;
            using (Answer(f =>
            {
                var associated = Field<TreeList>(f, "uxAssociatedProductsTreeList");
                associated.SetFocusedNode(associated.Nodes[0]);
                Raise(f, "uxRemoveButton_Click");
                available = Listed(Field<TreeList>(f, "uxAvailableProductsTreeList"));
                Close(f);
            }))
            {
                Type type = typeof(MainAppContext).Assembly.GetType("Aladdin.HaspSrm.FactorySrm.Managers.AksEditDistributionChannelManager");
                type.GetMethod("EditDistributionChannel").Invoke(Activator.CreateInstance(type, context), new object[] { channels[1] });
            }
            Assert.Contains("Europe", available);
        }

        [Fact]
        public void FirstCustomerIsMadeFromTheCustomersView()
        {
            MainAppContext context = SilentLogin();
            Control view = Open(context, Item(context, "Customers"));
            using (Answer(f =>
            {
                ((AksEditCustomerForm)f).CustomerName = "Acme Ltd";
                Press(f, "uxOkButton");
            }))
                Act(view, "New");
            Assert.Contains("Acme Ltd", Listed(view));
            Assert.Equal(new[] { "AksEditCustomerForm" }, _shown);
        }

        [Fact]
        public void ProducedProductKeyActivatesAC2VIntoAV2C()
        {
            MainAppContext context = SilentLogin();
            MakeFeature(context, 5, "Spell checker");
            MakeProduct(context, "Editor");
            using (Answer(NewOrder("PK-1", f => f.SelectProductKeysOrderType(), "uxPlaceOrderButton")))
                Act(Open(context, Item(context, "Orders")), "NEW_ORDER");
            HaspSrmDB db = context.ContextInfo.HaspSrmDB;
            int orderId = Order(context, "PK-1").ID;
            System.Text.StringBuilder keys;
            Assert.Equal(FdbReturnCode.FDB_SUCCESS, db.HASPGenerateProductKeys(orderId));
            Assert.Equal(FdbReturnCode.FDB_SUCCESS, db.HASPGetProductKeys(orderId, out keys));
            string c2v = Path.Combine(_dir, "key.c2v"), v2c = Path.Combine(_dir, "key.v2c");
            File.WriteAllText(c2v, C2V);

            Control view = Open(context, Item(context, "Customers"));
            int maxLength = 0;
            using (Answer(Later(f =>
            {
                var form = (AksManualClientActivationForm)f;
                maxLength = Field<DevExpress.XtraEditors.TextEdit>(form, "uxActivationKeyTextEdit").Properties.MaxLength;
                form.ProductActivationKey = keys.ToString().Trim();
                Press(form, "uxButtonDetails");
                // The C2V and V2C files, as their file dialogs hand them to the dialog and its manager.
                object manager = Field<Delegate>(form, "_generateFileButtonClickEvent").Target;
                manager.GetType().GetField("_pathToC2V", Private).SetValue(manager, c2v);
                manager.GetType().GetField("_pathToV2C", Private).SetValue(manager, v2c);
                form.C2VFilename = c2v;
                form.OutputV2CFilename = v2c;
                Finish(form, "uxGenerateFileButton");
            }), f => Close(f, DialogResult.OK)))
                Act(view, "ManualClientActivation");
            Assert.InRange(keys.ToString().Trim().Length, 1, maxLength);
            Assert.Equal(new[] { "AksEditProductForm", "AksProductionOrderForm", "PrilerenSelectProductForm",
                                 "AksManualClientActivationForm", string.Format(Text("ACTIVATION_Success"), v2c) }, _shown);
            string update = File.ReadAllText(v2c);
            Assert.Contains("hasp id=\"7700123\"", update);
            Assert.Contains("feature id=\"5\"", update);
        }

        // Makes the product Editor and places its product-keys order PK-1 in Order taking; gives the view and its product key.
        private AksOrderTakingView ProductKeyOrder(out MainAppContext outContext, out string outProductKey)
        {
            MainAppContext context = outContext = SilentLogin();
            MakeFeature(context, 5, "Spell checker");
            MakeProduct(context, "Editor");
            var view = (AksOrderTakingView)Open(context, Item(context, "Orders"));
            using (Answer(NewOrder("PK-1", f => f.SelectProductKeysOrderType(), "uxPlaceOrderButton")))
                Act(view, "NEW_ORDER");
            System.Text.StringBuilder keys;
            context.ContextInfo.HaspSrmDB.HASPGenerateProductKeys(Order(context, "PK-1").ID);
            context.ContextInfo.HaspSrmDB.HASPGetProductKeys(Order(context, "PK-1").ID, out keys);
            outProductKey = keys.ToString().Trim();
            return view;
        }

        [Fact]
        public void KeyActivatedByProductKeyIsLocatedByItAndJoinsAnUpdateOrderThatIsProduced()
        {
            MainAppContext context;
            string productKey, v2c;
            List<IPendingOrder> pending;
            AksOrderTakingView view = ProductKeyOrder(out context, out productKey);
            HaspSrmDB db = context.ContextInfo.HaspSrmDB;
            Assert.Equal(FdbReturnCode.FDB_SUCCESS, db.HaspActivate(productKey, C2V, out v2c, out pending));
            using (Answer(NewOrder("UPD-1", f => f.SelectUpdateOrderType(), "uxSaveForLaterButton")))
                Act(view, "NEW_ORDER");
            view.SetSelectedOrderByOrderId(Order(context, "UPD-1").ID);
            using (Answer(Later(f =>
            {
                Raise(f, "_orderDetailsHaspUpdateControl_LocateHaspsButtonClick");
                Finish(f, "uxPlaceOrderButton");
            }), Later(f =>
            {
                Field<CheckBox>(f, "uxProductKeyCheckEdit").Checked = true;
                ((AksLocateHaspKeysForm)f).ProductKey = productKey;
                Press(f, "uxLocateButton");
                var located = Field<TreeList>(f, "uxLocateTreeList");
                located.SetFocusedNode(located.Nodes[0]);
                Press(f, "uxAddToListButton");
                Press(f, "uxOkButton");
            }), Unexpected))
                Act(view, "EDIT_ORDER");
            Assert.Equal(FdbReturnCode.FDB_SUCCESS, db.HASPProduceOrder(Order(context, "UPD-1").ID, 7700123UL, false, "", out v2c));
            Assert.Contains("feature id=\"5\"", v2c);
        }

        [Fact]
        public void EmptyContainerGivenToManualActivationIsTerminatedByTheV2CItsDialogWrites()
        {
            MainAppContext context;
            string productKey;
            ProductKeyOrder(out context, out productKey);
            string c2v = Path.Combine(_dir, "empty.c2v"), v2c = Path.Combine(_dir, "terminate.v2c");
            File.WriteAllText(c2v, C2V.Replace("<feature id=\"0\" />", ""));
            using (Answer(Later(f =>
            {
                var form = (AksManualClientActivationForm)f;
                form.ProductActivationKey = productKey;
                Press(form, "uxButtonDetails");
                object manager = Field<Delegate>(form, "_generateFileButtonClickEvent").Target;
                manager.GetType().GetField("_pathToC2V", Private).SetValue(manager, c2v);
                manager.GetType().GetField("_pathToV2C", Private).SetValue(manager, v2c);
                form.C2VFilename = c2v;
                form.OutputV2CFilename = v2c;
                Finish(form, "uxGenerateFileButton");
            }), Later(f => Finish(f, "uxGenerateButton")), f => Close(f, DialogResult.OK), Unexpected))
                Act(Open(context, Item(context, "Customers")), "ManualClientActivation");
            Assert.Equal(new[] { "AksManualClientActivationForm", "PrilerenTerminateContainerForm",
                                 string.Format(Text("ACTIVATION_Clearing_Success"), v2c) }, _shown.Skip(3));
            Assert.Contains("clear=\"true\"", File.ReadAllText(v2c));
            Assert.Equal("true", (string)XElement.Load(Path.Combine(_dir, "store", "127.0.0.1_8443.xml")).Descendants("Key")
                .Single(k => (string)k.Attribute("Identifier") == "7700123").Attribute("Terminated"));
        }
    }
}
