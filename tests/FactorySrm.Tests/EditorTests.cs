using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Aladdin.CustomControls;
using Aladdin.HaspSrm.FactorySrm.Controls;
using Aladdin.HaspSrm.FactorySrm.Controls.TimeSchedule;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.Utilities.Settings;
using Aladdin.VendorCenter.FactoryDB;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace Aladdin.HaspSrm.FactorySrm.Tests
{
    // The jobs that rest on the editors: path boxes, number boxes, drop-down lists, sorted lists and drop-downs.
    public class EditorTests : Session
    {
        [Fact]
        public void UserPreferencesSaveAFolderChosenThroughTheReadOnlyPathBox()
        {
            MainAppContext context = SilentLogin();
            AksSettings.GetAksSettings().ProtectionType = "";
            using (Answer(f =>
            {
                var box = Field<ButtonEdit>(f, "uxTextBoxC2V");
                Control page = box.Parent;
                while (!(page is TabPage)) page = page.Parent;
                ((TabControl)page.Parent).SelectedTab = (TabPage)page;
                Assert.True(box.Properties.ReadOnly);
                Later(f, () =>
                {
                    Inner<Button>(box).PerformClick();
                    Field<SimpleButton>(f, "uxButtonSave").PerformClick();
                });
            }, dialog =>
            {
                // The user picks the home folder in the folder dialog.
                TreeView folders = Inner<TreeView>(dialog);
                folders.SelectedNode = folders.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Personal");
                ((Button)dialog.AcceptButton).PerformClick();
            }))
                context.ShowUserPreferencesForm();

            string home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            Assert.Equal(2, _shown.Count);
            Assert.Equal(home, AksSettings.GetAksSettings().C2VSessionLocation);
            Assert.Equal("HW", AksSettings.GetAksSettings().ProtectionType);
            Assert.Contains("<C2VPath>" + home + "</C2VPath>",
                File.ReadAllText(Path.Combine(_dir, "config", "Aladdin", "FactorySrm", "userpreferences.xml")));
        }

        [Fact]
        public void NewFeaturesGetTheSuggestedFreeNumberAndAnEditedFeatureKeepsItsNumber()
        {
            MainAppContext context = SilentLogin();
            Control view = Open(context, Item(context, "Features"));
            var numbers = new List<string>();
            foreach (string name in new[] { "Spell checker", "Thesaurus" })
                using (Answer(f =>
                {
                    var form = (PrilerenEditFeatureForm)f;
                    numbers.Add(form.FeatureNumber);
                    form.FeatureName = name;
                    Later(form, form.AcceptButton.PerformClick);
                }, Close))
                    FirstAction(view);
            Assert.Equal(new[] { "1", "2" }, numbers);

            var list = Field<TreeList>(view, "uxFeaturesTreeList");
            list.Selection.Set(list.Nodes.Cast<TreeListNode>().Single(n => Convert.ToString(n.GetValue(0)) == "1"));
            using (Answer(f =>
            {
                var form = (PrilerenEditFeatureForm)f;
                numbers.Add(form.FeatureNumber);
                form.FeatureName = "Spell checker Pro";
                Later(form, form.AcceptButton.PerformClick);
            }, Close))
                Act(view, 1);

            Assert.Equal("1", numbers[2]);
            Assert.Equal(new[] { "PrilerenEditFeatureForm", "PrilerenEditFeatureForm", "PrilerenEditFeatureForm" }, _shown);
            Assert.Equal(new[] { "1 Spell checker Pro", "2 Thesaurus" },
                Rows(Field<TreeList>(view, "uxFeaturesTreeList")).Select(r => r[0] + " " + r[1]).OrderBy(r => r));
        }

        [Fact]
        public void ClickOnTheFeatureDialogsBackgroundSavesNothing()
        {
            MainAppContext context = SilentLogin();
            Control view = Open(context, Item(context, "Features"));
            using (Answer(f =>
            {
                ((PrilerenEditFeatureForm)f).FeatureName = "Spell checker";
                Later(f, () => typeof(Control).GetMethod("OnClick", Private).Invoke(f, new object[] { EventArgs.Empty }));
            }, Close))
                FirstAction(view);
            Assert.Equal(new[] { "PrilerenEditFeatureForm" }, _shown);
            Assert.Empty(Rows(Field<TreeList>(view, "uxFeaturesTreeList")));
        }

        [Fact]
        public void TypedAlertDaysAreSavedAsTyped()
        {
            MainAppContext context = SilentLoginWithMail();
            Control view = Open(context, Item(context, "Masters"));
            using (Answer(f =>
            {
                TypeKeys(Field<Control>(f, "uxDaysAlertSpinEdit"), "98");
                TypeKeys(Field<Control>(f, "uxSeatsAlertSpinEdit"), "5");
                Later(f, Field<SimpleButton>(f, "uxButtonSave").PerformClick);
            }, Close))
                Act(view, 5);

            decimal days = 0, seats = 0;
            using (Answer(f =>
            {
                var form = (AksVendorMailNotificationPropertiesForm)f;
                days = form.DaysAlert;
                seats = form.SeatsAlert;
                Close(f);
            }))
                Act(view, 5);
            Assert.Equal(new[] { 98m, 5m }, new[] { days, seats });
        }

        [Fact]
        public void AfterALoginANewServerTypedInTheLoginDialogLogsInThere()
        {
            var first = new MainAppContext();
            using (Answer(Login("fdbadmin1")))
                Assert.True(first.InitMainAppContext());

            var context = new MainAppContext();
            using (Answer(f =>
            {
                var login = (AksLoginHaspSRMForm)f;
                // The last connection fills the dialog; the user gives a server with no port saved for it.
                login.Password = "fdbadmin1";
                login.Server = "localhost";
                login.AcceptButton.PerformClick();
            }, Close))
                Assert.True(context.InitMainAppContext());
            Assert.True(context.ShowApp());
            Assert.Contains("localhost", context.StatusBarText);
            Assert.Contains("8443", context.StatusBarText);
        }

        [Fact]
        public void NewScheduleOpensTwiceInOneSession()
        {
            MainAppContext context = SilentLoginWithMail();
            Control view = Open(context, Item(context, "Schedules"));
            for (int i = 0; i < 2; i++)
                using (Answer(Close, Close))
                    FirstAction(view);
            Assert.Equal(new[] { "PrilerenReportSchedulerForm", "PrilerenReportSchedulerForm" }, _shown);
        }

        [Fact]
        public void HeaderClickSortsTheCustomersInTheDirectionTheArrowShows()
        {
            MainAppContext context = SilentLogin();
            IVendor vendor = context.ContextInfo.CurrentVendor;
            foreach (string name in new[] { "Mike Co", "Alpha Inc", "Zeta Ltd" })
            {
                ICustomer customer = context.ContextInfo.HaspSrmDB.HaspGetNewCustomer();
                customer.Name = name;
                Assert.Equal(FdbReturnCode.FDB_SUCCESS, context.ContextInfo.HaspSrmDB.HaspInsertCustomer(ref customer, ref vendor));
            }
            Control view = Open(context, Item(context, "Customers"));
            var list = Field<TreeList>(view, "uxCustomersTreeList");

            var sorted = new[] { "Alpha Inc", "Mike Co", "Zeta Ltd" };
            foreach (SortOrder arrow in new[] { SortOrder.Ascending, SortOrder.Descending })
            {
                ClickHeader(list, 0);
                Assert.Equal(arrow, list.Columns[0].SortOrder);
                Assert.Equal(arrow == SortOrder.Ascending ? sorted : Enumerable.Reverse(sorted).ToArray(), Rows(list).Select(r => r[0]));
            }
        }

        [Fact]
        public void KeysTypedInTheOrdersCustomerDropDownReachIt()
        {
            MainAppContext context = SilentLogin();
            Control view = Open(context, Item(context, "Orders"));
            Exception thrown = null;
            using (Answer(f =>
            {
                try
                {
                    var edit = Field<AksPopupControl>(f, "uxCustomerNameLookupEdit");
                    // Keys pressed in the dropped-down customer list pass the main window's shortcut (Help, F1) first.
                    edit.ShowPopup();
                    TreeList customers = Inner<TreeList>(edit.Properties.PopupControl);
                    customers.Focus();
                    foreach (Keys key in new[] { Keys.Down, Keys.Tab })
                    {
                        Message m = Message.Create(customers.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
                        customers.PreProcessMessage(ref m);
                    }
                    edit.ClosePopup();
                }
                catch (Exception e) { thrown = e; }
                finally { Close(f); }
            }, Close))
                FirstAction(view);
            Assert.Null(thrown);
            Assert.Equal(new[] { "AksProductionOrderForm" }, _shown);
        }

        [Fact]
        public void ScheduleSentenceMovesTheDayWithTheTimeAndSaysEveryDay()
        {
            // Tokyo is 9 hours ahead and has no summer time: 23:00 goes on to 8:00 the next day.
            int tokyo = (int)DevExpress.XtraScheduler.TimeZoneId.TokyoStandardTime;
            Assert.Equal("0 8 * * 2", Utilities.CronTranslator.SubstituteTimeZone("0 23 * * 1", SchedulingType.Weekly, tokyo));
            Assert.Equal("0 8 * * 2,4", Utilities.CronTranslator.SubstituteTimeZone("0 23 * * 1,3", SchedulingType.Daily, tokyo));
            Assert.Equal("0 8 16 * *", Utilities.CronTranslator.SubstituteTimeZone("0 23 15 * *", SchedulingType.Monthly, tokyo));
            Assert.Equal("0 8 * * *", Utilities.CronTranslator.SubstituteTimeZone("0 23 * * *", SchedulingType.Weekly, tokyo));
            Assert.NotNull(Utilities.CronTranslator.CronToSentence("30 8 * * *"));
            Assert.Null(Utilities.CronTranslator.SubstituteTimeZone("", SchedulingType.Daily, tokyo));
        }

        [Fact]
        public void ScheduleRemoveWithNoRecipientSelectedKeepsThemAndWithOneSelectedRemovesIt()
        {
            MainAppContext context = SilentLoginWithMail();
            Control view = Open(context, Item(context, "Schedules"));
            var counts = new List<int>();
            Exception thrown = null;
            Action<Form> recipient = dialog =>
            {
                TypeKeys(Field<Control>(dialog, "uxRecipientNameTextEdit"), "Dana");
                TypeKeys(Field<Control>(dialog, "uxRecipientTextEdit"), "dana@example.com");
                Later(dialog, Field<SimpleButton>(dialog, "uxOKButton").PerformClick);
            };
            using (Answer(f => Later(f, () =>
            {
                var mailing = Field<Control>(f, "uxMailingListSelection");
                Field<SimpleButton>(mailing, "uxAddMailButton").PerformClick();
                Field<SimpleButton>(mailing, "uxAddMailButton").PerformClick();
                var list = Field<TreeList>(mailing, "uxMailsTreeList");
                try
                {
                    list.Selection.Clear();
                    Field<SimpleButton>(mailing, "uxRemoveButton").PerformClick();
                    counts.Add(list.Nodes.Count);
                    list.Selection.Set(list.Nodes[0]);
                    Field<SimpleButton>(mailing, "uxRemoveButton").PerformClick();
                    counts.Add(list.Nodes.Count);
                }
                catch (Exception e) { thrown = e; }
            }), recipient, recipient))
                FirstAction(view);
            Assert.Null(thrown);
            Assert.Equal(new[] { 2, 1 }, counts);
        }

        [Fact]
        public void ReportsFontFromFarDownTheDropDownIsShownWholeAndSaved()
        {
            // The common settings are read once a process, as at the program's start: here from this session's folder.
            typeof(AksCommonSettings).GetField("_singleton", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            MainAppContext context = SilentLogin();
            string chosen = null;
            bool whole = false;
            using (Answer(f => Later(f, () =>
            {
                var edit = Field<PopupContainerEdit>(f, "uxPopupContainerEdit");
                var fonts = Field<ImageListBoxControl>(f, "uxImageListBoxFont");
                edit.ShowPopup();
                Control popup = edit.Properties.PopupControl;
                whole = popup.Parent.RectangleToScreen(popup.Parent.ClientRectangle).Contains(popup.RectangleToScreen(popup.ClientRectangle));
                fonts.SelectedIndex = fonts.Items.Count - 1;
                chosen = fonts.SelectedValue.ToString();
                fonts.GetType().GetMethod("OnClick", Private).Invoke(fonts, new object[] { EventArgs.Empty });
                Field<SimpleButton>(f, "uxButtonSaveFont").PerformClick();
            })))
                context.ShowSystemSettingsForm();
            Assert.True(whole);
            Assert.Contains(">" + chosen + "<",
                File.ReadAllText(Path.Combine(_dir, "config", "Aladdin", "FactorySrm", "commonsettings.xml")));
        }

        [Fact]
        public void HexAddressesTypedWithoutThePrefixGoThereAndMakeTheSegmentThere()
        {
            MainAppContext context = SilentLogin();
            Control view = Open(context, Item(context, "Products"));
            var addresses = new List<string>();
            using (Answer(f => Later(f, () =>
            {
                var form = (AksEditProductForm)f;
                form.SelectMemorySegmentsPage();
                form.MemorySelectorSelectItemByIndex(0);
                TypeKeys(Field<Control>(Field<Control>(f, "uxMemoryControl"), "uxGotoAddressButtonEdit"), "12");
                addresses.Add(form.SegmentEditorGetGotoAddress());
                f.GetType().GetMethod("uxMemoryControl_SegmentEditorCreateSegmentButtonClick", Private).Invoke(f, new object[] { null, EventArgs.Empty });
                Control editor = Field<Control>(Field<Control>(f, "uxMemoryControl"), "uxMemorySegmentsEditor");
                addresses.AddRange(Field<TreeList>(editor, "uxSegmentsEditorTreeList").Nodes.Cast<TreeListNode>()
                    .Select(n => n.GetDisplayText(Field<TreeListColumn>(editor, "uxFromColumn"))));
            }), segment =>
            {
                TypeKeys(Field<Control>(segment, "uxFromAddressTextEdit"), "4");
                TypeKeys(Field<Control>(segment, "uxLengthTextEdit"), "8");
                addresses.Add(Field<Control>(segment, "uxFromAddressTextEdit").Text);
                Later(segment, Field<SimpleButton>(segment, "uxOkButton").PerformClick);
            }, Close))
                FirstAction(view);
            Assert.Equal(new[] { "0x12", "0x4", "0x4" }, addresses);
        }

        [Fact]
        public void GotoAddressSwitchedToDecimalKeepsItsValue()
        {
            MainAppContext context = SilentLogin();
            Control view = Open(context, Item(context, "Products"));
            var addresses = new List<string>();
            using (Answer(f => Later(f, () =>
            {
                var form = (AksEditProductForm)f;
                form.SelectMemorySegmentsPage();
                form.MemorySelectorSelectItemByIndex(0);
                TypeKeys(Field<Control>(Field<Control>(f, "uxMemoryControl"), "uxGotoAddressButtonEdit"), "12");
                form.ActivateHexEditorHexMode(false);
                addresses.Add(form.SegmentEditorGetGotoAddress());
            })))
                FirstAction(view);
            Assert.Equal(new[] { "18" }, addresses);
        }

        [Fact]
        public void HeaderCheckBoxClickTicksItAndAsksForNoSort()
        {
            using (var form = new Form { Width = 400, Height = 200 })
            {
                var list = new AksTreeList { Dock = DockStyle.Fill, AddCheckBoxToHeader = true };
                TreeListColumn column = list.Columns.Add();
                column.Caption = "Name";
                column.Visible = true;
                column.Width = 150;
                form.Controls.Add(list);
                form.Show();
                list.HeaderCheckBoxEnabled = true;
                int sorts = 0;
                list.SortRequestedEvent += (s, e) => sorts++;
                list.Refresh();

                // The box is drawn in the middle of the first column's header.
                int left = Enumerable.Range(0, list.Width).First(x => list.CalcHitInfo(new Point(x, 12)).Column == column);
                var click = new MouseEventArgs(MouseButtons.Left, 1, left + (column.Width - 12) / 2 + 6, 12, 0);
                typeof(Control).GetMethod("OnMouseDown", Private).Invoke(list, new object[] { click });
                Assert.True(list.HeaderCheckBoxChecked);
                Assert.Equal(0, sorts);
            }
        }

        [Fact]
        public void FeatureIdHeaderClickSortsTheKeysFeaturesByNumber()
        {
            using (var form = new Form { Size = new Size(900, 500) })
            {
                var details = new PrilerenKeyDetailsControl { Dock = DockStyle.Fill };
                form.Controls.Add(details);
                form.Show();
                foreach (string id in new[] { "10", "9", "100" })
                    details.AddFeature("Feature " + id, id, "Perpetual", "Base", "", null);
                var list = Field<TreeList>(details, "uxFeaturesInContainerTreeList");
                ClickHeader(list, 3);
                Assert.Equal(new[] { "9", "10", "100" }, Enumerable.Range(0, 3).Select(i => list.GetNodeByVisibleIndex(i).GetValue(3)));
            }
        }

        [Fact]
        public void NumberBoxKeepsItsNumberWhenTextIsPastedIntoIt()
        {
            using (var form = new AksLocateHaspKeysForm())
            {
                form.HaspID = "7700123";
                Inner<TextBox>(Field<Control>(form, "uxHaspIDTextEdit")).SelectedText = "ab";
                Assert.Equal("7700123", form.HaspID);
            }
        }

        [Fact]
        public void DailyScheduleCheckedAgainKeepsItsWidth()
        {
            using (var scheduling = new AksSchedulingControl())
            {
                scheduling.DailyReportSelected = true;
                int width = Field<Control>(scheduling, "uxDailyPanel").Width;
                scheduling.DailyReportSelected = false;
                scheduling.DailyReportSelected = true;
                Assert.Equal(width, Field<Control>(scheduling, "uxDailyPanel").Width);
            }
        }

        // Mail notices and schedules ask for an SMTP server first.
        private MainAppContext SilentLoginWithMail()
        {
            MainAppContext context = SilentLogin();
            string server = "127.0.0.1:25", user = "", password = "", sender = "factory@example.com";
            context.ContextInfo.HaspSrmDB.HASPUpdateSMTPSetup(ref server, ref user, ref password, ref sender);
            return context;
        }

        private static MissionBarItem Item(MainAppContext inContext, string inParam)
        {
            return MissionBarItems(inContext).Single(i => i.Param.ToString() == inParam);
        }

        // Clicks after the answer returns (no answer is given while one runs, and a click may show a message); a dialog
        // that the click leaves open, with no result, is then cancelled.
        private static void Later(Form inForm, Action inClick)
        {
            inForm.BeginInvoke((Action)(() =>
            {
                bool closed = false;
                inForm.VisibleChanged += (s, e) => closed |= !inForm.Visible;
                inClick();
                inForm.BeginInvoke((Action)(() => { if (!closed && inForm.DialogResult == DialogResult.None) Close(inForm); }));
            }));
        }

        // Clicks the view's action at that place in its action bar.
        private static void Act(Control inView, int inIndex)
        {
            Type type = inView.GetType();
            while (type.GetMethod("uxActionBar_ItemClick", Private | BindingFlags.DeclaredOnly) == null)
                type = type.BaseType;
            var bar = (ActionBar)type.GetField("uxActionBar", Private).GetValue(inView);
            type.GetMethod("uxActionBar_ItemClick", Private)
                .Invoke(inView, new object[] { bar, new ActionBarEventArgs(bar.Actions[inIndex]) });
        }

        // The first control of the type inside the control.
        private static T Inner<T>(Control inControl) where T : Control
        {
            foreach (Control child in inControl.Controls)
            {
                T found = child as T ?? Inner<T>(child);
                if (found != null) return found;
            }
            return null;
        }

        // Types over the box's text one key at a time, as the keyboard does.
        private static void TypeKeys(Control inEdit, string inKeys)
        {
            TextBox box = Inner<TextBox>(inEdit);
            box.SelectAll();
            foreach (char key in inKeys) box.SelectedText = key.ToString();
        }

        // The cell texts of each node in the list's own order (the order the server gave).
        private static List<string[]> Rows(TreeList inList)
        {
            return inList.Nodes.Cast<TreeListNode>()
                .Select(n => Enumerable.Range(0, inList.Columns.Count).Select(i => Convert.ToString(n.GetValue(i))).ToArray()).ToList();
        }

        // A left click on the column's header, as the mouse gives it.
        private static void ClickHeader(TreeList inList, int inColumn)
        {
            for (int y = 0; y < 40; y++)
                for (int x = 0; x < inList.Width; x += 4)
                {
                    TreeListHitInfo hit = inList.CalcHitInfo(new Point(x, y));
                    if (hit.HitInfoType != HitInfoType.Column || hit.Column != inList.Columns[inColumn]) continue;
                    var e = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
                    typeof(Control).GetMethod("OnMouseDown", Private).Invoke(inList, new object[] { e });
                    typeof(Control).GetMethod("OnMouseUp", Private).Invoke(inList, new object[] { e });
                    return;
                }
            throw new InvalidOperationException("no header");
        }
    }
}
