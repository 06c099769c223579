using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Aladdin.CustomControls;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.HaspSrm.FactorySrm.Views;
using Aladdin.Utilities.Settings;
using Aladdin.VendorCenter.FactoryDB;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

// The settings are a singleton over a file in a folder chosen through the environment: no parallel runs.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Aladdin.HaspSrm.FactorySrm.Tests
{
    // The start as MainApp.Main joins it (MainAppContext, its login and main-window managers), against the FactoryDB
    // stand-in in a store, settings and keys folder of the test's own.
    public class StartTests : IDisposable
    {
        private const string Url = "https://127.0.0.1:8443/HASPLogin";
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        private readonly string _dir;
        private readonly List<string> _shown = new List<string>();

        public StartTests()
        {
            _dir = Path.Combine(Path.GetTempPath(), "factorysrm-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("FACTORYDB_STORE_DIR", Path.Combine(_dir, "store"));
            Environment.SetEnvironmentVariable("HASP_KEYS_DIR", Path.Combine(_dir, "keys"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(_dir, "config"));
            Environment.SetEnvironmentVariable("FACTORYDB_SESSION_MINUTES", null);
            AksSettings.GetAksSettings()?.Dispose();
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            Environment.SetEnvironmentVariable("FACTORYDB_SESSION_MINUTES", null);
            AksSettings.GetAksSettings()?.Dispose();
            if (Directory.Exists(_dir)) Directory.Delete(_dir, true);
        }

        // Answers the dialogs and message boxes as each is shown, in turn; _shown gets "login", a message's text, or the
        // dialog's class name.
        private Timer Answer(params Action<Form>[] answers)
        {
            var queue = new Queue<Action<Form>>(answers);
            var answered = new HashSet<Form>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                List<Form> forms = Application.OpenForms.Cast<Form>().ToList();
                answered.RemoveWhere(f => !f.Visible);
                Form form = forms.FirstOrDefault(f => f.Visible && f.Modal && !answered.Contains(f)
                    && f.GetType().Name != "AksSplashScreen");
                if (form == null || queue.Count == 0) return;
                answered.Add(form);
                _shown.Add(form is AksLoginHaspSRMForm ? "login" : form.GetType().Name == "MessageBoxForm"
                    ? (string)form.GetType().GetField("msgbox_text", Private).GetValue(form) : form.GetType().Name);
                queue.Dequeue()(form);
            };
            timer.Start();
            return timer;
        }

        private static Action<Form> Login(string inPassword)
        {
            return f =>
            {
                var login = (AksLoginHaspSRMForm)f;
                login.UserName = "admin";
                login.Password = inPassword;
                login.Server = "127.0.0.1";
                login.Port = "8443";
                login.AcceptButton.PerformClick();
            };
        }

        private static void Close(Form inForm, DialogResult inResult)
        {
            inForm.DialogResult = inResult;
        }

        private static T Field<T>(object inObject, string inName)
        {
            return (T)inObject.GetType().GetField(inName, Private).GetValue(inObject);
        }

        private static List<MissionBarItem> MissionBarItems(MainAppContext inContext)
        {
            var bar = Field<MissionBar>(inContext.MainForm, "uxMissionBar");
            return bar.Categories.Cast<MissionBarCategory>().SelectMany(c => c.Items.Cast<MissionBarItem>()).ToList();
        }

        // Clicks the item as the mission bar hands a click on to the main window; gives the view that then shows.
        private static Control Open(MainAppContext inContext, MissionBarItem inItem)
        {
            inContext.MainForm.GetType().GetMethod("uxMissionBar_ItemClick", Private)
                .Invoke(inContext.MainForm, new object[] { null, new MissionBarEventArgs(inItem) });
            Control panel = Field<Control>(inContext.MainForm, "uxViewPanel");
            return panel.Controls.Count == 1 ? panel.Controls[0] : null;
        }

        // The texts of every cell of every list in the control.
        private static List<string> Listed(Control inControl)
        {
            var texts = new List<string>();
            var lists = new Stack<Control>(new[] { inControl });
            while (lists.Count > 0)
            {
                Control control = lists.Pop();
                foreach (Control child in control.Controls) lists.Push(child);
                var list = control as TreeList;
                if (list == null) continue;
                var nodes = new Stack<TreeListNode>(list.Nodes.Cast<TreeListNode>());
                while (nodes.Count > 0)
                {
                    TreeListNode node = nodes.Pop();
                    foreach (TreeListNode child in node.Nodes) nodes.Push(child);
                    for (int i = 0; i < list.Columns.Count; i++) texts.Add(Convert.ToString(node.GetValue(i)));
                }
            }
            return texts;
        }

        private MainAppContext SilentLogin()
        {
            var context = new MainAppContext();
            context.SetSilentArgs(new[] { "-s", Url, "admin", "fdbadmin1", "x" });
            Assert.True(context.InitMainAppContext());
            Assert.True(context.ShowApp());
            return context;
        }

        [Fact]
        public void LoginOpensTheMainWindowWithTheItemsTheRolesAllow()
        {
            var context = new MainAppContext();
            using (Answer(Login("fdbadmin1")))
                Assert.True(context.InitMainAppContext());
            Assert.True(context.ShowApp());

            Assert.True(context.MainForm.Visible);
            Assert.Equal(new[] { "login" }, _shown);
            Assert.Contains("admin", context.StatusBarText);
            Assert.Contains("127.0.0.1", context.StatusBarText);
            Assert.Contains("8443", context.StatusBarText);
            // The seeded admin holds every right; distribution channels are off until System settings turn them on.
            List<MissionBarItem> items = MissionBarItems(context);
            Assert.Equal(11, items.Count);
            Assert.Equal(new[] { "Channels" }, items.Where(i => !i.Enabled).Select(i => i.Param.ToString()));
            // The connection is remembered for the next dialog.
            string server, port, user;
            AksSettings.GetAksSettings().GetLastConnection(out server, out port, out user);
            Assert.Equal(new[] { "127.0.0.1", "8443", "admin" }, new[] { server, port, user });
        }

        [Fact]
        public void WrongPasswordShowsTheMappedErrorAndTheDialogAgain()
        {
            var context = new MainAppContext();
            using (Answer(Login("wrong"), f => Close(f, DialogResult.OK), f => Close(f, DialogResult.Cancel)))
                Assert.False(context.InitMainAppContext());

            string mapped = FactorySrmResultMapper.ErrorMessage(
                FactorySrmResultMapper.Translate(FdbReturnCode.FDB_SERVER_WRONG_USERNAME_OR_PASSWORD));
            Assert.Equal(3, _shown.Count);
            Assert.Equal("login", _shown[0]);
            Assert.Contains(mapped, _shown[1]);
            Assert.Equal("login", _shown[2]);
            Assert.Null(context.ContextInfo.HaspSrmDB);
        }

        [Fact]
        public void SilentLoginOpensTheMainWindowWithoutTheDialog()
        {
            using (Answer(Close))
            {
                MainAppContext context = SilentLogin();
                Assert.True(context.MainForm.Visible);
            }
            Assert.Empty(_shown);
        }

        private static void Close(Form inForm)
        {
            Close(inForm, DialogResult.Cancel);
        }

        [Fact]
        public void SilentTestWritesTheVendorsAndTheReturnCode()
        {
            string file = Path.Combine(_dir, "silent.xml");
            var context = new MainAppContext();
            context.SetSilentArgs(new[] { "-s", "-t", file, Url, "admin", "fdbadmin1" });
            Assert.True(context.InitMainAppContext());
            Assert.False(context.ShowApp());
            XElement root = XElement.Load(file);
            Assert.Equal(new[] { "10573" }, root.Element("Vendors").Elements("VendorID").Select(v => v.Value));
            Assert.Equal(FdbReturnCode.FDB_SUCCESS.ToString(), root.Element("ReturnCode").Value);

            context = new MainAppContext();
            context.SetSilentArgs(new[] { "-s", "-t", file, Url, "admin", "wrong" });
            Assert.False(context.InitMainAppContext());
            root = XElement.Load(file);
            Assert.Empty(root.Element("Vendors").Elements());
            Assert.Equal(FdbReturnCode.FDB_SERVER_WRONG_USERNAME_OR_PASSWORD.ToString(), root.Element("ReturnCode").Value);
        }

        // Clicks the view's first action (the view's action bar hands the click on to its manager).
        private static void FirstAction(Control inView)
        {
            Type type = inView.GetType();
            while (type.GetMethod("uxActionBar_ItemClick", Private | BindingFlags.DeclaredOnly) == null)
                type = type.BaseType;
            var bar = (ActionBar)type.GetField("uxActionBar", Private).GetValue(inView);
            type.GetMethod("uxActionBar_ItemClick", Private)
                .Invoke(inView, new object[] { bar, new ActionBarEventArgs(bar.Actions[0]) });
        }

        [Fact]
        public void EachMissionBarItemOpensItsViewWithWhatTheStoreHolds()
        {
            MainAppContext context = SilentLogin();
            string server = "127.0.0.1:25", user = "", password = "", sender = "factory@example.com";
            context.ContextInfo.HaspSrmDB.HASPUpdateSMTPSetup(ref server, ref user, ref password, ref sender);
            var views = new Dictionary<string, string>
            {
                { "Features", "AksFeaturesView" }, { "Products", "AksSellableProductsView" },
                { "Orders", "AksOrderTakingView" }, { "ProductionOrders", "PrilerenProductionQueueView" },
                { "Rnd", "AksRnDActivitiesView" }, { "Customers", "AksCustomersView" }, { "Users", "PrilerenUsersView" },
                { "Masters", "AksBatchCodesView" }, { "Reports", "AksReportsView" }, { "Schedules", "AksSchedulesView" },
            };
            foreach (MissionBarItem item in MissionBarItems(context).Where(i => i.Enabled))
            {
                Control view = Open(context, item);
                Assert.Equal(views[item.Param.ToString()], view?.GetType().Name);
                Assert.IsAssignableFrom<PrilerenViewBase>(view);
                if (item.Param.ToString() == "Features")
                {
                    // Create feature, through the view's action bar and the feature dialog.
                    using (Answer(f =>
                    {
                        var form = (PrilerenEditFeatureForm)f;
                        form.FeatureName = "Spell checker";
                        form.FeatureNumber = "17";
                        form.AcceptButton.PerformClick();
                    }))
                        FirstAction(view);
                    Assert.Contains("Spell checker", Listed(view));
                }
                if (item.Param.ToString() == "Users")
                    Assert.Contains("admin", Listed(view));
                if (item.Param.ToString() == "Reports")
                    Assert.NotEmpty(Listed(view));
            }
            Assert.Equal(new[] { "PrilerenEditFeatureForm" }, _shown);
        }

        [Fact]
        public void RunOutSessionAsksForTheLoginAgain()
        {
            MainAppContext context = SilentLogin();
            MissionBarItem users = MissionBarItems(context).Single(i => i.Param.ToString() == "Users");
            Environment.SetEnvironmentVariable("FACTORYDB_SESSION_MINUTES", "0.0001");
            System.Threading.Thread.Sleep(100);
            Control view;
            using (Answer(f => Close(f, DialogResult.OK), f =>
            {
                Environment.SetEnvironmentVariable("FACTORYDB_SESSION_MINUTES", null);
                Login("fdbadmin1")(f);
            }))
                view = Open(context, users);
            Assert.Equal(2, _shown.Count);
            var strings = new System.Resources.ResourceManager("Aladdin.HaspSrm.FactorySrm.FactorySrmResultStrings", typeof(MainAppContext).Assembly);
            Assert.Contains(strings.GetString("SESSION_TIMOUT_Operation_Not_Possible"), _shown[0]);
            Assert.Equal("login", _shown[1]);
            Assert.Contains("8443", context.StatusBarText);
            Assert.Contains("admin", Listed(Open(context, users)));
        }
    }
}
