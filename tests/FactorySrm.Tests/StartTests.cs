using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Aladdin.CustomControls;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.HaspSrm.FactorySrm.Managers;
using Aladdin.HaspSrm.FactorySrm.Views;
using Aladdin.Utilities.Settings;
using Aladdin.VendorCenter.FactoryDB;
using Xunit;

// The settings are a singleton over a file in a folder chosen through the environment: no parallel runs.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Aladdin.HaspSrm.FactorySrm.Tests
{
    // The start as MainApp.Main joins it (MainAppContext, its login and main-window managers).
    public class StartTests : Session
    {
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
        public void ServerNamedLikeTheSchemeGetsTheSchemeInTheUrl()
        {
            var login = new AksLoginHaspSRMManager(null);
            using (Answer(f =>
            {
                var form = (AksLoginHaspSRMForm)f;
                form.UserName = "admin";
                form.Password = "fdbadmin1";
                form.Server = "httpsrv";
                form.Port = "8443";
                form.AcceptButton.PerformClick();
            }))
                login.ShowLoginDialog();
            Assert.Equal("https://httpsrv:8443/HASPLogin", login.URL);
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

        [Fact]
        public void DigitTypedOverASelectedPartOfThePortReplacesThatPartAlone()
        {
            var seven = new KeyPressEventArgs('7');
            var context = new MainAppContext();
            using (Answer(f =>
            {
                ((AksLoginHaspSRMForm)f).Port = "16161";
                ComboBox port = Field<Control>(f, "uxPortBox").Controls.OfType<ComboBox>().Single();
                port.Select(2, 1);
                f.GetType().GetMethod("PortBox_KeyPress", Private).Invoke(f, new object[] { port, seven });
                Close(f);
            }))
                Assert.False(context.InitMainAppContext());
            // 16761 is a port (7 over every 1 would make 76767, above the highest).
            Assert.False(seven.Handled);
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

        [Fact]
        public void SilentLoginWithAWrongPasswordEndsAndSilentTestWithoutAPasswordSaysSo()
        {
            var context = new MainAppContext();
            context.SetSilentArgs(new[] { "-s", Url, "admin", "wrong", "x" });
            bool rc = true;
            var login = new System.Threading.Thread(() => rc = context.InitMainAppContext()) { IsBackground = true };
            login.Start();
            Assert.True(login.Join(TimeSpan.FromSeconds(60)));
            Assert.False(rc);
            Assert.Empty(_shown);

            string file = Path.Combine(_dir, "silent.xml");
            context = new MainAppContext();
            context.SetSilentArgs(new[] { "-s", "-t", file, Url, "admin" });
            Assert.False(context.InitMainAppContext());
            Assert.NotEqual(FdbReturnCode.FDB_SUCCESS.ToString(), XElement.Load(file).Element("ReturnCode").Value);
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
            Assert.Contains(string.Format(strings.GetString("SESSION_TIMOUT_Operation_Not_Possible"),
                FactorySrmResultMapper.ErrorMessage(FactorySrmResult.BSAPP_FDB_SERVER_SESSION_TIME_RUN_OUT)).TrimEnd('.'), _shown[0]);
            Assert.Equal("login", _shown[1]);
            Assert.Contains("8443", context.StatusBarText);
            Assert.Contains("admin", Listed(Open(context, users)));
        }
    }
}
