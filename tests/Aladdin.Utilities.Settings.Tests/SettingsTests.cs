using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

// The settings are singletons over files in one data folder, chosen through the environment: no parallel runs.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Aladdin.Utilities.Settings.Tests
{
    public class SettingsTests : IDisposable
    {
        private readonly string _dataRoot;

        public SettingsTests()
        {
            // Under Mono the ApplicationData folder is $XDG_CONFIG_HOME; the helpers add Aladdin/FactorySrm.
            string config = Path.Combine(Path.GetTempPath(), "settings-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            _dataRoot = Path.Combine(config, "Aladdin", "FactorySrm");
            AksSettings.GetAksSettings()?.Dispose();
        }

        public void Dispose()
        {
            AksSettings.GetAksSettings()?.Dispose();
            Directory.Delete(Path.GetDirectoryName(Path.GetDirectoryName(_dataRoot)), true);
        }

        private static AksCommonSettings NewCommonSettings()
        {
            return (AksCommonSettings)Activator.CreateInstance(typeof(AksCommonSettings), true);
        }

        [Fact]
        public void UserPreferencesAreSavedAndReadBackByANewInstance()
        {
            AksSettings settings = AksSettings.GetAksSettings();
            settings.CurrentUser = "alice";
            settings.CurrentServer = "127.0.0.1";
            settings.CurrentPort = "8080";
            settings.ProtectionType = "SL";
            settings.AllowImports = true;
            settings.LastBatchId = 7;
            settings.VendorCodeLocation = "/tmp/vendor";
            settings.SetFormSettings("Yes", "Confirm", "MainForm");
            settings.SetWindowProperties(new AksWindowProperties { Name = "Main", Bounds = new Rectangle(5, 6, 700, 500), WindowState = FormWindowState.Maximized });
            settings.SetUserPreferences();
            settings.SetFilterViewSelection("2", "Orders"); // saves the file
            settings.Dispose();

            AksSettings reloaded = AksSettings.GetAksSettings();
            Assert.NotSame(settings, reloaded);
            reloaded.GetLastConnection(out string server, out string port, out string user);
            Assert.Equal(new[] { "127.0.0.1", "8080", "alice" }, new[] { server, port, user });

            reloaded.CurrentUser = user;
            Assert.Equal("SL", reloaded.ProtectionType);
            Assert.True(reloaded.AllowImports);
            Assert.Equal(7, reloaded.LastBatchId);
            Assert.Equal("/tmp/vendor", reloaded.VendorCodeLocation);
            Assert.Equal("yes", reloaded.GetFormSettings("Confirm", "MainForm"));
            Assert.Equal(2, reloaded.GetFilterViewSelection("Orders"));
            AksWindowProperties window = reloaded.LoadWindowProperties("Main");
            Assert.Equal(new Rectangle(5, 6, 700, 500), window.Bounds);
            Assert.Equal(FormWindowState.Maximized, window.WindowState);
            reloaded.GetUsers(out string[] users);
            reloaded.GetServersByUser("alice", out string[] servers);
            reloaded.GetPortsByServerAndUser("alice", "127.0.0.1", out string[] ports);
            Assert.Equal(new[] { "alice" }, users);
            Assert.Equal(new[] { "127.0.0.1" }, servers);
            Assert.Equal(new[] { "8080" }, ports);
        }

        [Fact]
        public void MissingUserPreferencesFileGivesTheDefaults()
        {
            AksSettings settings = AksSettings.GetAksSettings();
            settings.CurrentPort = string.Empty;
            settings.GetLastConnection(out string server, out string port, out string user);
            Assert.Equal(System.Net.Dns.GetHostName(), server);
            Assert.Equal("443", port); // no port in the registry
            Assert.Equal(string.Empty, user);

            settings.CurrentUser = "bob";
            Assert.Equal("HW", settings.ProtectionType);
            Assert.False(settings.AllowImports);
            Assert.Equal(0, settings.LastBatchId);
            Assert.Equal(Path.Combine(_dataRoot, "C2V"), settings.C2VSessionLocation);
            Assert.Equal(Path.Combine(_dataRoot, "V2C"), settings.V2CSessionLocation);
            Assert.True(Directory.Exists(settings.C2VSessionLocation));
            Assert.True(File.Exists(Path.Combine(_dataRoot, "userpreferences.xml")));
        }

        [Fact]
        public void BrokenUserPreferencesFileIsReportedAndReadAsEmpty()
        {
            Directory.CreateDirectory(_dataRoot);
            File.WriteAllText(Path.Combine(_dataRoot, "userpreferences.xml"), "<UserPreferences><Users><User>");

            AksSettings settings = AksSettings.GetAksSettings();
            Assert.NotNull(settings);
            settings.CurrentUser = "carol";
            Assert.Equal(0, settings.LastBatchId);
            Assert.Equal(string.Empty, settings.ProtectionType);
            settings.GetUsers(out string[] users);
            Assert.Empty(users);

            settings.ClearSettingsFile();
            settings.CurrentUser = "carol";
            Assert.Equal("HW", settings.ProtectionType);
        }

        [Fact]
        public void CurrentUserTakesTheServerPortFromTheRegistry()
        {
            const string vendorKey = @"SOFTWARE\Aladdin Knowledge Systems";
            const string key = vendorKey + @"\HASP SRM Install";
            bool vendorKeyExisted = Registry.LocalMachine.OpenSubKey(vendorKey) != null;
            using (RegistryKey created = Registry.LocalMachine.CreateSubKey(key))
            {
                created.SetValue("Server Port", "1950");
            }
            try
            {
                AksSettings settings = AksSettings.GetAksSettings();
                settings.CurrentPort = string.Empty;
                settings.CurrentUser = "dave";
                Assert.Equal("1950", settings.CurrentPort);
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(vendorKeyExisted ? key : vendorKey);
            }
        }

        [Fact]
        public void ConnectionSettingsShareTheUserPreferences()
        {
            AksConnectionSettings connection = AksConnectionSettings.GetAksSettings();
            connection.CurrentUser = "erin";
            connection.CurrentServer = "127.0.0.1";
            connection.CurrentPort = "8443";
            connection.SetCurrentConnectionAsLast();
            Assert.True(connection.Save());
            connection.Dispose();

            string server = null, port = null, user = null;
            AksConnectionSettings.GetAksSettings().GetLastConnection(ref server, ref port, ref user);
            Assert.Equal(new[] { "127.0.0.1", "8443", "erin" }, new[] { server, port, user });
            string[] ports = null;
            AksConnectionSettings.GetAksSettings().GetPortsByServerAndUser("erin", "127.0.0.1", ref ports);
            Assert.Equal(new[] { "8443" }, ports);
        }

        [Fact]
        public void PortsAreReadPerServerAndATypedApostropheFindsNoUser()
        {
            AksSettings settings = AksSettings.GetAksSettings();
            settings.CurrentUser = "bob";
            foreach (string server in new[] { "localhost", "127.0.0.1" })
            {
                settings.CurrentServer = server;
                settings.CurrentPort = "8080";
                settings.SetUserPreferences();
            }
            settings.GetPortsByServerAndUser("bob", "127.0.0.1", out string[] ports);
            Assert.Equal(new[] { "8080" }, ports);
            settings.GetServersByUser("o'neil", out string[] servers);
            Assert.Null(servers);
        }

        [Fact]
        public void AFormSettingNotStoredGivesTheDefault()
        {
            AksSettings settings = AksSettings.GetAksSettings();
            settings.CurrentUser = "bob";
            Assert.Equal(640, settings.GetFormSettings("Width", "MainForm", 640));
        }

        [Fact]
        public void CommonSettingsWithoutACultureGiveTheDefaultCulture()
        {
            Directory.CreateDirectory(_dataRoot);
            File.WriteAllText(Path.Combine(_dataRoot, "commonsettings.xml"), "<AksSettings><General><Font>Arial</Font></General></AksSettings>");
            Assert.Equal("en-US", NewCommonSettings().CultureString);
        }

        [Fact]
        public void CommonSettingsAreSavedAndReadBackByANewInstance()
        {
            // A new instance each time: the process-wide singleton may hold an earlier test's folder.
            AksCommonSettings common = NewCommonSettings();
            common.ReportsFontString = "Courier New"; // saved at once

            AksCommonSettings reloaded = NewCommonSettings();
            Assert.Equal("Courier New", reloaded.ReportsFontString);
            Assert.Equal("en-US", reloaded.CultureString);
            Assert.Equal("en-US", reloaded.Culture.Name);
        }

        [Fact]
        public void MissingOrBrokenCommonSettingsFileTakesTheDefaults()
        {
            AksCommonSettings created = NewCommonSettings();
            Assert.Equal("Tahoma", created.ReportsFontString);
            Assert.Equal("en-US", created.CultureString);
            Assert.True(File.Exists(Path.Combine(_dataRoot, "commonsettings.xml")));

            File.WriteAllText(Path.Combine(_dataRoot, "commonsettings.xml"), "<AksSettings><General><Font>Arial");
            AksCommonSettings broken = NewCommonSettings();
            Assert.Equal("Tahoma", broken.ReportsFontString);
            broken.ReportsFontString = "Arial"; // rebuilds the file
            Assert.Equal("Arial", NewCommonSettings().ReportsFontString);
            Assert.Equal("en-US", NewCommonSettings().CultureString);
        }
    }
}
