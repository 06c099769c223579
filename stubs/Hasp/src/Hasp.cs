// Stand-in for the key runtime's .NET API (it drives a hardware key, a device, which can't be had): sessions,
// key queries and updates over virtual keys, each a file in the folder HASP_KEYS_DIR names (default: HaspKeys
// in the user's application-data folder), in the C2V layout of HaspKeyData plus vendor_code="...". A key is
// "connected" while its file is there. One lock guards every call: the callers use worker threads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace Aladdin.HASP
{
    public class Hasp
    {
        private static readonly object Sync = new object();

        private readonly HaspFeature _feature;
        private string _keyId;          // key of the open session; null while logged out
        private string _vendorCode;

        public Hasp(HaspFeature feature)
        {
            _feature = feature;
        }

        public HaspFeature Feature
        {
            get { return _feature; }
        }

        private static string KeysFolder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("HASP_KEYS_DIR");
                return string.IsNullOrEmpty(folder)
                    ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "HaspKeys")
                    : folder;
            }
        }

        public bool IsLoggedIn()
        {
            lock (Sync)
                return _keyId != null;
        }

        // Opens a session on the first key of vendorCode that the scope names and that holds the feature.
        public HaspStatus Login(string vendorCode, string scope)
        {
            lock (Sync)
            {
                List<HaspKeyData> keys;
                HaspStatus status = Find(scope, vendorCode, out keys);
                if (status != HaspStatus.StatusOk)
                    return status == HaspStatus.ScopeResultsEmpty ? HaspStatus.HaspNotFound : status;
                HaspKeyData key = keys.Find(k => k.Features.ContainsKey(_feature.FeatureId));
                if (key == null)
                    return HaspStatus.FeatureNotFound;
                _keyId = key.Id;
                _vendorCode = vendorCode;
                return HaspStatus.StatusOk;
            }
        }

        public HaspStatus Logout()
        {
            lock (Sync)
            {
                if (_keyId == null)
                    return HaspStatus.InvalidHandle;
                _keyId = null;
                return HaspStatus.StatusOk;
            }
        }

        // Format <haspformat format="updateinfo"/>: the session key's C2V.
        public HaspStatus GetSessionInfo(string format, ref string info)
        {
            lock (Sync)
            {
                if (_keyId == null)
                    return HaspStatus.InvalidHandle;
                XmlElement root = Parse(format);
                if (root == null || root.GetAttribute("format") != "updateinfo")
                    return HaspStatus.InvalidFormat;
                HaspKeyData key = LoadKeys().Values.FirstOrDefault(k => k.Id == _keyId && k.VendorCode == _vendorCode);
                if (key == null)
                    return HaspStatus.HaspNotFound;
                info = key.ToC2V();
                return HaspStatus.StatusOk;
            }
        }

        // Applies a V2C to its key's file; ack receives the key's new C2V.
        public static HaspStatus Update(string v2c, ref string ack)
        {
            HaspKeyData update = HaspKeyData.FromV2C(v2c);
            if (update == null)
                return HaspStatus.InvalidUpdateData;
            lock (Sync)
            {
                foreach (KeyValuePair<string, HaspKeyData> file in LoadKeys())
                {
                    HaspKeyData key = file.Value;
                    if (key.Id != update.Id || key.VendorId != update.VendorId)
                        continue;
                    if (update.UpdateCounter != 0 && update.UpdateCounter <= key.UpdateCounter)
                        return HaspStatus.InvalidUpdateCounter;
                    key.UpdateCounter = update.UpdateCounter != 0 ? update.UpdateCounter : key.UpdateCounter + 1;
                    if (update.Clear)
                    {
                        foreach (int id in key.Features.Keys.Where(id => id != 0).ToList())
                            key.Features.Remove(id);
                        key.Memory.Clear();
                    }
                    foreach (int id in update.RemovedFeatures)
                        key.Features.Remove(id);
                    foreach (KeyValuePair<int, string> feature in update.Features)
                        key.Features[feature.Key] = feature.Value;
                    foreach (KeyValuePair<int, byte[]> memory in update.Memory)
                        key.Memory[memory.Key] = memory.Value;
                    File.WriteAllText(file.Key, key.Write(false, true));
                    ack = key.ToC2V();
                    return HaspStatus.StatusOk;
                }
                return HaspStatus.KeyIdNotFound;
            }
        }

        // Lists the keys of vendorCode that the scope names, with the attributes the format asks for:
        // <haspformat root="hasp_info"><hasp><attribute name="id" />...<feature><attribute name="id" /></feature></hasp></haspformat>
        public static HaspStatus GetInfo(string scope, string format, string vendorCode, ref string info)
        {
            XmlElement request = Parse(format);
            if (request == null || request.Name != "haspformat")
                return HaspStatus.InvalidFormat;
            lock (Sync)
            {
                List<HaspKeyData> keys;
                HaspStatus status = Find(scope, vendorCode, out keys);
                if (status != HaspStatus.StatusOk)
                    return status;
                XmlDocument doc = new XmlDocument();
                XmlNode root = doc.AppendChild(doc.CreateElement(request.GetAttribute("root") == "" ? "hasp_info" : request.GetAttribute("root")));
                foreach (HaspKeyData key in keys)
                {
                    XmlElement hasp = Parse(key.ToC2V()).SelectSingleNode("haspscope/hasp") as XmlElement;
                    XmlElement entry = Copy(hasp, request.SelectNodes("hasp/attribute/@name"), root);
                    if (request.SelectSingleNode("hasp/feature") != null)
                        foreach (XmlElement feature in hasp.SelectNodes("feature"))
                            Copy(feature, request.SelectNodes("hasp/feature/attribute/@name"), entry);
                }
                info = doc.OuterXml;
                return HaspStatus.StatusOk;
            }
        }

        // The keys of vendorCode that the scope names: a <hasp> in it picks by id and/or type; none picks all.
        private static HaspStatus Find(string scope, string vendorCode, out List<HaspKeyData> found)
        {
            found = new List<HaspKeyData>();
            if (string.IsNullOrEmpty(vendorCode))
                return HaspStatus.InvalidVendorCode;
            XmlElement root = Parse(scope);
            if (root == null || root.Name != "haspscope")
                return HaspStatus.InvalidXmlScope;
            XmlNodeList picks = root.SelectNodes("//hasp");
            foreach (HaspKeyData key in LoadKeys().Values)
            {
                bool match = picks.Count == 0;
                foreach (XmlElement pick in picks)
                    match |= (pick.GetAttribute("id") == "" || pick.GetAttribute("id") == key.Id)
                        && (pick.GetAttribute("type") == "" || pick.GetAttribute("type") == key.Type);
                if (match && key.VendorCode == vendorCode)
                    found.Add(key);
            }
            return found.Count > 0 ? HaspStatus.StatusOk : HaspStatus.ScopeResultsEmpty;
        }

        // Every key file of the folder, by path; files that are not keys are passed over.
        private static Dictionary<string, HaspKeyData> LoadKeys()
        {
            Dictionary<string, HaspKeyData> keys = new Dictionary<string, HaspKeyData>();
            if (Directory.Exists(KeysFolder))
            {
                foreach (string path in Directory.GetFiles(KeysFolder, "*.xml"))
                {
                    HaspKeyData key = HaspKeyData.FromC2V(File.ReadAllText(path));
                    if (key != null)
                        keys[path] = key;
                }
            }
            return keys;
        }

        private static XmlElement Copy(XmlElement from, XmlNodeList names, XmlNode to)
        {
            XmlElement copy = (XmlElement)to.AppendChild(to.OwnerDocument.CreateElement(from.Name));
            foreach (XmlNode name in names)
                if (from.HasAttribute(name.Value))
                    copy.SetAttribute(name.Value, from.GetAttribute(name.Value));
            return copy;
        }

        private static XmlElement Parse(string xml)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(xml);
                return doc.DocumentElement;
            }
            catch (Exception e) when (e is XmlException || e is ArgumentNullException)
            {
                return null;
            }
        }
    }
}
