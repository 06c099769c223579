// Stand-in for the order/licence server and its client library (Aladdin.VendorCenter.FactoryDB):
// the servers' side of introducing a master (vendor) key, which the master key program (stubs/MasterHasp,
// masterhasp.exe) asks of every server on this machine, i.e. of every store in the store folder. A master key is a
// key file of the key runtime stand-in (stubs/Hasp) whose feature licence "BatchCode=>CODE" names its batch; its
// vendor_id and vendor_code become the batch's. Its master licence is counted from nothing (no activations, no
// seats): licensing comes only from the key maker, whose master V2C the stand-in refuses (HaspApplyMasterV2C).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Aladdin.VendorCenter.FactoryDB
{
    public static class MasterKeyIntroduction
    {
        private const string BatchCodeLicence = "BatchCode=>";

        /// <summary>
        /// Introduces the master key of a key file into every store that does not hold it yet: as a master of the
        /// batch with its batch code, which is made, and given to the users with the PUBLISHER right, when missing.
        /// Gives the number of stores that took it (0 also when the file is no master key).
        /// </summary>
        public static int Introduce(string inKeyFile)
        {
            XElement hasp;
            try
            {
                hasp = XElement.Parse(inKeyFile).Element("haspscope")?.Element("hasp");
            }
            catch (System.Xml.XmlException)
            {
                return 0;
            }
            string batchCode = hasp?.Elements("feature").Select(f => (string)f.Attribute("license") ?? string.Empty)
                .Where(l => l.StartsWith(BatchCodeLicence, StringComparison.Ordinal))
                .Select(l => l.Substring(BatchCodeLicence.Length).Trim()).FirstOrDefault();
            if (string.IsNullOrEmpty(batchCode) || string.IsNullOrEmpty((string)hasp.Attribute("id")))
                return 0;
            int introduced = 0;
            foreach (string path in Directory.Exists(Store.Folder) ? Directory.GetFiles(Store.Folder, "*_*.xml") : new string[0])
            {
                string name = Path.GetFileNameWithoutExtension(path);
                int port;
                if (int.TryParse(name.Substring(name.LastIndexOf('_') + 1), out port)
                    && Introduce(Store.Open(name.Remove(name.LastIndexOf('_')), port), hasp, batchCode))
                    introduced++;
            }
            return introduced;
        }

        private static bool Introduce(Store inStore, XElement inHasp, string inBatchCode)
        {
            lock (inStore)
            {
                string haspId = (string)inHasp.Attribute("id");
                if (inStore.Rows("Masters").Any(m => Store.Str(m, "HaspID") == haspId))
                    return false;
                XElement vendor = inStore.Rows("Vendors").FirstOrDefault(v => Store.Str(v, "BatchCode") == inBatchCode);
                if (vendor == null)
                {
                    vendor = new XElement("Vendor");
                    Store.Set(vendor, "ID", inStore.NextId("Vendors"));
                    Store.Set(vendor, "Identifier", (string)inHasp.Attribute("vendor_id"));
                    Store.Set(vendor, "Name", inBatchCode);
                    Store.Set(vendor, "BatchCode", inBatchCode);
                    Store.Set(vendor, "Description", string.Empty);
                    Store.Set(vendor, "VendorCode", (string)inHasp.Attribute("vendor_code"));
                    inStore.Table("Vendors").Add(vendor);
                    int vendorId = Store.Int(vendor, "ID");
                    Func<XElement, bool> publisher = u => Store.Ids(u, "Roles").Select(r => inStore.Row("Roles", r))
                        .Any(r => r != null && (Store.Int(r, "Rights") & (int)FDBPERMISIONS.PUBLISHER) != 0);
                    foreach (XElement user in inStore.Rows("Users").Where(publisher))
                        Store.Set(user, "Vendors", Store.Ids(user, "Vendors").Concat(new[] { vendorId }));
                }
                else if (Store.Str(vendor, "Identifier") != (string)inHasp.Attribute("vendor_id"))
                    return false;
                XElement master = new XElement("Master");
                Store.Set(master, "ID", inStore.NextId("Masters"));
                Store.Set(master, "HaspID", haspId);
                Store.Set(master, "VendorID", Store.Int(vendor, "ID"));
                Store.Set(master, "Ip", "127.0.0.1");
                Store.Set(master, "ProductionDate", DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
                Store.Set(master, "Counter", (string)inHasp.Attribute("update_counter") ?? "0");
                foreach (string counter in new[] { "ActivationsLeft", "SeatsLeft" })
                    Store.Set(master, counter, 0);
                foreach (string counter in new[] { "ActivationDays", "SeatsDays", "SeatsLimit" })
                    Store.Set(master, counter, -1);
                foreach (string date in new[] { "Expires", "ReportsExpires", "ProvisionalExpires" })
                    Store.Set(master, date, string.Empty);
                inStore.Table("Masters").Add(master);
                inStore.Save();
                return true;
            }
        }
    }
}
