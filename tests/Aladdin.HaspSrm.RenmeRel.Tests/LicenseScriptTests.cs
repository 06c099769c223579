using System.Collections.Generic;
using Xunit;

namespace Aladdin.HaspSrm.RenmeRel.Tests {
  // One class, so the tests that touch the shared translation table never run side by side.
  public class LicenseScriptTests {
    const string Decl = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";

    [Fact]
    public void HashBuildsLicenceXmlThatParsesBackToTheSameTerms() {
      var script = LicenseScript.GetDefaultSLLicenseScript(7);
      Assert.Equal(Decl + "<License><SecurePerpetual><Assign><Set /><Concurrency><Set Seats=\"Unlimited\" />"
        + "<Export><Local /><VirtualMachine /></Export><Count><Station /></Count></Concurrency></Assign></SecurePerpetual></License>",
        script.ScriptXml);
      var back = new LicenseScript { ScriptXml = script.ScriptXml };
      Assert.Equal("Type=>SecurePerpetual,Action=>Set,Ctype=>Concurrency,CAction=>Set,Seats=>Unlimited,"
        + "Export=>Local,Export=>VirtualMachine,Count=>Station", back.ScriptHash);
    }

    [Fact]
    public void XmlActionIsTakenFromInsideAssignAndBadXmlKeepsTheTerms() {
      var script = new LicenseScript();
      script.ScriptXml = "<License><SecureTimer><Assign><Set Date=\"2030-05-01\" /></Assign></SecureTimer></License>";
      Assert.Equal("Type=>SecureTimer,Action=>Set,Date=>2030-05-01", script.ScriptHash);
      Assert.Equal(LicensingTypes.Expiration, script.LicensingType);
      Assert.Null(LicenseParser.ConvertXmlStringToKeyValuePairCollection("<License><Open>"));
      script.ScriptXml = "<License><Open>";
      Assert.Equal("Type=>SecureTimer,Action=>Set,Date=>2030-05-01", script.ScriptHash);
    }

    [Fact]
    public void AssignIsWrittenOnlyForSecureTypesWithAnExplicitAction() {
      Assert.Equal(Decl + "<License><ClassicCounter><Set Activations=\"50\" /></ClassicCounter></License>",
        LicenseScript.GetDefaultClassicLicenseScript(1).ScriptXml);
      Assert.Equal(Decl + "<License><SecurePerpetual><Remove /></SecurePerpetual></License>",
        LicenseScript.GetDefaultSLLicenseScript(1).GetRemoveLicenseScript().ScriptXml);
      Assert.Equal("", LicenseParser.ConvertKeyValuePairCollectionToXmlString(
        LicenseParser.ConvertHashStringToKeyValuePairCollection("Action=>Set,Days=>3")));
    }

    [Fact]
    public void HashParsingSkipsEmptyPiecesAndSplitsAtTheFirstArrow() {
      var pairs = LicenseParser.ConvertHashStringToKeyValuePairCollection("Type=>A=>B,,Days=>3,");
      Assert.Equal("Type=>A=>B,Days=>3", LicenseParser.ConvertKeyValuePairCollectionToHashString(pairs));
      Assert.Equal("A=>B", pairs.ValueForKey("Type"));
      Assert.Null(LicenseParser.ConvertHashStringToKeyValuePairCollection(null));
    }

