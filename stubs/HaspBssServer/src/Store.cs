/*
 * Stands in for the order server that HaspBssSample calls: its database, kept in memory and seeded from a small
 * XML file (HaspBssServer.seed.xml beside the exe): users, batches, products with their features and memory, customers
 * and keys. Orders, product keys and everything the calls change live here until the server stops.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace HaspBssServer
{
    public class ProductRecord
    {
        public Product Product;
        public int BatchID;
        public bool Provisional;
        public List<Feature> Features = new List<Feature>();
        public List<MemorySegment> ReadOnlyMemory = new List<MemorySegment>();
        public List<MemorySegment> ReadWriteMemory = new List<MemorySegment>();
    }

    public class OrderRecord
    {
        public Order Order;
        public int BatchID;
        public List<int> Products = new List<int>();
        /// <summary>Every status the order has had, with its date.</summary>
        public List<KeyValuePair<DateTime, string>> StatusChanges = new List<KeyValuePair<DateTime, string>>();
        /// <summary>The order's keys: those added to an update order and those produced or activated for it.</summary>
        public List<ulong> Keys = new List<ulong>();
        public HashSet<ulong> ProducedKeys = new HashSet<ulong>();
        public int Produced;
        public List<FreeParameter> FreeParameters = new List<FreeParameter>();
        public List<FreeMemorySegment> FreeMemory = new List<FreeMemorySegment>();
        public List<ExcludeFeature> Excludable = new List<ExcludeFeature>();

        public void SetStatus(string status)
        {
            Order.Status = status;
            StatusChanges.Add(new KeyValuePair<DateTime, string>(DateTime.Now, status));
        }
    }

    public class CustomerRecord
    {
        public Customer Customer;
        public int BatchID;
    }

    public class KeyRecord
    {
        public ulong ID;
        /// <summary>HASP-HL or HASP-SL.</summary>
        public string HardwareType = "HASP-HL";
        public string Model = "Max";
        public int VendorID;
        public bool Enabled = true;
        /// <summary>The update counter of the last V2C the server made for this key.</summary>
        public int Counter;
        /// <summary>The features on the key, as the server knows them, with their licence texts.</summary>
        public SortedDictionary<int, string> Features = new SortedDictionary<int, string>();
        public List<KeyHistoryEntry> History = new List<KeyHistoryEntry>();
        public List<FingerprintDevice> Fingerprint = new List<FingerprintDevice>();
        /// <summary>V2Cs made but not yet seen applied in a C2V: order ID and the counter that V2C sets.</summary>
        public List<KeyValuePair<int, int>> Pending = new List<KeyValuePair<int, int>>();

        public void Log(int orderID, string action)
        {
            History.Add(new KeyHistoryEntry { Date = DateTime.Now, OrderID = orderID, Action = action });
        }
    }

    public class ProductKeyRecord
    {
        public string Key;
        public int OrderID;
        public bool Enabled = true;
        public int MaxActivations;
        public int ActivationsLeft;
        public List<ulong> Keys = new List<ulong>();
    }

    public class Store
    {
        public Dictionary<string, string> Users = new Dictionary<string, string>();
        public List<Batch> Batches = new List<Batch>();
        public Dictionary<int, int> BatchVendors = new Dictionary<int, int>();
        public List<ProductRecord> Products = new List<ProductRecord>();
        public List<OrderRecord> Orders = new List<OrderRecord>();
        public List<CustomerRecord> Customers = new List<CustomerRecord>();
        public Dictionary<ulong, KeyRecord> Keys = new Dictionary<ulong, KeyRecord>();
        public Dictionary<string, ProductKeyRecord> ProductKeys = new Dictionary<string, ProductKeyRecord>();

        public static Store Load(string file)
        {
            var store = new Store();
            XElement root = XDocument.Load(file).Root;
            foreach (XElement e in root.Elements("user"))
                store.Users[S(e, "name")] = S(e, "password");
            foreach (XElement e in root.Elements("batch"))
            {
                store.Batches.Add(new Batch { ID = I(e, "id"), Name = S(e, "name"), BatchCode = S(e, "code") });
                store.BatchVendors[I(e, "id")] = I(e, "vendor");
            }
            foreach (XElement e in root.Elements("product"))
            {
                var p = new ProductRecord
                {
                    BatchID = I(e, "batch"),
                    Provisional = B(e, "provisional"),
                    Product = new Product
                    {
                        ID = I(e, "id"), Name = S(e, "name"), Description = S(e, "description"), Reference = S(e, "reference"),
                        Status = S(e, "status") ?? "ACTIVE", LockType = S(e, "lockType") ?? "HL", Type = S(e, "type") ?? "BASE",
                        BaseProductID = I(e, "baseProduct"), CloneProtection = B(e, "cloneProtection"),
                    },
                };
                foreach (XElement f in e.Elements("feature"))
                    p.Features.Add(new Feature
                    {
                        ID = I(f, "id"), Name = S(f, "name"), Description = S(f, "description"), IsExcludable = B(f, "excludable"),
                        License = new LicenseProperties
                        {
                            LicenseType = S(f, "license") ?? "PERPETUAL", NumberOfDays = I(f, "days"), ExecutionCount = I(f, "executions"),
                            Concurrency = I(f, "concurrency"),
                            ExpirationDate = S(f, "expires") == null ? DateTime.MinValue : DateTime.Parse(S(f, "expires"), CultureInfo.InvariantCulture),
                        },
                    });
                foreach (XElement m in e.Elements("memory"))
                    (S(m, "kind") == "RO" ? p.ReadOnlyMemory : p.ReadWriteMemory).Add(new MemorySegment
                    {
                        ID = I(m, "id"), Name = S(m, "name"), Description = S(m, "description"), Offset = I(m, "offset"), Size = I(m, "size"),
                        Data = S(m, "data") ?? "", IsFreeMemory = B(m, "free"), DisplayColor = S(m, "color"),
                    });
                store.Products.Add(p);
            }
            foreach (XElement e in root.Elements("customer"))
                store.Customers.Add(new CustomerRecord
                {
                    BatchID = I(e, "batch"),
                    Customer = new Customer
                    {
                        ID = I(e, "id"), Status = S(e, "status") ?? "ACTIVE", Name = S(e, "name"), Phone = S(e, "phone"), Fax = S(e, "fax"),
                        EMail = S(e, "email"), Reference = S(e, "reference"), Address = S(e, "address"), ZipCode = S(e, "zip"), Contact = S(e, "contact"),
                    },
                });
            foreach (XElement e in root.Elements("key"))
            {
                var k = new KeyRecord
                {
                    ID = ulong.Parse(S(e, "id"), CultureInfo.InvariantCulture), HardwareType = S(e, "type") ?? "HASP-HL", Model = S(e, "model") ?? "Max",
                    VendorID = I(e, "vendor"), Enabled = S(e, "enabled") != "false", Counter = I(e, "counter"),
                };
                foreach (XElement f in e.Elements("feature"))
                    k.Features[I(f, "id")] = S(f, "license") ?? "";
                foreach (XElement d in e.Elements("device"))
                    k.Fingerprint.Add(new FingerprintDevice { Name = S(d, "name"), Value = ulong.Parse(S(d, "value"), NumberStyles.HexNumber) });
                store.Keys[k.ID] = k;
            }
            return store;
        }

        private static string S(XElement e, string name)
        {
            XAttribute a = e.Attribute(name);
            return a == null ? null : a.Value;
        }

        private static int I(XElement e, string name)
        {
            string s = S(e, name);
            return s == null ? 0 : int.Parse(s, CultureInfo.InvariantCulture);
        }

        private static bool B(XElement e, string name)
        {
            return S(e, name) == "true";
        }
    }
}
