using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Aladdin.CustomControls;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.Utilities.AksUtils.Rtf;
using DevExpress.XtraEditors;
using Xunit;

namespace Aladdin.HaspSrm.FactorySrm.Tests
{
    // The jobs that start the Windows tools (here their stand-ins in stubs/): R&D activities > RUS branding and
    // Generate RTE installer, Batch codes > Introduce vendor keys.
    public class RnDToolsTests : Session
    {
        private const string V2C = "<hasp_info><haspscope><vendor id=\"10573\"><hasp id=\"00000000000000000000\" "
            + "update_counter=\"0\"><feature id=\"0\" /></hasp></vendor></haspscope></hasp_info>";

        [Fact]
        public void RusBrandingWritesThePageAndTheUpdateIntoTheChosenFile()
        {
            string target = Path.Combine(_dir, "hasprus.exe");
            MainAppContext context = SilentLogin();
            Control view = Open(context, MissionBarItems(context).Single(i => i.Param.ToString() == "Rnd"));
            using (Answer(f => { ((AksRUSBrandingFileForm)f).FilePath = target; f.AcceptButton.PerformClick(); }, Close))
            {
                Click(view, 2);
                // The user writes the page in the HTML editor and saves it.
                // (xdotool stops when a window it looks at closes meanwhile: then it looks again.)
                for (int tries = 0; tries < 5 && !Run("xdotool", "search --sync --name \"^HTML editor\" windowfocus --sync type \"<p>Erin Tools</p>\""); tries++)
                {
                }
                Process.Start("xdotool", "key alt+s");
                WaitFor(() => _shown.Count == 2 && context.MainForm.Enabled);
            }

            Assert.Contains(Path.GetFileName(target), _shown[1]);
            string branded = File.ReadAllText(target);
            Assert.Contains("<p>Erin Tools</p>", branded);
            Assert.Contains("10573", branded);
            Assert.Contains("<hasp_info>", branded);
            Assert.True(File.Exists(Path.Combine(Helpers.BuildAbsoluteAppDataPath(Helpers.DataFoldersType.COMMON_FACTORY_TEMPLATES), "RusBackup", "current.html")));
            Assert.Contains(ServerSideTextStrings.GetActivityString(ServerSideTextStrings.Activities.BrandingRUS), Listed(view));
        }

        [Fact]
        public void ProvisionalBundleGenerateFileIsOffUntilAFileIsChosen()
        {
            MainAppContext context = SilentLogin();
            object manager = Activator.CreateInstance(typeof(MainAppContext).Assembly.GetType(
                "Aladdin.HaspSrm.FactorySrm.Managers.AksProduceProvisionalOrderFormManager"), context);
            var enabled = new System.Collections.Generic.List<bool>();
            using (Answer(f =>
            {
                enabled.Add(Field<Control>(f, "uxGenerateFileButton").Enabled);
                ((AksProduceProvisionalOrderForm)f).GenerateFileFileLocation = Path.Combine(_dir, "bundle.v2c");
                enabled.Add(Field<Control>(f, "uxGenerateFileButton").Enabled);
                Close(f);
            }))
                manager.GetType().GetMethod("Produce").Invoke(manager, new object[] { context.ContextInfo.CurrentVendor,
                    context.ContextInfo.HaspSrmDB.HaspGetNewOrder(), false });
            Assert.Equal(new[] { false, true }, enabled);
        }

        [Theory]
        [InlineData(PrilerenRteInstallerForm.RteFileType.Exe, "haspdinst.exe")]
        [InlineData(PrilerenRteInstallerForm.RteFileType.Tar, "HASP SRM RTE Installer.tar")]
        public void GenerateRteInstallerPutsTheV2CAndTheVendorLibraryIntoTheInstaller(PrilerenRteInstallerForm.RteFileType inType, string inFile)
        {
            string v2c = Path.Combine(_dir, "provisional.v2c");
            File.WriteAllText(v2c, V2C);
            MainAppContext context = SilentLogin();
            Control view = Open(context, MissionBarItems(context).Single(i => i.Param.ToString() == "Rnd"));
            using (Answer(f =>
            {
                var form = (PrilerenRteInstallerForm)f;
                form.OutPath = Path.Combine(_dir, "haspdinst.exe");
                form.FileType = inType;
                form.PathToV2C = v2c;
                // Clicked once this answer is done, so that the next answer can come in; a fault closes the dialog.
                form.BeginInvoke(new Action(() =>
                {
                    try
                    {
                        form.GetType().GetMethod("uxGenerateFileButton_Click", Private).Invoke(form, new object[] { null, EventArgs.Empty });
                    }
                    catch (System.Reflection.TargetInvocationException)
                    {
                        Close(form);
                    }
                }));
            }, Close))
                Click(view, 3);

            Assert.Equal(2, _shown.Count);
            Assert.Contains(inFile, _shown[1]);
            byte[] installer = File.ReadAllBytes(Path.Combine(_dir, inFile));
            string text = System.Text.Encoding.UTF8.GetString(installer);
            Assert.Contains(V2C, text);
            Assert.Contains("vendor_code=", text);
            Assert.Contains(ServerSideTextStrings.GetActivityString(ServerSideTextStrings.Activities.CustomizeRTE), Listed(view));
        }

        [Fact]
        public void IntroduceAddsTheConnectedMasterKeyAsANewBatchCode()
        {
            Directory.CreateDirectory(Path.Combine(_dir, "keys"));
            File.WriteAllText(Path.Combine(_dir, "keys", "master.xml"), "<hasp_info><haspscope><hasp id=\"2042000001\" "
                + "vendor_id=\"20420\" vendor_code=\"VC-20420\" type=\"HASP-HL\" version=\"3.25\" key_model=\"Max\" "
                + "update_counter=\"0\"><feature id=\"0\" /><feature id=\"1\" license=\"BatchCode=>ERINTL\" /></hasp>"
                + "</haspscope></hasp_info>");
            MainAppContext context = SilentLogin();
            Control view = Open(context, MissionBarItems(context).Single(i => i.Param.ToString() == "Masters"));
            ComboBoxEdit batchCodes = Field<ComboBoxEdit>(context.MainForm, "uxVendorsComboBoxEdit");

            FirstAction(view);
            WaitFor(() => context.MainForm.Enabled && batchCodes.Properties.Items.Count == 2);

            int index = batchCodes.Properties.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == "ERINTL");
            ((AksMainForm)context.MainForm).SelectVendorItemByIndex(index);
            Assert.Contains("2042000001", Listed(view));
        }

        // Clicks one of the view's actions (the view's action bar hands the click on to its manager).
        private static void Click(Control inView, int inAction)
        {
            Type type = inView.GetType();
            while (type.GetMethod("uxActionBar_ItemClick", Private | System.Reflection.BindingFlags.DeclaredOnly) == null)
                type = type.BaseType;
            var bar = (ActionBar)type.GetField("uxActionBar", Private).GetValue(inView);
            type.GetMethod("uxActionBar_ItemClick", Private)
                .Invoke(inView, new object[] { bar, new ActionBarEventArgs(bar.Actions[inAction]) });
        }

        // Runs a program while the program under test goes on; true when it ends well.
        private static bool Run(string inProgram, string inArguments)
        {
            Process process = Process.Start(inProgram, inArguments);
            WaitFor(() => process.HasExited);
            return process.ExitCode == 0;
        }

        // Lets the program run (the tool it started ends on another thread) until the condition holds.
        private static void WaitFor(Func<bool> inDone)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!inDone() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(inDone());
        }
    }
}
