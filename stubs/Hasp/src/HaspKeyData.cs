// Stand-in for the key runtime (a device, which can't be had): the one text layout of a virtual key's C2V (what a
// key reports) and of a V2C (an update for a key). A key file uses the C2V layout too, with the key's vendor code
// added. The FactoryDB stand-in reads C2Vs and writes V2Cs with this class.
//
// C2V: <hasp_info><haspscope>
//        <hasp id="123456" vendor_id="1000" type="HASP-HL" version="3.25" key_model="Max" update_counter="0">
//          <feature id="0" /> <feature id="7" license="..." /> <memory id="65524">base64 image</memory>
//      </hasp></haspscope></hasp_info>
// V2C: <hasp_info><haspscope><vendor id="1000">
//        <hasp id="123456" update_counter="1" clear="true">         clear: drop all but feature 0, and the memory
//          <feature id="7" license="..." />                          added, or replaced
//          <feature id="9" remove="true" />                          removed
//          <memory id="65524">base64 image</memory>                 replaces that memory file
//      </hasp></vendor></haspscope></hasp_info>
// The key id is the first attribute of <hasp>. A V2C's update_counter must be above the key's, which takes it;
// 0 or none means the key's counter + 1.
using System;
using System.Collections.Generic;
using System.Xml;

namespace Aladdin.HASP
{
    public class HaspKeyData
    {
        public string Id { get; set; }
        public int VendorId { get; set; }
        public string Type { get; set; } = "HASP-HL";
        public string Version { get; set; } = "";
        public string KeyModel { get; set; } = "";
        public long UpdateCounter { get; set; }
        public bool Clear { get; set; }
        // Feature id -> its licence text ("" for none): on the key (C2V), or to add (V2C).
        public SortedDictionary<int, string> Features { get; } = new SortedDictionary<int, string>();
        public List<int> RemovedFeatures { get; } = new List<int>();
        // Memory file id -> its whole image.
        public SortedDictionary<int, byte[]> Memory { get; } = new SortedDictionary<int, byte[]>();
        // Key files only: the vendor code that may log in to the key.
        internal string VendorCode { get; set; } = "";

        // Null when the text is not a C2V.
        public static HaspKeyData FromC2V(string c2v)
        {
            return Read(c2v, "/hasp_info/haspscope/hasp", false);
        }

        // Null when the text is not a V2C.
        public static HaspKeyData FromV2C(string v2c)
        {
            return Read(v2c, "/hasp_info/haspscope/vendor/hasp", true);
        }

        public string ToC2V()
        {
            return Write(false, false);
        }

        public string ToV2C()
        {
            return Write(true, false);
        }

        private static HaspKeyData Read(string xml, string path, bool isV2C)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(xml);
                XmlElement hasp = doc.SelectSingleNode(path) as XmlElement;
                if (hasp == null || hasp.GetAttribute("id") == "")
                    return null;
                string counter = hasp.GetAttribute("update_counter");
                HaspKeyData key = new HaspKeyData
                {
                    Id = hasp.GetAttribute("id"),
                    VendorId = int.Parse(isV2C ? ((XmlElement)hasp.ParentNode).GetAttribute("id") : hasp.GetAttribute("vendor_id")),
                    Type = hasp.GetAttribute("type"),
                    Version = hasp.GetAttribute("version"),
                    KeyModel = hasp.GetAttribute("key_model"),
                    UpdateCounter = counter == "" ? 0 : long.Parse(counter),
                    Clear = hasp.GetAttribute("clear") == "true",
                    VendorCode = hasp.GetAttribute("vendor_code"),
                };
                foreach (XmlElement feature in hasp.SelectNodes("feature"))
                {
                    int id = int.Parse(feature.GetAttribute("id"));
                    if (feature.GetAttribute("remove") == "true")
                        key.RemovedFeatures.Add(id);
                    else
                        key.Features[id] = feature.GetAttribute("license");
                }
                foreach (XmlElement memory in hasp.SelectNodes("memory"))
                    key.Memory[int.Parse(memory.GetAttribute("id"))] = Convert.FromBase64String(memory.InnerText);
                return key;
            }
            catch (Exception e) when (e is XmlException || e is FormatException || e is OverflowException)
            {
                return null;
            }
        }

        internal string Write(bool isV2C, bool withVendorCode)
        {
            XmlDocument doc = new XmlDocument();
            XmlNode parent = doc.AppendChild(doc.CreateElement("hasp_info")).AppendChild(doc.CreateElement("haspscope"));
            if (isV2C)
            {
                XmlElement vendor = doc.CreateElement("vendor");
                vendor.SetAttribute("id", VendorId.ToString());
                parent = parent.AppendChild(vendor);
            }
            XmlElement hasp = (XmlElement)parent.AppendChild(doc.CreateElement("hasp"));
            hasp.SetAttribute("id", Id);
            if (!isV2C)
            {
                hasp.SetAttribute("vendor_id", VendorId.ToString());
                hasp.SetAttribute("type", Type);
                hasp.SetAttribute("version", Version);
                hasp.SetAttribute("key_model", KeyModel);
            }
            if (withVendorCode)
                hasp.SetAttribute("vendor_code", VendorCode);
            hasp.SetAttribute("update_counter", UpdateCounter.ToString());
            if (isV2C && Clear)
                hasp.SetAttribute("clear", "true");
            foreach (KeyValuePair<int, string> feature in Features)
            {
                XmlElement element = (XmlElement)hasp.AppendChild(doc.CreateElement("feature"));
                element.SetAttribute("id", feature.Key.ToString());
                if (!string.IsNullOrEmpty(feature.Value))
                    element.SetAttribute("license", feature.Value);
            }
            foreach (int id in RemovedFeatures)
            {
                XmlElement element = (XmlElement)hasp.AppendChild(doc.CreateElement("feature"));
                element.SetAttribute("id", id.ToString());
                element.SetAttribute("remove", "true");
            }
            foreach (KeyValuePair<int, byte[]> memory in Memory)
            {
                XmlElement element = (XmlElement)hasp.AppendChild(doc.CreateElement("memory"));
                element.SetAttribute("id", memory.Key.ToString());
                element.InnerText = Convert.ToBase64String(memory.Value);
            }
            return doc.OuterXml;
        }
    }
}
