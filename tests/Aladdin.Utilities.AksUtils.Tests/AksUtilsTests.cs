using System;
using System.IO;
using Aladdin.Utilities.AksUtils.Rtf;
using Xunit;

namespace Aladdin.Utilities.AksUtils.Tests
{
    public class AksUtilsTests
    {
        [Fact]
        public void ConversionsReadTrimmedNumbersAndGiveTheCallersDefaultOtherwise()
        {
            Assert.Equal(8080, AksConvert.ToInt32(" 8080 ", -1));
            Assert.Equal(-1, AksConvert.ToInt32("80a", -1));
            Assert.Equal(0, AksConvert.ToInt32("65536x", AksNumBase.Dec));
            Assert.Equal(4000000000u, AksConvert.ToUInt32("4000000000", 1));
            Assert.Equal(1u, AksConvert.ToUInt32("-3", 1));
            Assert.Equal(5000000000L, AksConvert.ToInt64("5000000000", 0));
            Assert.Equal(0L, AksConvert.ToInt64(null, 0));
            Assert.Equal(1.0M, AksConvert.ToDecimal("one", 1.0M));
            Assert.True(AksConvert.ToBoolean("true", false));
            Assert.True(AksConvert.ToBoolean(string.Empty, true));
        }

        [Fact]
        public void HexAndBase64TextsAreDecoded()
        {
            Assert.Equal(31, AksConvert.HexToInt32("0x1F", 0));
            Assert.Equal(31, AksConvert.HexToInt32("1f", 0));
            Assert.Equal(-1, AksConvert.HexToInt32("1g", -1));
            Assert.Equal("Hello", AksConvert.Base64ToAsciiString("SGVsbG8="));
            Assert.Equal(string.Empty, AksConvert.Base64ToAsciiString("not base64!"));
        }

        [Fact]
        public void KeyIdsAndRecordIdsAreCheckedAsCallersExpect()
        {
            Assert.Equal(123456789012UL, Helpers.StringToULong("123456789012"));
            Assert.Equal(0UL, Helpers.StringToULong("0x12"));
            Assert.Equal(0UL, Helpers.StringToULong(null));
            Assert.False(Helpers.IsIdValid(0));
            Assert.True(Helpers.IsIdValid(1));
            Assert.Equal("123", Helpers.FilterNonNumberCharactersInText("F-12a3"));
            Assert.True(Helpers.IsRightHandedText("Feature \u05D0\u05D1"));
            Assert.False(Helpers.IsRightHandedText("Feature 1"));
        }

        [Fact]
        public void AppPathsAreResolvedFromTheProgramFolderWithLocalSeparators()
        {
            string program = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
            Assert.Equal(program, Helpers.GetCulturesAssemblyPath());
            Assert.Equal(Path.Combine(Path.GetDirectoryName(program), "Common", "hasprus.bin"),
                Helpers.BuildAbsoluteAppPath(@"..\Common\hasprus.bin"));
        }

        [Fact]
        public void WriteTextToFileReportsWhetherTheFileWasWritten()
        {
            string folder = Path.Combine(Path.GetTempPath(), "aksutils-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                string file = Path.Combine(folder, "out.csv");
                Assert.True(Helpers.WriteTextToFile(file, "a,b"));
                Assert.Equal("a,b", File.ReadAllText(file));
                Assert.False(Helpers.WriteTextToFile(Path.Combine(folder, "missing", "out.csv"), "a,b"));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
