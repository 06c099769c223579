using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using Xunit;

namespace Aladdin.HaspSrm.HelpLib.Tests
{
    // Under Mono, Help.ShowHelp starts $MONO_HELP_VIEWER with "<help file>[::/<page>]";
    // here the viewer is a script that only writes that argument to a file.
    public class SrmHelpLibTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "helplib-tests-" + Guid.NewGuid().ToString("N"));
        private readonly string _opened;
        private readonly CultureInfo _uiCulture = Thread.CurrentThread.CurrentUICulture;
        private readonly string _programFolder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');

        public SrmHelpLibTests()
        {
            Directory.CreateDirectory(_folder);
            _opened = Path.Combine(_folder, "opened.txt");
            string viewer = Path.Combine(_folder, "viewer.sh");
            File.WriteAllText(viewer, "#!/bin/sh\nprintf '%s' \"$1\" > '" + _opened + ".tmp' && mv '" + _opened + ".tmp' '" + _opened + "'\n");
            Process.Start("chmod", "+x " + viewer).WaitForExit();
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentUICulture = _uiCulture;
            Directory.Delete(_folder, true);
            if (Directory.Exists(Path.Combine(_programFolder, "de-DE")))
            {
                Directory.Delete(Path.Combine(_programFolder, "de-DE"), true);
            }
        }

        private string Open(SrmHelpLib.HelpTopicIds inTopic, string inCulture)
        {
            File.Delete(_opened);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(inCulture);
            SrmHelpLib.ShowHelpSRM(inTopic, null);
            for (int i = 0; i < 100 && !File.Exists(_opened); i++)
            {
                Thread.Sleep(100);
            }
            return File.ReadAllText(_opened);
        }

        [Fact]
        public void ShowHelpOpensTheTopicPageInTheCulturesHelpFile()
        {
            string opened = Open(SrmHelpLib.HelpTopicIds.INTRO, "en-US");
            Assert.StartsWith(_programFolder + "/en-US/", opened);
            Assert.EndsWith("en-US.chm::/Intro/Welcome.htm", opened);
        }

        [Fact]
        public void ACultureWithoutItsOwnHelpFileFallsBackToEnglish()
        {
            string opened = Open(SrmHelpLib.HelpTopicIds.MANAGE_FEATURES, "de-DE");
            Assert.StartsWith(_programFolder + "/en-US/", opened);
            Assert.EndsWith("en-US.chm::/Features/Manage_Features.htm", opened);

            // Once the German help file is there, it is the one opened.
            string germanFile = opened.Substring(0, opened.IndexOf("::", StringComparison.Ordinal)).Replace("en-US", "de-DE");
            Directory.CreateDirectory(Path.GetDirectoryName(germanFile));
            File.WriteAllText(germanFile, string.Empty);
            Assert.Equal(germanFile + "::/Features/Manage_Features.htm", Open(SrmHelpLib.HelpTopicIds.MANAGE_FEATURES, "de-DE"));
        }

        [Fact]
        public void TheInvariantCultureOpensTheEnglishHelpFile()
        {
            Assert.Equal(_programFolder + "/en-US/business_studio_en-US.chm::/Intro/Welcome.htm",
                Open(SrmHelpLib.HelpTopicIds.INTRO, ""));
        }

        [Fact]
        public void ATopicWithoutAPageOpensTheHelpFileItself()
        {
            string opened = Open(SrmHelpLib.HelpTopicIds.UNKNOWN_TOPIC, "en-US");
            Assert.StartsWith(_programFolder + "/en-US/", opened);
            Assert.EndsWith("en-US.chm", opened);
        }
    }
}
