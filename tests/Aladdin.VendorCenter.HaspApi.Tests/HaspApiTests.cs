using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Aladdin.HASP;
using Aladdin.VendorCenter.HaspApi;
using Xunit;

namespace Aladdin.VendorCenter.HaspApi.Tests
{
    // Each test connects virtual keys by writing key files into its own folder, named by HASP_KEYS_DIR.
    // The tests of one class run one after another, so the variable is theirs alone.
    public class HaspApiTests : IDisposable
    {
        private const string VendorA = "VC-A";
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "haspkeys-" + Guid.NewGuid().ToString("N"));

        public HaspApiTests()
        {
            Directory.CreateDirectory(_folder);
            Environment.SetEnvironmentVariable("HASP_KEYS_DIR", _folder);
            Connect(111, VendorA, "HASP-HL", "3.25", "Max", "<feature id=\"0\" /><feature id=\"5\" license=\"perpetual\" />");
            Connect(222, VendorA, "HASP-HL", "3.25", "Pro", "<feature id=\"0\" />");
            Connect(223, VendorA, "HASP-SL", "3.25", "SL", "<feature id=\"0\" />");
            Connect(333, "VC-B", "HASP-HL", "3.25", "Max", "<feature id=\"0\" />");
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("HASP_KEYS_DIR", null);
            Directory.Delete(_folder, true);
        }

        private void Connect(long id, string vendorCode, string type, string version, string model, string features)
        {
            File.WriteAllText(Path.Combine(_folder, id + ".xml"),
                "<hasp_info><haspscope><hasp id=\"" + id + "\" vendor_id=\"" + (vendorCode == VendorA ? 1000 : 2000) +
                "\" vendor_code=\"" + vendorCode + "\" type=\"" + type + "\" version=\"" + version + "\" key_model=\"" + model +
                "\" update_counter=\"0\">" + features + "</hasp></haspscope></hasp_info>");
        }

        private static string V2C(long id, int counter, string body, string attributes = "")
        {
            return "<hasp_info><haspscope><vendor id=\"1000\"><hasp id=\"" + id + "\" update_counter=\"" + counter + "\"" +
                attributes + ">" + body + "</hasp></vendor></haspscope></hasp_info>";
        }

        private static HaspContainer Key(long id)
        {
            HaspContainer container;
            Assert.Equal(HaspError.HASP_STATUS_OK, RuntimeEnvrionment.GetSpecificContainer(id, VendorA, out container));
            return container;
        }

        [Fact]
        public void ListsTheConnectedHLKeysOfAVendorOnly()
        {
            HaspContainerCollection keys;
            Assert.Equal(HaspError.HASP_STATUS_OK,
                RuntimeEnvrionment.GetContainers(HaspType.AnyHasp, HaspLocation.Any, null, VendorA, out keys));
            Assert.Equal(new long[] { 111, 222 }, keys.Cast<HaspContainer>().Select(k => k.Id).OrderBy(i => i));

            Assert.Equal(HaspError.HASP_NO_KEYS_FOUND,
                RuntimeEnvrionment.GetContainers(HaspType.AnyHasp, HaspLocation.Any, null, "VC-C", out keys));
            Assert.Equal(HaspError.HASP_VENDOR_CODE_UNDEFINED,
                RuntimeEnvrionment.GetContainers(HaspType.AnyHasp, HaspLocation.Any, null, null, out keys));
        }

        [Fact]
        public void FindsOneKeyByIdWithinItsVendor()
        {
            HaspContainer key = Key(111);
            Assert.Equal(111, key.Id);
            Assert.Equal("Max", key.KeyModel);
            Assert.Equal("3.25", key.Version);

            Assert.Equal(HaspError.HASP_NO_KEYS_FOUND, RuntimeEnvrionment.GetSpecificContainer(999, VendorA, out key));
            Assert.Equal(HaspError.HASP_NO_KEYS_FOUND, RuntimeEnvrionment.GetSpecificContainer(333, VendorA, out key));
            Assert.Null(key);
        }

        [Fact]
        public void ReadsAKeysC2VAndLogsOut()
        {
            HaspContainer key = Key(111);
            string c2v = null;
            Assert.Equal(HaspError.HASP_STATUS_OK, key.GetC2V(ref c2v));
            Assert.False(key.IsLoggedIn);
            Assert.Equal(111UL, RuntimeEnvrionment.GetKeyIdFromC2V(c2v));
            Assert.Contains("<feature id=\"5\" license=\"perpetual\" />", c2v);
            Assert.DoesNotContain(VendorA, c2v);
        }