    [Fact]
    public void DescriptionSummarisesTheTermsAndUsesTheTranslationTable() {
      var perpetual = new LicenseScript("Type=>SecurePerpetual,Action=>Set,Ctype=>Concurrency,CAction=>Set,Seats=>5,"
        + "Export=>Local,Export=>Network,Count=>Station", 1);
      Assert.Equal("Perpetual License, 5 concurrent instances, Local/Network Access, Count by Station",
        perpetual.GetLicenseDescription(false));
      // Unlimited seats with local export only leave out the seats and count parts.
      var trial = LicenseScript.GetDefaultInitialLicenseScript(1);
      Assert.Equal("Time Period 30 days, Local Access", trial.GetLicenseDescription(false));
      Assert.Equal("Unlicensed(Cancel)", trial.GetRemoveLicenseScript().GetLicenseDescription(false));
      try {
        LicenseScript.PopulateVisibleLicense(new Dictionary<string, string> { { "LS_OPTIONS_LOCAL", "Lokal" } });
        Assert.Contains("Lokal Access", trial.GetLicenseDescription(false));
      } finally {
        LicenseScript.PopulateVisibleLicense(null);
      }
    }

    [Fact]
    public void SimpleConcurrencyIsWrittenInTheTypeBesideAssign() {
      Assert.Equal(Decl + "<License><SecureSimplePerpetual><Assign><Set /></Assign><SimpleConcurrency><Set Seats=\"Unlimited\" />"
        + "<Export><Local /></Export></SimpleConcurrency></SecureSimplePerpetual></License>",
        LicenseScript.GetDefaultLicenseScript(7).ScriptXml);
    }

    [Fact]
    public void AddScriptCarriesZeroAmountsAndSetScriptRestoresABase() {
      var timer = new LicenseScript("Type=>SecureTimer,Action=>Set,Date=>2030-01-01,Ctype=>SimpleConcurrency,CAction=>Set,Seats=>5,Export=>Network", 9);
      var add = timer.GetAddLicenseScript();
      Assert.Equal("Type=>SecureTimer,Action=>Add,Ctype=>SimpleConcurrency,CAction=>Add,Export=>Network,Seats=>0,Years=>0,Months=>0,Days=>0",
        add.ScriptHash);
      Assert.Equal(9, add.FeatureIdentifier);
      Assert.True(add.IsAddLicense);

      var counter = new LicenseScript("Type=>SecureCounter,Action=>Add,MaxActivations=>-3", 2);
      Assert.Equal("Type=>SecureCounter,Action=>Set,MaxActivations=>4", counter.GetAddBaseSetLicenseScript().ScriptHash);
    }

    [Fact]
    public void FreeParametersAreFilledOnlyWhereTheMarkerStands() {
      var script = new LicenseScript("Type=>SecureCounter,Action=>Set,MaxActivations=>FREE_PARAM", 1);
      Assert.True(script.HasFreeParameters);
      Assert.False(script.SetFreeParameters("Days=>4"));
      Assert.True(script.SetFreeParameters("MaxActivations=>5,Days=>4"));
      Assert.Equal("Type=>SecureCounter,Action=>Set,MaxActivations=>5", script.ScriptHash);
      Assert.Equal(5, script.Executions);
    }

    [Fact]
    public void ExportSetterAddsOnePairAndRemovesIt() {
      var script = new LicenseScript();
      script.ConcurrencyHasNetworkExport = true;
      script.ConcurrencyHasNetworkExport = true;
      Assert.Single(script.ScriptKeyValuePairCollection.PairsForValue("Network"));
      Assert.True(script.AllowsConcurrency);
      script.ConcurrencyHasNetworkExport = false;
      Assert.False(script.ConcurrencyHasNetworkExport);
    }

    [Fact]
    public void MemorySegmentsBuildOneSecureMemoryLicence() {
      var segments = new MemorySegmentCollection();
      segments.Add(new MemorySegment(0, 4, "AAECAw==", MemoryTypes.ReadWrite));
      segments.Add(new MemorySegment(16, 2, "qrs=", MemoryTypes.ReadOnly));
      Assert.Equal("<?xml version=\"1.0\" encoding=\"UTF-8\"?><License><SecureMemory Mode=\"ReadWrite\"><Set>"
        + "<Content Offset=\"0\">AAECAw==</Content><Content Offset=\"16\">qrs=</Content></Set></SecureMemory></License>",
        LicenseParser.CreateMemoryLicenseXml(segments));
    }
  }
}
