/*
 * Stands in for the order server that HaspBssSample calls: reads the C2V text a key gives and writes the V2C
 * text that updates it, through the key runtime stand-in's HaspKeyData (stubs/Hasp), which defines that layout
 * once: a C2V is /hasp_info/haspscope/hasp, a V2C /hasp_info/haspscope/vendor/hasp, the key id first.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Aladdin.HASP;

namespace HaspBssServer
{
    public class C2V
    {
        public ulong ID;
        public string HardwareType;
        public string Model;
        public int VendorID;
        public int Counter;
        /// <summary>Feature id and its licence text.</summary>
        public SortedDictionary<int, string> Features;

        /// <summary>Null when the text is not a C2V of a key with a numeric id.</summary>
        public static C2V Parse(string text)
        {
            HaspKeyData key = HaspKeyData.FromC2V(text ?? "");
            ulong id;
            if (key == null || !ulong.TryParse(key.Id, NumberStyles.None, CultureInfo.InvariantCulture, out id))
                return null;
            return new C2V
            {
                ID = id, HardwareType = key.Type, Model = key.KeyModel, VendorID = key.VendorId, Counter = (int)key.UpdateCounter,
                Features = new SortedDictionary<int, string>(key.Features),
            };
        }
    }

    public static class V2C
    {
        /// <summary>Memory file ids of the read/write and read-only memory a V2C writes.</summary>
        public const int ReadWriteMemory = 65524, ReadOnlyMemory = 65525;

        /// <summary>The V2C that gives the key these features with their licence texts (after clearing it if clear),
        /// these memory images and this update counter.</summary>
        public static string Make(string keyID, int vendorID, int counter, bool clear, IDictionary<int, string> features, IDictionary<int, byte[]> memory)
        {
            var v2c = new HaspKeyData { Id = keyID, VendorId = vendorID, UpdateCounter = counter, Clear = clear };
            foreach (KeyValuePair<int, string> f in features)
                v2c.Features[f.Key] = f.Value;
            foreach (KeyValuePair<int, byte[]> m in memory)
                v2c.Memory[m.Key] = m.Value;
            return v2c.ToV2C();
        }

        public static bool IsV2C(string text)
        {
            return HaspKeyData.FromV2C(text ?? "") != null;
        }
    }
}
