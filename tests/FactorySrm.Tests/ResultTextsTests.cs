using System;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Aladdin.CustomControls;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.VendorCenter.FactoryDB;
using Xunit;

namespace Aladdin.HaspSrm.FactorySrm.Tests
{
    // The texts of FactorySrmResultStrings against what FactorySrm's own code fills into them.
    public class ResultTextsTests : Session
    {
        static readonly ResourceManager Texts =
            new ResourceManager("Aladdin.HaspSrm.FactorySrm.FactorySrmResultStrings", typeof(MainAppContext).Assembly);

        static Action<Form> NewFeature(string inName, string inNumber)
        {
            return f =>
            {
                var form = (PrilerenEditFeatureForm)f;
                form.FeatureName = inName;
                form.FeatureNumber = inNumber;
                form.AcceptButton.PerformClick();
            };
        }

        [Fact]
        public void AFailingJobsErrorBoxGivesTheServersReason()
        {
            MainAppContext context = SilentLogin();
            Control view = Open(context, MissionBarItems(context).Single(i => i.Param.ToString() == "Features"));
            using (Answer(NewFeature("Spell checker", "17")))
                FirstAction(view);
            // The same identifier again: the server refuses it, the box says why; then the dialog is cancelled. The OK is
            // clicked after the answering tick returns, so that the next tick can answer the box it shows.
            using (Answer(f => f.BeginInvoke((Action)(() => { NewFeature("Grammar", "17")(f); Close(f); })),
                          f => Close(f, DialogResult.OK)))
                FirstAction(view);

            string reason = FactorySrmResultMapper.ErrorMessage(
                FactorySrmResultMapper.Translate(FdbReturnCode.FDB_SERVER_FEATURE_IDENTIFIER_IS_NOT_UNIQUE));
            Assert.Equal(3, _shown.Count);
            Assert.NotEmpty(reason);
            Assert.Contains(reason.TrimEnd('.'), _shown[2]);
            Assert.DoesNotContain("{0}", _shown[2]);
        }

        // Where FactorySrm hands a text straight to string.Format or to a message box that adds the result's reason, the text
        // holds exactly the placeholders those values fill.
        [Fact]
        public void EachTextHoldsThePlaceholdersItsCallersFill()
        {
            var root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(root.FullName, "Aladdin.HaspSrm.FactorySrm"))) root = root.Parent;
            string src = Path.Combine(root.FullName, "Aladdin.HaspSrm.FactorySrm", "src");
            const string text = @"(?:GetResourcesString|AksToolbox\.GetString)\(\s*HaspSrmStringID\.(\w+)\s*\)";
            var filled = new[]
            {
                new Regex(@"(?<f>\.Format)\(\s*" + text + @"(?:\s*,\s*(?<v>[^,;]+?))*\s*\)\s*;"),
                new Regex(@"Show\w+Msg\(\s*(?![^,]*(?:ontext|HaspSrmStringID|GetString|""))[^,;]+,[^;]+?,\s*" + text + @"\s*\)\s*;"),
            };
            var wrong = Directory.GetFiles(src, "*.cs", SearchOption.AllDirectories)
                .SelectMany(f => filled.SelectMany(r => r.Matches(File.ReadAllText(f)).Cast<Match>()))
                .Select(m => new
                {
                    Key = m.Groups[1].Value,
                    Values = !m.Groups["f"].Success ? 1
                        : m.Groups["v"].Captures.Cast<Capture>().Count(v => !v.Value.StartsWith("new object[0]")),
                    Holes = Regex.Matches(Texts.GetString(m.Groups[1].Value).Replace("{{", ""), @"\{(\d+)")
                        .Cast<Match>().Select(h => int.Parse(h.Groups[1].Value)).Distinct().OrderBy(h => h),
                })
                .Where(t => !t.Holes.SequenceEqual(Enumerable.Range(0, t.Values)))
                .Select(t => t.Key + " takes " + t.Values);
            Assert.Empty(wrong);
        }
    }
}
