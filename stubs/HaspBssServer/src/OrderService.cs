/*
 * Stands in for the order server that HaspBssSample calls: every operation of its SOAP contract, answered from
 * the in-memory Store. Each public method is one operation; its parameter names are the request's and reply's
 * element names. OrderServer calls them one at a time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace HaspBssServer
{
    public class OrderService
    {
        private const HaspBssStatus Ok = HaspBssStatus.HASP_BSS_OK;
        private const HaspBssStatus InvalidId = HaspBssStatus.HASP_BSS_INVALID_ID;
        private const HaspBssStatus InvalidState = HaspBssStatus.HASP_BSS_INVALID_STATE;
        private const HaspBssStatus InvalidParameter = HaspBssStatus.HASP_BSS_INVALID_PARAMETER;
        private static readonly string[] HLModels = { "Pro", "Max", "Time", "Net10", "Net50" };
        private readonly Store _db;
        private readonly HashSet<string> _sessions = new HashSet<string>();
        private readonly Random _random = new Random();

        public OrderService(Store db)
        {
            _db = db;
        }

        internal string OpenSession()
        {
            string id = Guid.NewGuid().ToString("N");
            _sessions.Add(id);
            return id;
        }

        internal bool HasSession(string id)
        {
            return id != null && _sessions.Contains(id);
        }

        // ---- sign-in and version

        public HaspBssStatus Initialize(string inUserName, string inPassword, string inServerAddress, string inPort)
        {
            string password;
            if (_db.Users.Count > 0 && (inUserName == null || !_db.Users.TryGetValue(inUserName, out password) || password != (inPassword ?? "")))
                return HaspBssStatus.HASP_BSS_INVALID_LOGIN;
            return Ok;
        }

        public HaspBssStatus GetVersion(out int outVersionMajor, out int outVersionMinor, out int outVersionBuild, out int outVersionRevision,
            out string outServerVersion, out string outServerDatabaseVersion)
        {
            outVersionMajor = 1;
            outVersionMinor = 0;
            outVersionBuild = 0;
            outVersionRevision = 0;
            outServerVersion = "1.0 (order server stand-in)";
            outServerDatabaseVersion = "1.0 (in memory)";
            return Ok;
        }

        // ---- batches and products

        public HaspBssStatus GetBatches(out Batch[] outBatches)
        {
            outBatches = _db.Batches.ToArray();
            return Ok;
        }

        public HaspBssStatus GetProducts(int inBatchID, string inReference, out Product[] outProducts)
        {
            return ListProducts(inBatchID, inReference, false, out outProducts);
        }

        public HaspBssStatus GetProvisionalProducts(int inBatchID, string inReference, out Product[] outProducts)
        {
            return ListProducts(inBatchID, inReference, true, out outProducts);
        }

        private HaspBssStatus ListProducts(int batchID, string reference, bool provisional, out Product[] products)
        {
            products = null;
            if (!_db.BatchVendors.ContainsKey(batchID))
                return InvalidId;
            products = _db.Products.Where(p => p.BatchID == batchID && p.Provisional == provisional && Matches(p.Product.Reference, reference))
                .Select(p => p.Product).ToArray();
            return Ok;
        }

        public HaspBssStatus GetProductByID(int inProductID, out Product outProduct)
        {
            ProductRecord p = FindProduct(inProductID);
            outProduct = p == null ? null : p.Product;
            return p == null ? InvalidId : Ok;
        }

        public HaspBssStatus GetProductByName(string inProductName, int inBatchID, int inBaseProductID, out Product outProduct)
        {
            ProductRecord p = _db.Products.FirstOrDefault(x => x.BatchID == inBatchID && x.Product.BaseProductID == inBaseProductID
                && string.Equals(x.Product.Name, inProductName, StringComparison.OrdinalIgnoreCase));
            outProduct = p == null ? null : p.Product;
            return p == null ? InvalidId : Ok;
        }

        public HaspBssStatus GetProductDataByID(int inProductID, out ProductData outProductData)
        {
            ProductRecord p = FindProduct(inProductID);
            outProductData = p == null ? null : new ProductData
            {
                ProductProperties = p.Product,
                Features = p.Features.ToArray(),
                SecureMemoryRO = p.ReadOnlyMemory.ToArray(),
                SecureMemoryRW = p.ReadWriteMemory.ToArray(),
            };
            return p == null ? InvalidId : Ok;
        }

        // ---- orders

        public HaspBssStatus GetNewOrders(int inBatchID, string inReference, out Order[] outOrders)
        {
            return ListOrders(inBatchID, inReference, o => o.Order.Status == "NEW", out outOrders);
        }

        public HaspBssStatus GetProductionOrders(int inBatchID, string inReference, out Order[] outOrders)
        {
            return ListOrders(inBatchID, inReference, o => o.Order.Status == "FINALIZED" && o.Order.Type != "PROVISIONAL", out outOrders);
        }

        public HaspBssStatus GetProvisionalOrders(int inBatchID, string inReference, out Order[] outOrders)
        {
            return ListOrders(inBatchID, inReference, o => o.Order.Type == "PROVISIONAL", out outOrders);
        }

        public HaspBssStatus GetAllOrders(int inBatchID, string inReference, out Order[] outOrders)
        {
            return ListOrders(inBatchID, inReference, o => true, out outOrders);
        }

        private HaspBssStatus ListOrders(int batchID, string reference, Func<OrderRecord, bool> filter, out Order[] orders)
        {
            orders = null;
            if (!_db.BatchVendors.ContainsKey(batchID))
                return InvalidId;
            orders = _db.Orders.Where(o => o.BatchID == batchID && o.Order.Status != "DELETED" && Matches(o.Order.Reference, reference) && filter(o))
                .Select(o => o.Order).ToArray();
            return Ok;
        }

        public HaspBssStatus InsertOrder(int inBatchID, ref Order inOrder)
        {
            if (!_db.BatchVendors.ContainsKey(inBatchID) || inOrder == null)
                return InvalidId;
            if (!new[] { "REGULAR", "UPDATE", "PROVISIONAL" }.Contains(inOrder.Type) || inOrder.NumberOfKeys < 0 || inOrder.MaxActivations < 0
                || (inOrder.Type != "UPDATE" && inOrder.NumberOfKeys == 0))
                return InvalidParameter;
            if (inOrder.CustomerID != 0 && FindCustomer(inOrder.CustomerID) == null)
                return InvalidId;
            inOrder.ID = _db.Orders.Count == 0 ? 1 : _db.Orders.Max(o => o.Order.ID) + 1;
            inOrder.CreationDate = DateTime.Now;
            var order = new OrderRecord { Order = inOrder, BatchID = inBatchID };
            order.SetStatus("NEW");
            _db.Orders.Add(order);
            return Ok;
        }

        public HaspBssStatus DeleteOrder(int inOrderID)
        {
            return ChangeStatus(inOrderID, o => o.Order.Status == "NEW" || (o.Order.Status == "FINALIZED" && !Started(o)), "DELETED");
        }

        public HaspBssStatus FinalizeOrder(int inOrderID)
        {
            return ChangeStatus(inOrderID, o => o.Order.Status == "NEW" && o.Products.Count > 0, "FINALIZED");
        }

        public HaspBssStatus UnfinalizeOrder(int inOrderID)
        {
            return ChangeStatus(inOrderID, o => o.Order.Status == "FINALIZED" && !Started(o), "NEW");
        }

        private HaspBssStatus ChangeStatus(int orderID, Func<OrderRecord, bool> allowed, string status)
        {
            OrderRecord o = FindOrder(orderID);
            if (o == null)
                return InvalidId;
            if (!allowed(o))
                return InvalidState;
            o.SetStatus(status);
            return Ok;
        }

        /// <summary>An order that may still be changed: InvalidId when there is none, InvalidState once it is no longer NEW.</summary>
        private HaspBssStatus EditableOrder(int orderID, out OrderRecord o)
        {
            o = FindOrder(orderID);
            if (o == null)
                return InvalidId;
            return o.Order.Status != "NEW" ? InvalidState : Ok;
        }

        /// <summary>True once a key was produced or product keys were made for the order.</summary>
        private bool Started(OrderRecord o)
        {
            return o.Produced > 0 || _db.ProductKeys.Values.Any(k => k.OrderID == o.Order.ID);
        }

        public HaspBssStatus GetOrderProducts(int inOrderID, int inBatchID, out Product[] outProducts)
        {
            OrderRecord o = FindOrder(inOrderID);
            outProducts = o == null || o.BatchID != inBatchID ? null : o.Products.Select(id => FindProduct(id).Product).ToArray();
            return outProducts == null ? InvalidId : Ok;
        }

        public HaspBssStatus AddProductsToOrder(int inOrderID, int inBatchID, Product[] inProducts)
        {
            OrderRecord o = FindOrder(inOrderID);
            if (o == null || o.BatchID != inBatchID)
                return InvalidId;
            if (o.Order.Status != "NEW")
                return InvalidState;
            var added = new List<ProductRecord>();
            foreach (Product given in inProducts ?? new Product[0])
            {
                ProductRecord p = FindProduct(given.ID);
                if (p == null || p.BatchID != o.BatchID)
                    return InvalidId;
                if (p.Provisional != (o.Order.Type == "PROVISIONAL"))
                    return InvalidParameter;
                if (!o.Products.Contains(p.Product.ID) && !added.Contains(p))
                    added.Add(p);
            }
            foreach (ProductRecord p in added)
            {
                o.Products.Add(p.Product.ID);
                ProductRecord baseProduct = FindProduct(p.Product.BaseProductID) ?? p;
                foreach (Feature f in p.Features)
                {
                    o.FreeParameters.Add(new FreeParameter
                    {
                        Type = "LICENSE_PROPERTIES", Value = f.License.LicenseType, Status = "DEFAULT", FeatureID = f.ID, FeatureName = f.Name,
                        ProductID = p.Product.ID, LockType = p.Product.LockType, BaseProductID = baseProduct.Product.ID,
                        BaseProductName = baseProduct.Product.Name, License = Copy(f.License),
                    });
                    if (f.IsExcludable)
                        o.Excludable.Add(new ExcludeFeature
                        {
                            ProductID = p.Product.ID, ProductName = p.Product.Name, FeatureID = f.ID, FeatureName = f.Name, License = f.License,
                        });
                }
                foreach (MemorySegment m in p.ReadOnlyMemory.Concat(p.ReadWriteMemory).Where(m => m.IsFreeMemory))
                    o.FreeMemory.Add(new FreeMemorySegment
                    {
                        ProductID = p.Product.ID, ProductName = p.Product.Name, BaseProductID = baseProduct.Product.ID,
                        BaseProductName = baseProduct.Product.Name, LockType = p.Product.LockType, SegmentID = m.ID, Name = m.Name,
                        Offset = m.Offset, Size = m.Size, Data = m.Data,
                    });
            }
            return Ok;
        }

        public HaspBssStatus AddCustomerToOrder(int inOrderID, int inCustomerID)
        {
            OrderRecord o = FindOrder(inOrderID);
            CustomerRecord c = inCustomerID == 0 ? null : FindCustomer(inCustomerID);
            if (o == null || (inCustomerID != 0 && c == null))
                return InvalidId;
            if (c != null && c.Customer.Status != "ACTIVE")
                return InvalidState;
            o.Order.CustomerID = inCustomerID;
            return Ok;
        }

        public HaspBssStatus GetCustomerByOrderID(int inOrderID, out Customer outCustomer)
        {
            OrderRecord o = FindOrder(inOrderID);
            CustomerRecord c = o == null ? null : FindCustomer(o.Order.CustomerID);
            outCustomer = c == null ? new Customer() : c.Customer;
            return o == null ? InvalidId : Ok;
        }

        // ---- free parameters, memory segments, excluded features

        public HaspBssStatus GetOrderFreeParameters(int inOrderID, out FreeParameter[] outFreeParameters)
        {
            OrderRecord o = FindOrder(inOrderID);
            outFreeParameters = o == null ? null : o.FreeParameters.ToArray();
            return o == null ? InvalidId : Ok;
        }

        public HaspBssStatus SetOrderFreeParameters(int inOrderID, FreeParameter[] inFreeParameters)
        {
            OrderRecord o;
            HaspBssStatus status = EditableOrder(inOrderID, out o);
            if (status != Ok)
                return status;
            var given = inFreeParameters ?? new FreeParameter[0];
            var targets = given.Select(g => o.FreeParameters.FirstOrDefault(f => f.ProductID == g.ProductID && f.FeatureID == g.FeatureID)).ToList();
            if (targets.Contains(null))
                return InvalidId;
            for (int i = 0; i < given.Length; i++)
            {
                targets[i].Value = given[i].Value;
                if (given[i].License != null)
                    targets[i].License = Copy(given[i].License);
                targets[i].Status = "SET";
            }
            return Ok;
        }

        public HaspBssStatus GetOrderFreeMemorySegments(int inOrderID, out FreeMemorySegment[] outFreeMemorySegments)
        {
            OrderRecord o = FindOrder(inOrderID);
            outFreeMemorySegments = o == null ? null : o.FreeMemory.ToArray();
            return o == null ? InvalidId : Ok;
        }

        public HaspBssStatus SetOrderFreeMemorySegments(int inOrderID, FreeMemorySegment[] inFreeMemorySegments)
        {
            OrderRecord o;
            HaspBssStatus status = EditableOrder(inOrderID, out o);
            if (status != Ok)
                return status;
            var given = inFreeMemorySegments ?? new FreeMemorySegment[0];
            var targets = given.Select(g => o.FreeMemory.FirstOrDefault(f => f.ProductID == g.ProductID && f.SegmentID == g.SegmentID)).ToList();
            if (targets.Contains(null))
                return InvalidId;
            for (int i = 0; i < given.Length; i++)
            {
                byte[] data;
                try { data = Convert.FromBase64String(given[i].Data ?? ""); }
                catch (FormatException) { return InvalidParameter; }
                if (data.Length > targets[i].Size)
                    return InvalidParameter;
            }
            for (int i = 0; i < given.Length; i++)
                targets[i].Data = given[i].Data ?? "";
            return Ok;
        }

        public HaspBssStatus GetOrderExcludableFeatures(int inOrderID, out ExcludeFeature[] outExcludeFeatures)
        {
            OrderRecord o = FindOrder(inOrderID);
            outExcludeFeatures = o == null ? null : o.Excludable.ToArray();
            return o == null ? InvalidId : Ok;
        }

        public HaspBssStatus ExcludeFeaturesFromOrder(int inOrderID, ExcludeFeature[] inExcludeFeatures)
        {
            OrderRecord o;
            HaspBssStatus status = EditableOrder(inOrderID, out o);
            if (status != Ok)
                return status;
            var targets = (inExcludeFeatures ?? new ExcludeFeature[0])
                .Select(g => o.Excludable.FirstOrDefault(f => f.ProductID == g.ProductID && f.FeatureID == g.FeatureID)).ToList();
            if (targets.Contains(null))
                return InvalidId;
            targets.ForEach(f => f.IsExcluded = true);
            return Ok;
        }

        // ---- keys of orders

        public HaspBssStatus AddKeysToOrder(int inOrderID, Key[] inKeys)
        {
            OrderRecord o = FindOrder(inOrderID);
            var keys = (inKeys ?? new Key[0]).Select(k => FindKey(k.HaspID)).ToList();
            if (o == null || keys.Contains(null))
                return InvalidId;
            if (o.Order.Type != "UPDATE" || o.Order.Status == "PRODUCED")
                return InvalidState;
            if (keys.Any(k => k.VendorID != Vendor(o.BatchID)))
                return InvalidParameter;
            foreach (KeyRecord k in keys.Where(k => !o.Keys.Contains(k.ID)))
            {
                o.Keys.Add(k.ID);
                k.Log(o.Order.ID, "ADDED_TO_ORDER");
            }
            return Ok;
        }

        public HaspBssStatus RemoveKeysFromOrder(int inOrderID, Key[] inKeys)
        {
            OrderRecord o = FindOrder(inOrderID);
            var ids = (inKeys ?? new Key[0]).Select(k => k.HaspID).ToList();
            if (o == null || ids.Any(id => !o.Keys.Contains(id)))
                return InvalidId;
            if (ids.Any(id => o.ProducedKeys.Contains(id)))
                return InvalidState;
            foreach (ulong id in ids)
            {
                o.Keys.Remove(id);
                FindKey(id).Log(o.Order.ID, "REMOVED_FROM_ORDER");
            }
            return Ok;
        }

        public HaspBssStatus GetKeysByOrderID(int inOrderID, out Key[] outKeys)
        {
            OrderRecord o = FindOrder(inOrderID);
            outKeys = o == null ? null : o.Keys.Select(id => ToKey(FindKey(id))).ToArray();
            return o == null ? InvalidId : Ok;
        }

        public HaspBssStatus GetAvailableKeyTypesByOrderID(int inOrderID, out string[] outKeyTypes)
        {
            OrderRecord o = FindOrder(inOrderID);
            outKeyTypes = null;
            if (o == null)
                return InvalidId;
            IEnumerable<string> types = HLModels.Concat(new[] { "SL" });
            foreach (ProductRecord p in o.Products.Select(FindProduct))
                types = types.Where(t => Suits(p.Product.LockType, t == "SL" ? "HASP-SL" : "HASP-HL"));
            outKeyTypes = types.ToArray();
            return Ok;
        }

        // ---- production

        public HaspBssStatus ProduceOrderByC2V(int inOrderID, string inC2V, out string outV2C)
        {
            return ProduceByC2V(inOrderID, inC2V, false, out outV2C);
        }

        public HaspBssStatus ProduceOrderByC2VAndRemovePendingOrders(int inOrderID, string inC2V, out string outV2C)
        {
            return ProduceByC2V(inOrderID, inC2V, true, out outV2C);
        }

        private HaspBssStatus ProduceByC2V(int orderID, string c2vText, bool removePending, out string v2c)
        {
            v2c = null;
            OrderRecord o = FindOrder(orderID);
            C2V c2v = C2V.Parse(c2vText ?? "");
            if (o == null)
                return InvalidId;
            if (c2v == null)
                return InvalidParameter;
            KeyRecord key = CheckIn(c2v);
            HaspBssStatus status = CanProduce(o, key);
            if (status != Ok)
                return status;
            if (key.Pending.Count > 0)
            {
                if (!removePending)
                    return HaspBssStatus.HASP_BSS_PENDING_ORDERS_EXIST;
                foreach (var pending in key.Pending)
                    key.Log(pending.Key, "PENDING_REMOVED");
                key.Pending.Clear();
                key.Counter = c2v.Counter;
                key.Features = c2v.Features;
            }
            v2c = Produce(o, key, false);
            return Ok;
        }

        public HaspBssStatus ProduceOrderByHaspID(int inOrderID, ulong inHaspID, out string outV2C)
        {
            return ProduceByID(inOrderID, inHaspID, false, out outV2C);
        }

        public HaspBssStatus CleanAndProduceOrderByHaspID(int inOrderID, ulong inHaspID, out string outV2C)
        {
            return ProduceByID(inOrderID, inHaspID, true, out outV2C);
        }

        private HaspBssStatus ProduceByID(int orderID, ulong haspID, bool clean, out string v2c)
        {
            v2c = null;
            OrderRecord o = FindOrder(orderID);
            KeyRecord key = FindKey(haspID);
            if (o == null || key == null)
                return InvalidId;
            HaspBssStatus status = CanProduce(o, key);
            if (status == Ok)
                v2c = Produce(o, key, clean);
            return status;
        }

        public HaspBssStatus ProduceProvisionalOrder(int inOrderID, out string outV2C)
        {
            outV2C = null;
            OrderRecord o = FindOrder(inOrderID);
            if (o == null)
                return InvalidId;
            if (o.Order.Type != "PROVISIONAL" || o.Order.Status != "FINALIZED")
                return InvalidState;
            o.Produced++;
            string id = ((long)o.Order.ID * 1000 + o.Produced).ToString("D20", CultureInfo.InvariantCulture);
            outV2C = V2C.Make(id, Vendor(o.BatchID), 1, true, Features(o), Memory(o));
            if (o.Produced >= o.Order.NumberOfKeys)
                o.SetStatus("PRODUCED");
            return Ok;
        }

        private HaspBssStatus CanProduce(OrderRecord o, KeyRecord key)
        {
            if (!key.Enabled)
                return HaspBssStatus.HASP_BA_SERVER_ACTION_ON_DISABLED_C2V;
            if (o.Order.Status != "FINALIZED" || o.Order.Type == "PROVISIONAL" || o.ProducedKeys.Contains(key.ID))
                return InvalidState;
            if (o.Order.Type == "UPDATE" && !o.Keys.Contains(key.ID))
                return InvalidId;
            if (!Fits(o, key))
                return InvalidParameter;
            return Ok;
        }

        /// <summary>True when the key is of the order's vendor and every product of the order may go on it.</summary>
        private bool Fits(OrderRecord o, KeyRecord key)
        {
            return key.VendorID == Vendor(o.BatchID) && o.Products.All(id => Suits(FindProduct(id).Product.LockType, key.HardwareType));
        }

        /// <summary>Records the order's features on the key (cleared first when asked) and returns the V2C that puts them there.</summary>
        private string PutOrder(OrderRecord o, KeyRecord key, bool clean)
        {
            Dictionary<int, string> features = Features(o);
            if (clean)
                Clear(key);
            foreach (KeyValuePair<int, string> f in features)
                key.Features[f.Key] = f.Value;
            return Update(key, o.Order.ID, clean, features, Memory(o));
        }

        /// <summary>Produces the order on the key: puts it there, counts the key as produced, and returns the V2C.</summary>
        private string Produce(OrderRecord o, KeyRecord key, bool clean)
        {
            string v2c = PutOrder(o, key, clean);
            key.Log(o.Order.ID, clean ? "CLEANED_AND_PRODUCED" : "PRODUCED");
            o.Produced++;
            o.ProducedKeys.Add(key.ID);
            if (!o.Keys.Contains(key.ID))
                o.Keys.Add(key.ID);
            if (o.Order.Type == "REGULAR" ? o.Produced >= o.Order.NumberOfKeys : o.Keys.All(o.ProducedKeys.Contains))
                o.SetStatus("PRODUCED");
            return v2c;
        }

        /// <summary>What a clearing V2C leaves on the key: feature 0 only.</summary>
        private static void Clear(KeyRecord key)
        {
            foreach (int id in key.Features.Keys.Where(id => id != 0).ToList())
                key.Features.Remove(id);
        }

        private string Update(KeyRecord key, int orderID, bool clear, IDictionary<int, string> features, IDictionary<int, byte[]> memory)
        {
            key.Counter++;
            if (orderID != 0)
                key.Pending.Add(new KeyValuePair<int, int>(orderID, key.Counter));
            return V2C.Make(key.ID.ToString(CultureInfo.InvariantCulture), key.VendorID, key.Counter, clear, features, memory);
        }

        public HaspBssStatus ClearClonedHaspSLKey(string inC2V, out string outV2C)
        {
            outV2C = null;
            C2V c2v = C2V.Parse(inC2V ?? "");
            if (c2v == null)
                return InvalidParameter;
            KeyRecord key = FindKey(c2v.ID);
            if (key == null)
                return InvalidId;
            if (key.HardwareType != "HASP-SL")
                return InvalidParameter;
            key.Enabled = true;
            outV2C = Update(key, 0, true, key.Features, new Dictionary<int, byte[]>());
            key.Log(0, "CLONE_CLEARED");
            return Ok;
        }

        public HaspBssStatus GenerateFormatUpdateFile(string inC2V, out string outV2C)
        {
            outV2C = null;
            C2V c2v = C2V.Parse(inC2V ?? "");
            if (c2v == null)
                return InvalidParameter;
            KeyRecord key = CheckIn(c2v);
            Clear(key);
            key.Pending.Clear();
            outV2C = Update(key, 0, true, key.Features, new Dictionary<int, byte[]>());
            key.Log(0, "FORMATTED");
            return Ok;
        }

        public HaspBssStatus GetExecutableFromV2C(string inV2C, out byte[] outExe)
        {
            outExe = null;
            if (!V2C.IsV2C(inV2C ?? ""))
                return InvalidParameter;
            string script = "#!/bin/sh\n# Writes the update it carries to the file named by its argument (update.v2c by default).\n"
                + "cat > \"${1:-update.v2c}\" <<'V2C_END'\n" + inV2C.TrimEnd() + "\nV2C_END\n";
            outExe = Encoding.UTF8.GetBytes(script);
            return Ok;
        }

        // ---- C2V operations

        public HaspBssStatus CheckInC2V(string inC2V)
        {
            KeyInfo info;
            return CheckIn(inC2V, false, out info);
        }

        public HaspBssStatus CheckInC2VGetKeyInfo(string inC2V, out KeyInfo outKeyInfo)
        {
            return CheckIn(inC2V, false, out outKeyInfo);
        }

        public HaspBssStatus SynchronizeDatabaseUsingKeyInfo(string inC2V, out KeyInfo outKeyInfo)
        {
            return CheckIn(inC2V, true, out outKeyInfo);
        }

        private HaspBssStatus CheckIn(string text, bool synchronize, out KeyInfo info)
        {
            info = null;
            C2V c2v = C2V.Parse(text ?? "");
            if (c2v == null)
                return InvalidParameter;
            KeyRecord key = CheckIn(c2v);
            if (synchronize)
            {
                key.Features = c2v.Features;
                key.Counter = c2v.Counter;
                key.Pending.Clear();
            }
            key.Log(0, synchronize ? "SYNCHRONIZED" : "CHECKED_IN");
            info = ToKeyInfo(key, 0);
            return key.Enabled ? Ok : HaspBssStatus.HASP_BA_SERVER_ACTION_ON_DISABLED_C2V;
        }

        /// <summary>The key a C2V comes from, added if new; the V2Cs it has applied are no longer pending.</summary>
        private KeyRecord CheckIn(C2V c2v)
        {
            KeyRecord key = FindKey(c2v.ID);
            if (key == null)
            {
                key = new KeyRecord
                {
                    ID = c2v.ID, HardwareType = c2v.HardwareType ?? "HASP-HL", Model = c2v.Model ?? "Max", VendorID = c2v.VendorID,
                    Counter = c2v.Counter, Features = c2v.Features,
                };
                _db.Keys[key.ID] = key;
            }
            key.Pending.RemoveAll(p => p.Value <= c2v.Counter);
            return key;
        }

        public HaspBssStatus LocateC2VKey(string inC2v, int vendorID, out Key outKey)
        {
            outKey = null;
            C2V c2v = C2V.Parse(inC2v ?? "");
            if (c2v == null)
                return InvalidParameter;
            KeyRecord key = FindKey(c2v.ID);
            int vendor;
            if (!_db.BatchVendors.TryGetValue(vendorID, out vendor))
                vendor = vendorID;
            if (key == null || key.VendorID != vendor)
                return InvalidId;
            outKey = ToKey(key);
            return Ok;
        }

        public HaspBssStatus GetPendingOrders(string inC2V, out PendingOrder[] outPendingOrders)
        {
            outPendingOrders = null;
            C2V c2v = C2V.Parse(inC2V ?? "");
            if (c2v == null)
                return InvalidParameter;
            KeyRecord key = FindKey(c2v.ID);
            if (key == null)
                return InvalidId;
            key = CheckIn(c2v);
            outPendingOrders = key.Pending.Select(p => _db.Orders.First(o => o.Order.ID == p.Key).Order)
                .Select(o => new PendingOrder { ID = o.ID, Description = o.Description, Reference = o.Reference }).ToArray();
            return Ok;
        }

        // ---- key history and fingerprints

        public HaspBssStatus GetKeyHistoryByKeyID(ulong inKeyID, int inOrderID, out KeyInfo outKeyInfo)
        {
            KeyRecord key = FindKey(inKeyID);
            outKeyInfo = key == null ? null : ToKeyInfo(key, inOrderID);
            return key == null ? InvalidId : Ok;
        }

        public HaspBssStatus GetKeyHistoryByC2V(string inC2V, int inOrderID, out KeyInfo outKeyInfo)
        {
            outKeyInfo = null;
            C2V c2v = C2V.Parse(inC2V ?? "");
            return c2v == null ? InvalidParameter : GetKeyHistoryByKeyID(c2v.ID, inOrderID, out outKeyInfo);
        }

        public HaspBssStatus GetKeyOrdersByKeyID(ulong inKeyID, out KeyOrders outKeyOrders)
        {
            KeyRecord key = FindKey(inKeyID);
            outKeyOrders = key == null ? null : new KeyOrders
            {
                HaspID = key.ID,
                Orders = _db.Orders.Where(o => o.Order.Status != "DELETED" && o.Keys.Contains(key.ID)).Select(o => o.Order).ToArray(),
            };
            return key == null ? InvalidId : Ok;
        }

        public HaspBssStatus GetKeyOrdersByC2V(string inC2V, out KeyOrders outKeyOrders)
        {
            outKeyOrders = null;
            C2V c2v = C2V.Parse(inC2V ?? "");
            return c2v == null ? InvalidParameter : GetKeyOrdersByKeyID(c2v.ID, out outKeyOrders);
        }

        public HaspBssStatus GetFingerprintByC2V(string inC2V, out FingerprintDevice[] outFingerprint)
        {
            outFingerprint = null;
            C2V c2v = C2V.Parse(inC2V ?? "");
            if (c2v == null)
                return InvalidParameter;
            return GetFingerprintByKeyID(c2v.ID.ToString(CultureInfo.InvariantCulture), out outFingerprint);
        }

        public HaspBssStatus GetFingerprintByKeyID(string inKeyID, out FingerprintDevice[] outFingerprint)
        {
            outFingerprint = null;
            ulong id;
            if (!ulong.TryParse(inKeyID, NumberStyles.None, CultureInfo.InvariantCulture, out id))
                return InvalidParameter;
            KeyRecord key = FindKey(id);
            outFingerprint = key == null ? null : key.Fingerprint.ToArray();
            return key == null ? InvalidId : Ok;
        }

        // ---- product keys

        public HaspBssStatus GenerateProductKeys(int inOrderID)
        {
            OrderRecord o = FindOrder(inOrderID);
            if (o == null)
                return InvalidId;
            if (o.Order.Status != "FINALIZED" || o.Order.Type == "UPDATE" || _db.ProductKeys.Values.Any(k => k.OrderID == o.Order.ID))
                return InvalidState;
            for (int i = 0; i < Math.Max(1, o.Order.NumberOfKeys); i++)
            {
                var pk = new ProductKeyRecord { Key = NewProductKey(), OrderID = o.Order.ID };
                pk.MaxActivations = pk.ActivationsLeft = Math.Max(1, o.Order.MaxActivations);
                _db.ProductKeys[pk.Key] = pk;
            }
            return Ok;
        }

        private string NewProductKey()
        {
            const string letters = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
            var text = new StringBuilder();
            for (int i = 0; i < 20; i++)
                text.Append(i > 0 && i % 5 == 0 ? "-" : "").Append(letters[_random.Next(letters.Length)]);
            return _db.ProductKeys.ContainsKey(text.ToString()) ? NewProductKey() : text.ToString();
        }

        public HaspBssStatus GetProductKeys(int inOrderID, out string outProductKeys)
        {
            OrderRecord o = FindOrder(inOrderID);
            outProductKeys = o == null ? null : string.Join("\n", _db.ProductKeys.Values.Where(k => k.OrderID == inOrderID).Select(k => k.Key));
            return o == null ? InvalidId : Ok;
        }

        public HaspBssStatus GetKeysByProductKey(string inProductKey, out Key[] outKeys)
        {
            ProductKeyRecord pk = FindProductKey(inProductKey);
            outKeys = pk == null ? null : pk.Keys.Select(id => ToKey(FindKey(id))).ToArray();
            return pk == null ? InvalidId : Ok;
        }

        public HaspBssStatus GetProductKeyProperties(string inProductKey, out bool outEnabled, out int outMaxActivations, out int outActivationsLeft,
            out int outOrderID, out int outCustomerID)
        {
            ProductKeyRecord pk = FindProductKey(inProductKey);
            outEnabled = pk != null && pk.Enabled;
            outMaxActivations = pk == null ? 0 : pk.MaxActivations;
            outActivationsLeft = pk == null ? 0 : pk.ActivationsLeft;
            outOrderID = pk == null ? 0 : pk.OrderID;
            outCustomerID = pk == null ? 0 : _db.Orders.First(o => o.Order.ID == pk.OrderID).Order.CustomerID;
            return pk == null ? InvalidId : Ok;
        }

        public HaspBssStatus IncreaseProductKeyActivations(string inProductKey)
        {
            ProductKeyRecord pk = FindProductKey(inProductKey);
            if (pk == null)
                return InvalidId;
            pk.MaxActivations++;
            pk.ActivationsLeft++;
            return Ok;
        }

        public HaspBssStatus EnableProductKey(string inProductKey, int inOrderID)
        {
            return SetEnabled(inProductKey, inOrderID, true);
        }

        public HaspBssStatus DisableProductKey(string inProductKey, int inOrderID)
        {
            return SetEnabled(inProductKey, inOrderID, false);
        }

        private HaspBssStatus SetEnabled(string productKey, int orderID, bool enabled)
        {
            ProductKeyRecord pk = FindProductKey(productKey);
            if (pk == null || pk.OrderID != orderID)
                return InvalidId;
            pk.Enabled = enabled;
            return Ok;
        }

        public HaspBssStatus Activate(string inProductKey, string inC2V, out string outV2C)
        {
            outV2C = null;
            ProductKeyRecord pk = FindProductKey(inProductKey);
            C2V c2v = C2V.Parse(inC2V ?? "");
            if (pk == null)
                return InvalidId;
            if (c2v == null)
                return InvalidParameter;
            OrderRecord o = _db.Orders.First(x => x.Order.ID == pk.OrderID);
            if (!pk.Enabled || pk.ActivationsLeft <= 0 || o.Order.Status == "DELETED")
                return InvalidState;
            KeyRecord key = CheckIn(c2v);
            if (!key.Enabled)
                return HaspBssStatus.HASP_BA_SERVER_ACTION_ON_DISABLED_C2V;
            if (!Fits(o, key))
                return InvalidParameter;
            outV2C = PutOrder(o, key, false);
            key.Log(o.Order.ID, "ACTIVATED");
            pk.ActivationsLeft--;
            if (!pk.Keys.Contains(key.ID))
                pk.Keys.Add(key.ID);
            if (!o.Keys.Contains(key.ID))
                o.Keys.Add(key.ID);
            return Ok;
        }

        // ---- customers

        public HaspBssStatus GetCustomers(int inBatchID, string inReference, out Customer[] outCustomers)
        {
            outCustomers = null;
            if (!_db.BatchVendors.ContainsKey(inBatchID))
                return InvalidId;
            outCustomers = _db.Customers.Where(c => c.BatchID == inBatchID && Matches(c.Customer.Reference, inReference)).Select(c => c.Customer).ToArray();
            return Ok;
        }

        public HaspBssStatus GetCustomerByID(int inCustomerID, out Customer outCustomer)
        {
            CustomerRecord c = FindCustomer(inCustomerID);
            outCustomer = c == null ? null : c.Customer;
            return c == null ? InvalidId : Ok;
        }

        public HaspBssStatus InsertCustomer(int inBatchID, ref Customer inCustomer)
        {
            if (!_db.BatchVendors.ContainsKey(inBatchID) || inCustomer == null)
                return InvalidId;
            if (string.IsNullOrEmpty(inCustomer.Name))
                return InvalidParameter;
            inCustomer.ID = _db.Customers.Count == 0 ? 1 : _db.Customers.Max(c => c.Customer.ID) + 1;
            inCustomer.Status = "ACTIVE";
            _db.Customers.Add(new CustomerRecord { Customer = inCustomer, BatchID = inBatchID });
            return Ok;
        }

        public HaspBssStatus UpdateCustomer(ref Customer inCustomer)
        {
            CustomerRecord c = inCustomer == null ? null : FindCustomer(inCustomer.ID);
            if (c == null)
                return InvalidId;
            if (c.Customer.Status != "ACTIVE")
                return InvalidState;
            if (string.IsNullOrEmpty(inCustomer.Name))
                return InvalidParameter;
            inCustomer.Status = c.Customer.Status;
            c.Customer = inCustomer;
            return Ok;
        }

        public HaspBssStatus ObsoleteCustomer(int inCustomerID, out Customer outCustomer)
        {
            return SetCustomerStatus(inCustomerID, "ACTIVE", "OBSOLETE", out outCustomer);
        }

        public HaspBssStatus RestoreCustomer(int inCustomerID, out Customer outCustomer)
        {
            return SetCustomerStatus(inCustomerID, "OBSOLETE", "ACTIVE", out outCustomer);
        }

        private HaspBssStatus SetCustomerStatus(int id, string from, string to, out Customer customer)
        {
            CustomerRecord c = FindCustomer(id);
            customer = c == null ? null : c.Customer;
            if (c == null)
                return InvalidId;
            if (c.Customer.Status != from)
                return InvalidState;
            c.Customer.Status = to;
            return Ok;
        }

        // ---- lookups

        private static bool Matches(string value, string reference)
        {
            return string.IsNullOrEmpty(reference) || value == reference;
        }

        private ProductRecord FindProduct(int id)
        {
            return _db.Products.FirstOrDefault(p => p.Product.ID == id);
        }

        private OrderRecord FindOrder(int id)
        {
            return _db.Orders.FirstOrDefault(o => o.Order.ID == id && o.Order.Status != "DELETED");
        }

        private CustomerRecord FindCustomer(int id)
        {
            return _db.Customers.FirstOrDefault(c => c.Customer.ID == id);
        }

        private KeyRecord FindKey(ulong id)
        {
            KeyRecord key;
            return _db.Keys.TryGetValue(id, out key) ? key : null;
        }

        private ProductKeyRecord FindProductKey(string key)
        {
            ProductKeyRecord pk;
            return key != null && _db.ProductKeys.TryGetValue(key, out pk) ? pk : null;
        }

        private int Vendor(int batchID)
        {
            return _db.BatchVendors[batchID];
        }

        /// <summary>True when a product locked this way may go on a key of this hardware type (HASP-HL or HASP-SL).</summary>
        private static bool Suits(string lockType, string hardwareType)
        {
            return lockType == "HL_OR_SL" || (lockType == "SL") == (hardwareType == "HASP-SL");
        }

        /// <summary>The features an order puts on a key, with their licence texts: its products' features less the
        /// excluded ones, each with the licence the order's free parameters give it.</summary>
        private Dictionary<int, string> Features(OrderRecord o)
        {
            var features = new Dictionary<int, string>();
            foreach (FreeParameter p in o.FreeParameters)
                if (!features.ContainsKey(p.FeatureID) && !o.Excludable.Any(x => x.ProductID == p.ProductID && x.FeatureID == p.FeatureID && x.IsExcluded))
                    features[p.FeatureID] = LicenseText(p.License);
            return features;
        }

        private static string LicenseText(LicenseProperties l)
        {
            string text = l.LicenseType;
            if (l.LicenseType == "EXPIRATION_DATE")
                text += " " + l.ExpirationDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            else if (l.LicenseType == "TIME_PERIOD")
                text += " days=" + l.NumberOfDays;
            else if (l.LicenseType == "EXECUTIONS")
                text += " count=" + l.ExecutionCount;
            return l.Concurrency > 0 ? text + " concurrency=" + l.Concurrency : text;
        }

        /// <summary>The memory images an order writes: its products' segments at their offsets, with the order's data
        /// in the free ones.</summary>
        private Dictionary<int, byte[]> Memory(OrderRecord o)
        {
            var images = new Dictionary<int, byte[]>();
            foreach (int id in o.Products)
            {
                ProductRecord p = FindProduct(id);
                foreach (var area in new[] { Tuple.Create(V2C.ReadOnlyMemory, p.ReadOnlyMemory), Tuple.Create(V2C.ReadWriteMemory, p.ReadWriteMemory) })
                    foreach (MemorySegment m in area.Item2)
                    {
                        FreeMemorySegment free = o.FreeMemory.FirstOrDefault(f => f.ProductID == id && f.SegmentID == m.ID);
                        byte[] data = Convert.FromBase64String(free == null ? m.Data : free.Data);
                        byte[] image;
                        if (!images.TryGetValue(area.Item1, out image) || image.Length < m.Offset + m.Size)
                        {
                            var larger = new byte[Math.Max(image == null ? 0 : image.Length, m.Offset + m.Size)];
                            if (image != null)
                                image.CopyTo(larger, 0);
                            images[area.Item1] = image = larger;
                        }
                        Array.Copy(data, 0, image, m.Offset, Math.Min(data.Length, m.Size));
                    }
            }
            return images;
        }

        private static Key ToKey(KeyRecord key)
        {
            return new Key { HaspID = key.ID, Type = key.Model };
        }

        private static KeyInfo ToKeyInfo(KeyRecord key, int orderID)
        {
            return new KeyInfo
            {
                HaspID = key.ID, Type = key.Model, Enabled = key.Enabled, UpdateCounter = key.Counter,
                Features = string.Join(",", key.Features.Keys),
                History = key.History.Where(h => orderID == 0 || h.OrderID == orderID).ToArray(),
            };
        }

        private static LicenseProperties Copy(LicenseProperties l)
        {
            return new LicenseProperties
            {
                LicenseType = l.LicenseType, ExpirationDate = l.ExpirationDate, NumberOfDays = l.NumberOfDays,
                ExecutionCount = l.ExecutionCount, Concurrency = l.Concurrency,
            };
        }
    }
}