        [Fact]
        public void ReadingAC2VKeepsTheCallersSession()
        {
            HaspContainer key = Key(111);
            Assert.Equal(HaspError.HASP_STATUS_OK, key.Login(5));
            string c2v = null;
            Assert.Equal(HaspError.HASP_STATUS_OK, key.GetC2V(ref c2v));
            Assert.True(key.IsLoggedIn);
            Assert.Equal(5, key.FeatureId);
        }

        [Fact]
        public void AppliesAV2CAndTheKeyChanges()
        {
            string ack = null;
            Assert.Equal(HaspError.HASP_STATUS_OK,
                Key(111).Update(V2C(111, 1, "<feature id=\"7\" license=\"expiration\" /><feature id=\"5\" remove=\"true\" />"), ref ack));
            Assert.Contains("FeatureIds  : 0 7 \n", Key(111).ToString());

            Assert.Equal(HaspError.HASP_STATUS_OK, Key(111).Update(V2C(111, 2, "", " clear=\"true\""), ref ack));
            Assert.Contains("FeatureIds  : 0 \n", Key(111).ToString());
            Assert.Contains("update_counter=\"2\"", ack);
        }

        [Fact]
        public void RefusesAV2CForAnotherKeyOrAnOldCounter()
        {
            string ack = null;
            Assert.Equal(HaspError.HASP_KEY_ID_NOT_FOUND, Key(111).Update(V2C(999, 1, ""), ref ack));
            Assert.Equal(HaspError.HASP_KEY_ID_NOT_FOUND, Key(111).Update(V2C(333, 1, ""), ref ack));
            Assert.Equal(HaspError.HASP_INVALID_UPDATE_DATA, Key(111).Update("not a v2c", ref ack));
            Assert.Equal(HaspError.HASP_STATUS_OK, Key(111).Update(V2C(111, 3, ""), ref ack));
            Assert.Equal(HaspError.HASP_INVALID_UPDATE_COUNTER, Key(111).Update(V2C(111, 3, "<feature id=\"8\" />"), ref ack));
            Assert.DoesNotContain("8", Key(111).ToString());
        }

        [Fact]
        public void ReadsTheKeyIdFromAV2CAndAC2V()
        {
            string c2v = null;
            Key(222).GetC2V(ref c2v);
            Assert.Equal(222UL, RuntimeEnvrionment.GetKeyIdFromC2V(c2v));
            Assert.Equal(111UL, RuntimeEnvrionment.GetKeyIdFromV2C(V2C(111, 1, "")));

            Assert.Equal(0UL, RuntimeEnvrionment.GetKeyIdFromV2C(c2v));
            Assert.Equal(0UL, RuntimeEnvrionment.GetKeyIdFromC2V("<hasp_info"));
        }

        [Fact]
        public void TranslatesARuntimeStatus()
        {
            Assert.Equal(HaspError.HASP_STATUS_OK, ErrorTranslator.TranslateRuntimeStatus(HaspStatus.StatusOk));
            Assert.Equal(HaspError.HASP_VENDORLIB_NOT_FOUND, ErrorTranslator.TranslateRuntimeStatus(HaspStatus.NoVlib));
            Assert.Equal(HaspError.HASP_GENERAL_ERROR, ErrorTranslator.TranslateRuntimeStatus(HaspStatus.ScopeResultsEmpty));
        }

        [Fact]
        public void LoginRefusesOldKeysAndMissingFeatures()
        {
            Assert.Equal(HaspError.HASP_FEATURE_NOT_FOUND, Key(111).Login(9));
            HaspContainer key = Key(111);
            Assert.Equal(HaspError.HASP_STATUS_OK, key.Login(5));
            Assert.Equal(5, key.FeatureId);
            Assert.True(key.IsLoggedIn);

            Connect(444, VendorA, "HASP-HL", "2.16", "Pro", "<feature id=\"0\" />");
            Assert.Equal(HaspError.HASP_VERSION_NOT_SUPPORTED, Key(444).Login());
            File.Delete(Path.Combine(_folder, "111.xml"));
            string c2v = null;
            Assert.Equal(HaspError.HASP_HASP_NOT_FOUND, key.GetC2V(ref c2v));
        }

        [Fact]
        public void UpdatesFromWorkerThreadsAllLand()
        {
            string ack = null;
            Parallel.For(1, 9, f => Assert.Equal(HaspError.HASP_STATUS_OK,
                Key(222).Update(V2C(222, 0, "<feature id=\"" + f + "\" />"), ref ack)));
            Assert.Contains("FeatureIds  : 0 1 2 3 4 5 6 7 8 \n", Key(222).ToString());
        }
    }
}
