using System;
using System.IO;
using System.Windows.Forms;
using Aladdin.Utilities.Settings;
using Xunit;

// The settings are a singleton over a file in a folder chosen through the environment: no parallel runs.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Aladdin.VendorCenter.LoginHaspSRM.Tests
{
    public class LoginHaspSRMTests : IDisposable
    {
        private readonly string _config;

        public LoginHaspSRMTests()
        {
            // Under Mono the ApplicationData folder is $XDG_CONFIG_HOME; userpreferences.xml lives below it.
            _config = Path.Combine(Path.GetTempPath(), "login-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _config);
            AksSettings.GetAksSettings()?.Dispose();
        }

        public void Dispose()
        {
            AksSettings.GetAksSettings()?.Dispose();
            if (Directory.Exists(_config)) Directory.Delete(_config, true);
        }

        // Shows the manager's dialog; once it is open, fill runs on it and OK is pressed (else it is closed).
        private static DialogResult ShowAndPressOk(LoginHaspSRMManager manager, Action<LoginHaspSRMForm> fill)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                var form = Application.OpenForms.Count > 0 ? Application.OpenForms[0] as LoginHaspSRMForm : null;
                if (form == null || !form.Visible) return;
                timer.Stop();
                try
                {
                    fill(form);
                    form.AcceptButton.PerformClick();
                }
                finally
                {
                    if (form.DialogResult == DialogResult.None) form.Close();
                }
            };
            timer.Start();
            try { return manager.ShowDialog(); }
            finally { timer.Dispose(); }
        }

        [Fact]
        public void LoginGivesTheUrlAndSavesTheConnection()
        {
            using (var manager = new LoginHaspSRMManager())
            {
                Assert.Equal(DialogResult.OK, ShowAndPressOk(manager, form =>
                {
                    form.UserName = "erin";
                    form.Password = "secret";
                    form.Server = "127.0.0.1";
                    form.Port = "8443";
                }));
                Assert.Equal("https://127.0.0.1:8443/HASPLogin", manager.URL);
                Assert.Equal(new[] { "erin", "secret" }, new[] { manager.UserName, manager.Password });
                manager.SaveConnection(true);
            }

            string server = null, port = null, user = null;
            AksConnectionSettings.GetAksSettings().GetLastConnection(ref server, ref port, ref user);
            Assert.Equal(new[] { "127.0.0.1", "8443", "erin" }, new[] { server, port, user });
        }

        // A login of erin at 127.0.0.1:8443 as the manager saves it.
        private static void SaveConnection()
        {
            using (var settings = AksConnectionSettings.GetAksSettings())
            {
                settings.CurrentUser = "erin";
                settings.CurrentServer = "127.0.0.1";
                settings.CurrentPort = "8443";
                settings.SetCurrentConnectionAsLast();
                settings.Save();
            }
        }

        [Fact]
        public void SavedConnectionFillsTheNextDialog()
        {
            SaveConnection();

            using (var manager = new LoginHaspSRMManager())
            {
                ShowAndPressOk(manager, form => form.Password = "secret");
                Assert.Equal("https://127.0.0.1:8443/HASPLogin", manager.URL);
                Assert.Equal("erin", manager.UserName);
            }
        }

        [Fact]
        public void NewServerTypedAfterALoginLogsInThere()
        {
            SaveConnection();

            // The user has no port saved for the new server: the port list is emptied and the port typed before stays.
            using (var manager = new LoginHaspSRMManager())
            {
                Assert.Equal(DialogResult.OK, ShowAndPressOk(manager, form =>
                {
                    form.Password = "secret";
                    form.Server = "localhost";
                }));
                Assert.Equal("https://localhost:8443/HASPLogin", manager.URL);
                Assert.Equal("erin", manager.UserName);
            }
        }

        [Fact]
        public void ServerWithItsOwnSchemeKeepsIt()
        {
            using (var manager = new LoginHaspSRMManager())
            {
                ShowAndPressOk(manager, form =>
                {
                    form.Password = "secret";
                    form.Server = "http://localhost";
                    form.Port = "8080";
                });
                Assert.Equal("http://localhost:8080/HASPLogin", manager.URL);
                Assert.Equal("HASP", manager.UserName);
            }
        }

        [Fact]
        public void AHostNameStartingWithHttpGetsTheScheme()
        {
            using (var manager = new LoginHaspSRMManager())
            {
                ShowAndPressOk(manager, form =>
                {
                    form.Password = "secret";
                    form.Server = "httpserver";
                    form.Port = "8443";
                });
                Assert.Equal("https://httpserver:8443/HASPLogin", manager.URL);
            }
        }

        [Fact]
        public void ChoosingAnotherUserShowsThatUsersServer()
        {
            using (var settings = AksConnectionSettings.GetAksSettings())
            {
                foreach (string[] login in new[] { new[] { "bob", "localhost" }, new[] { "erin", "127.0.0.1" } })
                {
                    settings.CurrentUser = login[0];
                    settings.CurrentServer = login[1];
                    settings.CurrentPort = "8443";
                    settings.SetCurrentConnectionAsLast();
                }
                settings.Save();
            }

            using (var manager = new LoginHaspSRMManager())
            {
                ShowAndPressOk(manager, form =>
                {
                    form.UserName = "bob";
                    form.Password = "secret";
                });
                Assert.Equal("https://localhost:8443/HASPLogin", manager.URL);
            }
        }

        [Fact]
        public void OkIsEnabledOnlyWhenAllFourFieldsHaveText()
        {
            var form = new LoginHaspSRMForm();
            try
            {
                var ok = (Control)form.AcceptButton;
                form.UserName = "erin";
                form.Server = "127.0.0.1";
                form.Port = "8443";
                Assert.False(ok.Enabled);
                form.Password = "secret";
                Assert.True(ok.Enabled);
            }
            finally { form.Dispose(); }
        }
    }
}
