using System;
using Aladdin.HaspSrm.RenmeRel;
using Xunit;

namespace Aladdin.HaspSrm.LicensePlugins.Tests
{
    public class LicenseValidatorTests
    {
        const string NetworkTimer = "Type=>SecureTimer,Action=>Set,Date=>2030-01-01,Ctype=>Concurrency,CAction=>Set,"
                                  + "Seats=>20,Export=>Local,Export=>Network,Count=>Station";
        const string DefaultSl = "Type=>SecurePerpetual,Action=>Set,Ctype=>Concurrency,CAction=>Set,Seats=>Unlimited,"
                               + "Export=>Local,Export=>VirtualMachine,Count=>Station";

        static LicenseScriptCollection Scripts(params string[] hashes)
        {
            var scripts = new LicenseScriptCollection();
            for (int i = 0; i < hashes.Length; i++)
                scripts.Add(new LicenseScript(hashes[i], i + 1));
            return scripts;
        }

        static MemorySegmentCollection Memory(int bytes, MemoryTypes type)
        {
            var segments = new MemorySegmentCollection();
            segments.Add(new MemorySegment(0, bytes, Convert.ToBase64String(new byte[bytes]), type));
            return segments;
        }

        [Fact]
        public void KeyModelsForLicencesNeedClockAndSeats()
        {
            string[] names;
            Assert.Equal(ValidatorError.VALIDATOR_STATUS_OK,
                         LicenseValidator.KeyTypesForLicenseScriptCollection(Scripts(NetworkTimer), out names));
            Assert.Equal(new[] { "NetTime50", "NetTime250+", "SL" }, names);
        }

        [Fact]
        public void NewLicenceFitsOrNotBesideExistingOnes()
        {
            var existing = Scripts(NetworkTimer);
            Assert.Equal(ValidatorError.VALIDATOR_STATUS_OK,
                         LicenseValidator.ValidateLicenseScripts(LicenseScript.GetDefaultClassicLicenseScript(5), existing));
            Assert.Equal(ValidatorError.VALIDATOR_NO_KEY_MATCHES_LICENSE_COLLECTION,
                         LicenseValidator.ValidateLicenseScripts(LicenseScript.GetDefaultSLLicenseScript(5),
                                                                 Scripts("Type=>ClassicCounter,Action=>Set,Activations=>5")));
        }

        [Fact]
        public void CollectionsAreValidatedTogether()
        {
            var existing = new LicenseScriptCollectionCollection();
            existing.Add(Scripts("Type=>ClassicCounter,Action=>Set,Activations=>5"));
            Assert.Equal(ValidatorError.VALIDATOR_NO_KEY_MATCHES_LICENSE_COLLECTION,
                         LicenseValidator.ValidateLicenseScriptCollections(Scripts(NetworkTimer, DefaultSl), existing));
            Assert.Equal(ValidatorError.VALIDATOR_STATUS_OK,
                         LicenseValidator.ValidateLicenseScriptCollections(Scripts(NetworkTimer), existing));
        }

        [Fact]
        public void FreeParametersAreFilledOthersLeaveTheLicenceInvalid()
        {
            string[] names;
            Assert.Equal(ValidatorError.VALIDATOR_STATUS_OK, LicenseValidator.KeyTypesForLicenseScriptCollection(
                Scripts("Type=>SecureTimer,Action=>Set,Date=>FREE_PARAM"), out names));
            Assert.Equal(new[] { "Time", "NetTime10", "NetTime50", "NetTime250+", "SL" }, names);
            Assert.Equal(ValidatorError.VALIDATOR_LICENSE_INVALID, LicenseValidator.KeyTypesForLicenseScriptCollection(
                Scripts("Type=>ClassicCounter,Action=>Set,Activations=>FREE_PARAM"), out names));
        }

        [Fact]
        public void AddLicenceIsCheckedThroughItsBaseSet()
        {
            var add = new LicenseScript("Type=>SecurePerpetual,Action=>Add,Ctype=>Concurrency,CAction=>Add,"
                                      + "Seats=>-2,Export=>Network", 7);
            Assert.Equal(ValidatorError.VALIDATOR_STATUS_OK, LicenseValidator.ValidateLicenseScripts(add, Scripts()));
        }

        [Fact]
        public void MemoryMustFitTheKey()
        {
            string[] names;
            Assert.Equal(ValidatorError.VALIDATOR_STATUS_OK, LicenseValidator.KeyTypesForLicenseScriptCollection(
                Scripts(), Memory(300, MemoryTypes.ReadOnly), Memory(100, MemoryTypes.ReadWrite), out names));
            Assert.DoesNotContain("Pro", names);
            Assert.Contains("Max", names);
            Assert.Equal(ValidatorError.VALIDATOR_NO_KEY_MATCHES_LICENSE_COLLECTION, LicenseValidator.KeyTypesForLicenseScriptCollection(
                Scripts(), Memory(70000, MemoryTypes.ReadOnly), null, out names));
        }
    }
}
