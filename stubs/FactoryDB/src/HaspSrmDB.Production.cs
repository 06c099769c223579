// Stand-in for the order/licence server and its client library (Aladdin.VendorCenter.FactoryDB):
// the licence engine. It reads a key's C2V and writes V2Cs in the one layout the key runtime stand-in
// (Aladdin.HASP.HaspKeyData) applies: producing an order onto a key, updates of keys attached to an order,
// clearing and terminating keys, product keys and their activation, provisional (initial) updates, RUS
// updates, V2C to executable wrapping, the master keys and their licensing counters, the vendor code and
// vendor library file.
// Store: <Key ID Identifier VendorID KeyType Date Comment OrderID Counter Terminated> with
//   <Pending OrderID Counter /> (a V2C issued for the key and not yet seen applied in one of its C2Vs);
//   <Master ID HaspID VendorID Ip ProductionDate Counter ActivationsLeft ActivationDays SeatsLeft SeatsDays
//   SeatsLimit Expires ReportsExpires ProvisionalExpires /> (an empty date: unlimited; -1: not counted).
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Aladdin.HASP;
using Aladdin.HaspSrm.RenmeRel;

namespace Aladdin.VendorCenter.FactoryDB
{
    public partial class HaspSrmDB
    {
        /// <summary>Key memory file of each product memory type (1 read/write, 2 read-only, 3 main).</summary>
        private static readonly Dictionary<int, int> MemoryFileIds = new Dictionary<int, int> { { 1, 65524 }, { 2, 65525 }, { 3, 65520 } };

        /// <summary>The key ID of an update made for a container that does not exist yet (provisional, RUS): 0 in the 20
        /// digits the RTE installer takes a provisional V2C's key ID to have.</summary>
        private const string AnyContainer = "00000000000000000000";

        private bool MayProduce()
        {
            return Has((int)FDBPERMISIONS.PRODUCTION | (int)Authorization.PRODUCE_KEYS);
        }

        private bool MayActivate()
        {
            return Has((int)UserPrivileges.UP_CAN_MANUALLY_ACTIVATE_CLIENT_ID) || MayProduce();
        }

        private static string Text(ulong inValue)
        {
            return inValue.ToString(CultureInfo.InvariantCulture);
        }

        #region Licences of an order

        /// <summary>
        /// The features (with their licences) and memory images an order puts on a key: every product's features
        /// but the excluded ones, each licence being the product's script with the order's free parameters.
        /// </summary>
        private FdbReturnCode OrderContent(XElement inOrder, HaspKeyData outUpdate, out int outSeats)
        {
            outSeats = 0;
            foreach (XElement entry in inOrder.Elements("Product").OrderBy(p => Store.Int(p, "Seq")))
            {
                int productId = Store.Int(entry, "ID");
                XElement product = ProductRow(productId);
                if (product == null)
                    return FdbReturnCode.FDB_PRODUCT_DOES_NOT_EXIST;
                foreach (XElement feature in product.Elements("Feature"))
                {
                    int featureId = Store.Int(feature, "ID");
                    if (inOrder.Elements("Exclude").Any(e => Store.Int(e, "Product") == productId && Store.Int(e, "Feature") == featureId))
                        continue;
                    string license = Store.Str(feature, "License");
                    XElement param = inOrder.Elements("Param").FirstOrDefault(p => Store.Int(p, "Product") == productId && Store.Int(p, "Feature") == featureId);
                    if (license.Length > 0)
                    {
                        FdbReturnCode rc = Licence(featureId, param == null ? null : Store.Str(param, "Value"), param != null, ref license, ref outSeats);
                        if (rc != FdbReturnCode.FDB_SUCCESS)
                            return rc;
                    }
                    outUpdate.Features[featureId] = license;
                }
                foreach (XElement memory in product.Elements("Memory"))
                {
                    int fileId;
                    if (!MemoryFileIds.TryGetValue(Store.Int(memory, "Type"), out fileId))
                        continue;
                    byte[] image;
                    outUpdate.Memory.TryGetValue(fileId, out image);
                    foreach (XElement segment in memory.Elements("Segment"))
                    {
                        XElement own = inOrder.Elements("Segment").FirstOrDefault(s => Store.Int(s, "ID") == Store.Int(segment, "ID"));
                        image = Write(image, Store.Int(segment, "Offset"), Store.Int(segment, "Size"), Store.Str(own ?? segment, "Data"));
                    }
                    if (image != null)
                        outUpdate.Memory[fileId] = image;
                }
            }
            return FdbReturnCode.FDB_SUCCESS;
        }

        /// <summary>
        /// Puts the order on a key's update and takes one activation, and the seats its licences count, from the
        /// vendor's master key.
        /// </summary>
        private FdbReturnCode ChargedOrderContent(XElement inOrder, HaspKeyData outUpdate)
        {
            int seats;
            FdbReturnCode rc = OrderContent(inOrder, outUpdate, out seats);
            return rc == FdbReturnCode.FDB_SUCCESS ? ChargeMaster(Store.Int(inOrder, "VendorID"), 1, seats) : rc;
        }

        /// <summary>A product feature's licence script with the order's free parameters filled in (all must be).</summary>
        private static FdbReturnCode Licence(int inFeatureId, string inParams, bool inHasParams, ref string refLicense, ref int refSeats)
        {
            try
            {
                LicenseScript script = new LicenseScript(refLicense, inFeatureId);
                if (inHasParams && script.IsFullFreeParams)
                    script = new LicenseScript(inParams, inFeatureId);
                else if (inHasParams)
                    script.SetFreeParameters(inParams);
                if (script.HasFreeParameters || script.IsFullFreeParams)
                    return FdbReturnCode.FDB_SERVER_ORDER_CANNOT_BE_FINALIZED_PARAMETER_MISSING;
                if (script.HasConcurrency && !script.SeatsUnlimited)
                    refSeats += script.Seats;
                refLicense = script.ScriptHash;
                return FdbReturnCode.FDB_SUCCESS;
            }
            catch (Exception ex) when (ex is FormatException || ex is ArgumentException || ex is InvalidOperationException
                                       || ex is NullReferenceException || ex is IndexOutOfRangeException)
            {
                ErrorTranslator.LastErrorCode = ex.Message;
                return FdbReturnCode.FDB_SERVER_INVALID_LICENSE;
            }
        }

        /// <summary>
        /// Writes segment data (base64, as FactorySrm's memory editor and memory files hold it; none when it is not) into a memory
        /// image, growing it as needed.
        /// </summary>
        private static byte[] Write(byte[] inImage, int inOffset, int inSize, string inData)
        {
            byte[] data;
            try
            {
                data = Convert.FromBase64String(inData ?? string.Empty);
            }
            catch (FormatException)
            {
                data = new byte[0];
            }
            byte[] image = inImage ?? new byte[0];
            if (image.Length < inOffset + inSize)
                Array.Resize(ref image, inOffset + inSize);
            Array.Copy(data, 0, image, inOffset, Math.Min(data.Length, inSize));
            return image;
        }

        #endregion

        #region Keys, pending updates, masters

        /// <summary>Reads a C2V of a key of one of the user's vendors.</summary>
        private FdbReturnCode ReadC2V(string inC2V, out HaspKeyData outKey, out XElement outVendor)
        {
            outKey = null;
            outVendor = null;
            if (string.IsNullOrWhiteSpace(inC2V))
                return FdbReturnCode.FDB_SERVER_C2V_PARAMETER_IS_MISSING;
            outKey = HaspKeyData.FromC2V(inC2V);
            ulong id;
            if (outKey == null)
                return FdbReturnCode.FDB_SERVER_WRONG_DATA_FORMAT;
            if (!ulong.TryParse(outKey.Id, NumberStyles.None, CultureInfo.InvariantCulture, out id) || id == 0)
                return FdbReturnCode.FDB_SERVER_FAILED_LOCATING_CONTAINER_IDENTIFIER_IN_C2V;
            int identifier = outKey.VendorId;
            List<int> mine = VendorIdsOf(CurrentUser);
            outVendor = _store.Rows("Vendors").FirstOrDefault(v => Store.Int(v, "Identifier") == identifier && mine.Contains(Store.Int(v, "ID")));
            return outVendor == null ? FdbReturnCode.FDB_SERVER_VENDOR_IDENTIFIER_IN_C2V_AND_KEY_MISTMACH : FdbReturnCode.FDB_SUCCESS;
        }

        private static int KeyTypeOf(HaspKeyData inKey)
        {
            return KeyModels.Where(m => string.Equals(m.Value.Key, inKey.KeyModel, StringComparison.OrdinalIgnoreCase))
                .Select(m => m.Key).FirstOrDefault();
        }

        /// <summary>The key's row, made when the server meets the key for the first time.</summary>
        private XElement KeyRowFor(string inIdentifier, int inVendorId, int inKeyType)
        {
            XElement row = KeyRow(inIdentifier);
            if (row == null)
            {
                row = new XElement("Key");
                Store.Set(row, "ID", _store.NextId("Keys"));
                Store.Set(row, "Identifier", inIdentifier);
                Store.Set(row, "VendorID", inVendorId);
                Store.Set(row, "Date", Store.Now());
                _store.Table("Keys").Add(row);
            }
            if (inKeyType != 0)
                Store.Set(row, "KeyType", inKeyType);
            return row;
        }

        /// <summary>Drops the pending updates a C2V shows applied; returns the orders of those still pending.</summary>
        private List<IPendingOrder> PendingUpdates(XElement inKey, long inKeyCounter)
        {
            if (inKey == null)
                return new List<IPendingOrder>();
            inKey.Elements("Pending").Where(p => Store.Int(p, "Counter") <= inKeyCounter).Remove();
            return inKey.Elements("Pending").Select(p => OrderRow(Store.Int(p, "OrderID"))).Where(o => o != null)
                .Select(o => (IPendingOrder)new PendingOrder
                {
                    ID = Store.Int(o, "ID"),
                    Description = Store.Str(o, "Description").Length > 0 ? Store.Str(o, "Description") : Store.Str(o, "Name"),
                    ExternalData = Store.Str(o, "OrderRef")
                }).ToList();
        }

        /// <summary>Records a V2C issued for a key: its counter, and as pending until a C2V shows it applied.</summary>
        private void Issued(XElement inKey, int inOrderId, long inCounter, string inComment)
        {
            Store.Set(inKey, "Counter", inCounter);
            if (inOrderId > 0)
            {
                Store.Set(inKey, "OrderID", inOrderId);
                inKey.Add(new XElement("Pending", new XAttribute("OrderID", inOrderId), new XAttribute("Counter", inCounter)));
            }
            if (!string.IsNullOrEmpty(inComment))
                Store.Set(inKey, "Comment", inComment);
        }

        private XElement MasterOf(int inVendorId)
        {
            return _store.Rows("Masters").FirstOrDefault(m => Store.Int(m, "VendorID") == inVendorId);
        }

        private static bool Expired(XElement inMaster, string inName)
        {
            DateTime until;
            return DateTime.TryParse(Store.Str(inMaster, inName), CultureInfo.InvariantCulture, DateTimeStyles.None, out until)
                && until < DateTime.Now;
        }

        /// <summary>
        /// Takes activations and seats from the vendor's master key. Refused when the master's licence has run
        /// out, or its counters are too low.
        /// </summary>
        private FdbReturnCode ChargeMaster(int inVendorId, int inActivations, int inSeats)
        {
            XElement master = MasterOf(inVendorId);
            if (master == null)
                return FdbReturnCode.FDB_NO_MASTERS;
            if (Expired(master, "Expires"))
                return FdbReturnCode.FDB_SERVER_LICENSE_IS_EXPIRED;
            int activations = Store.Int(master, "ActivationsLeft");
            int seats = Store.Int(master, "SeatsLeft");
            if (activations != -1 && activations < inActivations)
                return FdbReturnCode.FDB_SERVER_FAILED_TO_CONNECT_MASTERS_FEATURE;
            if (seats != -1 && seats < inSeats)
                return FdbReturnCode.FDB_SERVER_SEATS_POOL_TO_SMALL;
            if (activations != -1)
                Store.Set(master, "ActivationsLeft", activations - inActivations);
            if (seats != -1)
                Store.Set(master, "SeatsLeft", seats - inSeats);
            return FdbReturnCode.FDB_SUCCESS;
        }

        /// <summary>Refusal when the key model can't hold every product of the order.</summary>
        private FdbReturnCode CheckKeyType(XElement inOrder, int inKeyType, bool inActivation)
        {
            if (inKeyType == 0)
                return FdbReturnCode.FDB_SERVER_INVALID_KEY_MODEL_FOUND;
            if (AllowedKeyTypes(inOrder).Contains(inKeyType))
                return FdbReturnCode.FDB_SUCCESS;
            if (inKeyType == SLKeyType)
                return inActivation ? FdbReturnCode.FDB_SERVER_FAILED_ACTIVATING_SL_KEY_PRODUCT_WITH_HL_KEY_ONLY_PRODUCT
                                    : FdbReturnCode.FDB_SERVER_FAILED_PRODUCE_SL_KEY_PRODUCT_WITH_HL_KEY_ONLY_PRODUCT;
            return inActivation ? FdbReturnCode.FDB_SERVER_FAILED_ACTIVATING_HL_KEY_PRODUCT_WITH_SL_KEY_ONLY_PRODUCT
                                : FdbReturnCode.FDB_SERVER_KEY_TYPE_NOT_SUIT_PRODUCT_LOCK_TYPE;
        }

        private static bool InProduction(XElement inOrder)
        {
            OrderStatusType status = OrderStatus(inOrder);
            return status == OrderStatusType.kOrderStatusFinalized || status == OrderStatusType.FDBENUM_ORDER_IN_PRODUCTION;
        }

        /// <summary>In production once something was produced; produced when every key is done.</summary>
        private static void AfterProduction(XElement inOrder, int inDone, int inTotal)
        {
            Store.Set(inOrder, "Status", inDone >= inTotal ? OrderStatusType.kOrderStatusServed : OrderStatusType.FDBENUM_ORDER_IN_PRODUCTION);
        }

        #endregion

        #region Production

        /// <summary>
        /// The V2C that puts the order on the key whose C2V is given (a keys order: one key more). EXIST_PENDINGS
        /// (with the orders) while updates issued for the key are not applied, unless inIgnorePendings drops them;
        /// FB_HASP_ALREADY_FORMATTED when the key holds features; NO_MORE_KEYS when all keys are made.
        /// </summary>
        public FdbReturnCode HASPProduceOrder(int inOrderId, int inKeyId, string inC2V, int inCount, bool inForce, bool inIgnorePendings,
                                              string inComment, out string outV2C, out List<IPendingOrder> outPendingOrders)
        {
            string v2c = string.Empty;
            List<IPendingOrder> pending = new List<IPendingOrder>();
            FdbReturnCode rc = Call(() =>
            {
                XElement order;
                FdbReturnCode result = OrderToChange(MayProduce(), inOrderId, out order);
                if (result != FdbReturnCode.FDB_SUCCESS)
                    return result;
                if (!InProduction(order))
                    return OrderStatus(order) == OrderStatusType.kOrderStatusServed ? FdbReturnCode.NO_MORE_KEYS
                                                                                   : FdbReturnCode.FDB_SERVER_CAN_NOT_PRODUCE_NON_FINALIZED_ORDER;
                int produced = order.Elements("Key").Count(k => Store.Bool(k, "Produced"));
                int keyCount = Store.Int(order, "KeyCount");
                if (produced >= keyCount)
                    return FdbReturnCode.NO_MORE_KEYS;
                HaspKeyData key;
                XElement vendor;
                result = ReadC2V(inC2V, out key, out vendor);
                if (result != FdbReturnCode.FDB_SUCCESS)
                    return result == FdbReturnCode.FDB_SERVER_VENDOR_IDENTIFIER_IN_C2V_AND_KEY_MISTMACH
                        ? FdbReturnCode.FDB_SERVER_VENDOR_MISSMATCH_IN_ORDER_AND_C2V : result;
                if (Store.Int(vendor, "ID") != Store.Int(order, "VendorID"))
                    return FdbReturnCode.FDB_SERVER_VENDOR_MISSMATCH_IN_ORDER_AND_C2V;
                int keyType = KeyTypeOf(key);
                result = CheckKeyType(order, keyType, false);
                if (result != FdbReturnCode.FDB_SUCCESS)
                    return result;
                XElement keyRow = KeyRow(key.Id);
                if (keyRow != null && order.Elements("Key").Any(k => Store.Int(k, "ID") == Store.Int(keyRow, "ID")))
                    return FdbReturnCode.FDB_SERVER_ORDER_ALREADY_BURNED_ON_THIS_KEY;
                if (key.Features.Keys.Any(id => id != 0) || key.Memory.Count > 0)
                    return FdbReturnCode.FB_HASP_ALREADY_FORMATTED;
                pending = PendingUpdates(keyRow, key.UpdateCounter);
                if (pending.Count > 0 && !inIgnorePendings)
                    return FdbReturnCode.EXIST_PENDINGS;
                if (keyRow != null)
                    keyRow.Elements("Pending").Remove();

                HaspKeyData update = new HaspKeyData { Id = key.Id, VendorId = key.VendorId, UpdateCounter = key.UpdateCounter + 1 };
                result = ChargedOrderContent(order, update);
                if (result != FdbReturnCode.FDB_SUCCESS)
                    return result;
                keyRow = KeyRowFor(key.Id, Store.Int(order, "VendorID"), keyType);
                Issued(keyRow, inOrderId, update.UpdateCounter, inComment);
                order.Add(new XElement("Key", new XAttribute("ID", Store.Int(keyRow, "ID")), new XAttribute("Produced", "true")));
                AfterProduction(order, produced + 1, keyCount);
                v2c = update.ToV2C();
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
            outV2C = v2c;
            outPendingOrders = pending;
            return rc;
        }

        /// <summary>
        /// The V2C of an update order for one of its keys (known to the server, else RC_FDB_SERVER_KEY_NOT_FOUND):
        /// the order's features and memory added, after clearing the key's features when asked.
        /// </summary>
        public FdbReturnCode HASPProduceOrder(int inOrderId, ulong inKeyIdentifier, bool inClearFeatures, string inComment, out string outV2C)
        {
            string v2c = string.Empty;
            FdbReturnCode rc = Call(() =>
            {
                XElement order;
                FdbReturnCode result = OrderToChange(MayProduce(), inOrderId, out order);
                if (result != FdbReturnCode.FDB_SUCCESS)
                    return result;
                if (!InProduction(order))
                    return FdbReturnCode.FDB_SERVER_CAN_NOT_PRODUCE_NON_FINALIZED_ORDER;
                XElement keyRow = KeyRow(Text(inKeyIdentifier));
                if (keyRow == null)
                    return FdbReturnCode.RC_FDB_SERVER_KEY_NOT_FOUND;
                XElement entry = order.Elements("Key").FirstOrDefault(k => Store.Int(k, "ID") == Store.Int(keyRow, "ID"));
                if (entry == null)
                    return FdbReturnCode.FDB_SERVER_KEY_NOT_AUTHORIZED_FOR_THIS_ORDER;
                if (Store.Bool(entry, "Produced"))
                    return FdbReturnCode.FDB_SERVER_ORDER_ALREADY_BURNED_ON_THIS_KEY;
                result = CheckKeyType(order, Store.Int(keyRow, "KeyType"), false);
                if (result != FdbReturnCode.FDB_SUCCESS)
                    return result;
                XElement vendor = _store.Row("Vendors", Store.Int(order, "VendorID"));
                HaspKeyData update = new HaspKeyData
                {
                    Id = Text(inKeyIdentifier),
                    VendorId = Store.Int(vendor, "Identifier"),
                    UpdateCounter = long.Parse("0" + Store.Str(keyRow, "Counter"), CultureInfo.InvariantCulture) + 1,
                    Clear = inClearFeatures
                };
                result = ChargedOrderContent(order, update);
                if (result != FdbReturnCode.FDB_SUCCESS)
                    return result;
                Issued(keyRow, inOrderId, update.UpdateCounter, inComment);
                Store.Set(entry, "Produced", true);
                AfterProduction(order, order.Elements("Key").Count(k => Store.Bool(k, "Produced")), order.Elements("Key").Count());
                v2c = update.ToV2C();
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
            outV2C = v2c;
            return rc;
        }

        /// <summary>The V2C that clears a key (all its features but 0, and its memory).</summary>
        public FdbReturnCode HASPCleanKeyFeatures(string inC2V, out string outV2C, bool inAll)
        {
            return ClearKey(inC2V, false, out outV2C);
        }

        /// <summary>The V2C that clears a key for good; the server marks it terminated.</summary>
        public FdbReturnCode HASPProductionTerminateKey(string inC2V, out string outV2C)
        {
            return ClearKey(inC2V, true, out outV2C);
        }

        private FdbReturnCode ClearKey(string inC2V, bool inTerminate, out string outV2C)
        {
            string v2c = string.Empty;
            FdbReturnCode rc = Call(() =>
            {
                if (!MayProduce() && !(inTerminate && Has((int)UserPrivileges.UP_CAN_MANUALLY_ACTIVATE_CLIENT_ID)))
                    return FdbReturnCode.FDB_SERVER_INSUFFICIENT_PRIVILEGES;
                HaspKeyData key;
                XElement vendor;
                FdbReturnCode result = ReadC2V(inC2V, out key, out vendor);
                if (result != FdbReturnCode.FDB_SUCCESS)
                    return result;
                HaspKeyData update = new HaspKeyData { Id = key.Id, VendorId = key.VendorId, UpdateCounter = key.UpdateCounter + 1, Clear = true };
                XElement keyRow = KeyRow(key.Id);
                if (keyRow != null || inTerminate)
                {
                    keyRow = KeyRowFor(key.Id, Store.Int(vendor, "ID"), KeyTypeOf(key));
                    keyRow.Elements("Pending").Remove();
                    Issued(keyRow, 0, update.UpdateCounter, null);
                    if (inTerminate)
                        Store.Set(keyRow, "Terminated", true);
                }
                v2c = update.ToV2C();
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
            outV2C = v2c;
            return rc;
        }

        /// <summary>
        /// The initial V2C of a provisional order (the client produces it straight after saving, open or
        /// finalized), for a container made when it is installed. The order is then produced.
        /// </summary>
        public FdbReturnCode HASPGenerateInitialUpdate(int inOrderId, out string outV2C)
        {
            string v2c = string.Empty;
            FdbReturnCode rc = Call(() =>
            {
                XElement order;
                FdbReturnCode result = OrderToChange(MayProduce(), inOrderId, out order);
                if (result != FdbReturnCode.FDB_SUCCESS)
                    return result;
                if (Store.Enum(order, "Type", OrderType.kOrderProductionKeys) != OrderType.OT_PROVISIONAL)
                    return FdbReturnCode.FDB_SERVER_ORDER_IS_NOT_INITIAL;
                if (!order.Elements("Product").Any())
                    return FdbReturnCode.FDB_SERVER_COULD_NOT_FINALIZE_ORDER_NO_PRODUCTS;
                XElement master = MasterOf(Store.Int(order, "VendorID"));
                if (master == null)
                    return FdbReturnCode.FDB_NO_MASTERS;
                if (Expired(master, "Expires") || Expired(master, "ProvisionalExpires"))
                    return FdbReturnCode.FDB_SERVER_LICENSE_IS_EXPIRED;
                XElement vendor = _store.Row("Vendors", Store.Int(order, "VendorID"));
                HaspKeyData update = new HaspKeyData { Id = AnyContainer, VendorId = Store.Int(vendor, "Identifier") };
                int seats;
                result = OrderContent(order, update, out seats);
                if (result != FdbReturnCode.FDB_SUCCESS)
                    return result;
                update.Features[0] = string.Empty;
                Store.Set(order, "Status", OrderStatusType.kOrderStatusServed);
                v2c = update.ToV2C();
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
            outV2C = v2c;
            return rc;
        }

        /// <summary>The V2C the vendor's remote update utility is branded with: the vendor's base feature only.</summary>
        public FdbReturnCode HaspGenerateRUSUpdate(IVendor inVendor, out string outUpdate)
        {
            string v2c = string.Empty;
            FdbReturnCode rc = Call(() =>
            {
                if (!Has((int)FDBPERMISIONS.RANDD))
                    return FdbReturnCode.FDB_SERVER_INSUFFICIENT_PRIVILEGES;
                XElement vendor = inVendor == null ? null : _store.Row("Vendors", inVendor.VendorID);
                if (vendor == null)
                    return FdbReturnCode.FDB_VENDOR_DOES_NOT_EXIST;
                HaspKeyData update = new HaspKeyData { Id = AnyContainer, VendorId = Store.Int(vendor, "Identifier") };
                update.Features[0] = string.Empty;
                v2c = update.ToV2C();
                return FdbReturnCode.FDB_SUCCESS;
            });
            outUpdate = v2c;
            return rc;
        }

        /// <summary>
        /// Wraps a V2C in a small console program that applies it to its key through the key runtime
        /// (Aladdin.HASP.dll beside it), compiled with the framework's C# compiler.
        /// </summary>
        public FdbReturnCode HASPConvertV2CToExe(string inV2C, out byte[] outExe)
        {
            byte[] exe = null;
            FdbReturnCode rc = Call(() =>
            {
                if (HaspKeyData.FromV2C(inV2C ?? string.Empty) == null)
                    return FdbReturnCode.FDB_SERVER_WRONG_DATA_FORMAT;
                string source = "static class ApplyUpdate { static int Main() { string ack = null; "
                    + "Aladdin.HASP.HaspStatus status = Aladdin.HASP.Hasp.Update(@\"" + inV2C.Replace("\"", "\"\"") + "\", ref ack); "
                    + "System.Console.WriteLine(status); return status == Aladdin.HASP.HaspStatus.StatusOk ? 0 : 1; } }";
                string path = Path.Combine(Path.GetTempPath(), "v2c_" + Guid.NewGuid().ToString("N") + ".exe");
                try
                {
                    using (CodeDomProvider compiler = CodeDomProvider.CreateProvider("CSharp"))
                    {
                        CompilerParameters options = new CompilerParameters(new[] { "System.dll", typeof(Hasp).Assembly.Location }, path)
                        {
                            GenerateExecutable = true,
                            GenerateInMemory = false
                        };
                        CompilerResults results = compiler.CompileAssemblyFromSource(options, source);
                        if (results.Errors.HasErrors || !File.Exists(path))
                        {
                            ErrorTranslator.LastErrorCode = results.Errors.Count > 0 ? results.Errors[0].ErrorText : null;
                            return FdbReturnCode.FDB_SERVER_CANNOT_CREATE_EXE_FROM_V2C;
                        }
                    }
                    exe = File.ReadAllBytes(path);
                    return FdbReturnCode.FDB_SUCCESS;
                }
                catch (Exception ex) when (ex is SystemException)
                {
                    ErrorTranslator.LastErrorCode = ex.Message;
                    return FdbReturnCode.FDB_SERVER_CANNOT_CREATE_EXE_FROM_V2C;
                }
                finally
                {
                    if (File.Exists(path))
                        File.Delete(path);
                }
            });
            outExe = exe;
            return rc;
        }

        #endregion

        #region Product keys

        private XElement ProductKeyRow(string inCode, out XElement outOrder)
        {
            outOrder = null;
            foreach (XElement order in _store.Rows("Orders"))
            {
                XElement key = order.Elements("ProductKey").FirstOrDefault(k => string.Equals(Store.Str(k, "Code"), (inCode ?? string.Empty).Trim(),
                    StringComparison.OrdinalIgnoreCase));
                if (key != null)
                {
                    outOrder = order;
                    return key;
                }
            }
            return null;
        }

        /// <summary>
        /// Makes the product keys of a finalized product-keys order up to its key count. A key is a 19-digit number:
        /// the manual activation box takes 25 characters and the locate box a number that fits a UInt64.
        /// </summary>
        public FdbReturnCode HASPGenerateProductKeys(int inOrderId)
        {
            return Call(() =>
            {
                XElement order;
                FdbReturnCode rc = OrderToChange(MayProduce(), inOrderId, out order);
                if (rc != FdbReturnCode.FDB_SUCCESS)
                    return rc;
                OrderStatusType status = OrderStatus(order);
                if (status != OrderStatusType.kOrderStatusFinalized && status != OrderStatusType.KeysGenerated)
                    return FdbReturnCode.FDB_SERVER_CANT_CREATE_PRODUCT_KEYS_ORDER_NOT_FINALIZED;
                int missing = Store.Int(order, "KeyCount") - order.Elements("ProductKey").Count();
                if (missing <= 0)
                    return FdbReturnCode.FDB_E_ZERO_AMOUNT_PRODUCT_KEYS_REQUESTED;
                for (int i = 0; i < missing; i++)
                    order.Add(new XElement("ProductKey", new XAttribute("Code", (BitConverter.ToUInt64(Guid.NewGuid().ToByteArray(), 0) % 9000000000000000000UL + 1000000000000000000UL).ToString()), new XAttribute("Enabled", "true"),
                        new XAttribute("Activations", 0), new XAttribute("Limit", Math.Max(1, Store.Int(order, "MaxActivations")))));
                Store.Set(order, "Status", OrderStatusType.KeysGenerated);
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
        }

        /// <summary>The order's product keys, one a line.</summary>
        public FdbReturnCode HASPGetProductKeys(int inOrderId, out StringBuilder outProductKeys)
        {
            StringBuilder keys = new StringBuilder();
            FdbReturnCode rc = Call(() =>
            {
                XElement order = OrderRow(inOrderId);
                if (order == null)
                    return FdbReturnCode.FDB_ORDER_DOES_NOT_EXIST;
                if (!order.Elements("ProductKey").Any())
                    return FdbReturnCode.FDB_PRODUCT_KEY_DOES_NOT_EXIST;
                foreach (XElement key in order.Elements("ProductKey"))
                    keys.AppendLine(Store.Str(key, "Code"));
                return FdbReturnCode.FDB_SUCCESS;
            });
            outProductKeys = keys;
            return rc;
        }

        /// <summary>A product key's state: enabled, status (0 never activated, 1 activated, 2 used up), counts, order.</summary>
        public FdbReturnCode GetProductKeyData(string inProductKey, out bool outEnabled, out int outStatus, out int outActivations,
                                               out int outActivationLimit, out int outOrderId)
        {
            bool enabled = false;
            int status = 0, activations = 0, limit = 0, orderId = 0;
            FdbReturnCode rc = Call(() =>
            {
                XElement order;
                XElement key = ProductKeyRow(inProductKey, out order);
                if (key == null)
                    return FdbReturnCode.RC_PK_ACTIVATION_KEY_IS_INCORRECT;
                enabled = Store.Bool(key, "Enabled");
                activations = Store.Int(key, "Activations");
                limit = Store.Int(key, "Limit");
                status = activations == 0 ? 0 : activations < limit ? 1 : 2;
                orderId = Store.Int(order, "ID");
                return FdbReturnCode.FDB_SUCCESS;
            });
            outEnabled = enabled;
            outStatus = status;
            outActivations = activations;
            outActivationLimit = limit;
            outOrderId = orderId;
            return rc;
        }

        public FdbReturnCode EnableProductKey(int inOrderId, string inProductKey)
        {
            return SetProductKey(inOrderId, inProductKey, key => Store.Set(key, "Enabled", true));
        }

        public FdbReturnCode DisableProductKey(int inOrderId, string inProductKey)
        {
            return SetProductKey(inOrderId, inProductKey, key => Store.Set(key, "Enabled", false));
        }

        /// <summary>Allows a product key one activation more.</summary>
        public FdbReturnCode IncreaseProductKeyActivations(string inProductKey)
        {
            return SetProductKey(0, inProductKey, key => Store.Set(key, "Limit", Store.Int(key, "Limit") + 1));
        }

        private FdbReturnCode SetProductKey(int inOrderId, string inProductKey, Action<XElement> inChange)
        {
            return Call(() =>
            {
                if (!MayActivate())
                    return FdbReturnCode.FDB_SERVER_INSUFFICIENT_PRIVILEGES;
                XElement order;
                XElement key = ProductKeyRow(inProductKey, out order);
                if (key == null || (inOrderId > 0 && Store.Int(order, "ID") != inOrderId))
                    return FdbReturnCode.RC_PK_ACTIVATION_KEY_IS_INCORRECT;
                inChange(key);
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
        }

        /// <summary>
        /// Activates a product key on the container whose C2V is given: the V2C adds the order's features and
        /// memory. A second activation on the same container answers RC_PK_ALREADY_ACTIVATED_NO_PENDING_ORDERS
        /// (with the updates still pending for it); a container that holds no licence at all (no feature, not even
        /// feature 0, and no memory) answers RC_PK_CONTAINER_IS_EMPTY, for the client to terminate it.
        /// </summary>
        public FdbReturnCode HaspActivate(string inProductKey, string inC2V, out string outV2C, out List<IPendingOrder> outPendingOrders)
        {
            string v2c = string.Empty;
            List<IPendingOrder> pending = new List<IPendingOrder>();
            FdbReturnCode rc = Call(() =>
            {
                if (!MayActivate())
                    return FdbReturnCode.FDB_SERVER_INSUFFICIENT_PRIVILEGES;
                if (string.IsNullOrWhiteSpace(inC2V))
                    return FdbReturnCode.RC_PK_C2V_EMPTY;
                XElement order;
                XElement productKey = ProductKeyRow(inProductKey, out order);
                if (productKey == null)
                    return FdbReturnCode.RC_PK_ACTIVATION_KEY_IS_INCORRECT;
                if (!Store.Bool(productKey, "Enabled"))
                    return FdbReturnCode.FDB_SERVER_PRODUCTKEY_LOCKED_OR_NO_EXIST;
                HaspKeyData key;
                XElement vendor;
                FdbReturnCode result = ReadC2V(inC2V, out key, out vendor);
                if (result != FdbReturnCode.FDB_SUCCESS)
                    return result;
                if (key.Features.Count == 0 && key.Memory.Count == 0)
                    return FdbReturnCode.RC_PK_CONTAINER_IS_EMPTY;
                if (Store.Int(vendor, "ID") != Store.Int(order, "VendorID"))
                    return FdbReturnCode.FDB_SERVER_VENDOR_MISSMATCH_IN_ORDER_AND_C2V;
                XElement keyRow = KeyRow(key.Id);
                pending = PendingUpdates(keyRow, key.UpdateCounter);
                if (productKey.Elements("Activation").Any(a => Store.Str(a, "Key") == key.Id))
                    return FdbReturnCode.RC_PK_ALREADY_ACTIVATED_NO_PENDING_ORDERS;
                if (Store.Int(productKey, "Activations") >= Store.Int(productKey, "Limit"))
                    return FdbReturnCode.FDB_SERVER_ACTIVATION_EXPIRED_FOR_PRODUCT_KEY;
                int keyType = KeyTypeOf(key);
                result = CheckKeyType(order, keyType, true);
                if (result != FdbReturnCode.FDB_SUCCESS)
                    return result;
                HaspKeyData update = new HaspKeyData { Id = key.Id, VendorId = key.VendorId, UpdateCounter = key.UpdateCounter + 1 };
                result = ChargedOrderContent(order, update);
                if (result != FdbReturnCode.FDB_SUCCESS)
                    return result;
                keyRow = KeyRowFor(key.Id, Store.Int(order, "VendorID"), keyType);
                Issued(keyRow, Store.Int(order, "ID"), update.UpdateCounter, null);
                productKey.Add(new XElement("Activation", new XAttribute("Key", key.Id), new XAttribute("Date", Store.Now())));
                Store.Set(productKey, "Activations", Store.Int(productKey, "Activations") + 1);
                v2c = update.ToV2C();
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
            outV2C = v2c;
            outPendingOrders = pending;
            return rc;
        }

        #endregion

        #region Masters, vendor code and library

        private static MasterLicense ToMaster(XElement inRow)
        {
            Func<string, int> days = name =>
            {
                DateTime until;
                return DateTime.TryParse(Store.Str(inRow, name), CultureInfo.InvariantCulture, DateTimeStyles.None, out until)
                    ? Math.Max(0, (int)Math.Ceiling((until - DateTime.Now).TotalDays)) : -1;
            };
            return new MasterLicense
            {
                HaspID = Store.Str(inRow, "HaspID"),
                Ip = Store.Str(inRow, "Ip"),
                ProductionDate = Store.Str(inRow, "ProductionDate"),
                ActivationsLeft = Store.Int(inRow, "ActivationsLeft"),
                ActivationDays = Store.Int(inRow, "ActivationDays"),
                SeatsLeft = Store.Int(inRow, "SeatsLeft"),
                SeatsDays = Store.Int(inRow, "SeatsDays"),
                SeatsLimit = Store.Int(inRow, "SeatsLimit"),
                DaysLeft = days("Expires"),
                DaysUnlimited = Store.Str(inRow, "Expires").Length == 0,
                ReportsDays = days("ReportsExpires"),
                ReportsUnlimited = Store.Str(inRow, "ReportsExpires").Length == 0,
                ProvisionalDays = days("ProvisionalExpires"),
                ProvisionalUnlimited = Store.Str(inRow, "ProvisionalExpires").Length == 0
            };
        }

        /// <summary>The master keys of a vendor with their licensing counters.</summary>
        public FdbReturnCode HaspGetMastersLicensingData(out List<IMasterLicense> outMasters, IVendor inVendor)
        {
            List<IMasterLicense> masters = new List<IMasterLicense>();
            FdbReturnCode rc = Call(() =>
            {
                if (inVendor == null || _store.Row("Vendors", inVendor.VendorID) == null)
                    return FdbReturnCode.FDB_VENDOR_DOES_NOT_EXIST;
                masters = _store.Rows("Masters").Where(m => Store.Int(m, "VendorID") == inVendor.VendorID)
                    .Select(m => (IMasterLicense)ToMaster(m)).ToList();
                return masters.Count > 0 ? FdbReturnCode.FDB_SUCCESS : FdbReturnCode.FDB_NO_MASTERS;
            });
            outMasters = masters;
            return rc;
        }

        /// <summary>
        /// The master key's C2V, to send to the key maker for more licensing: feature 0, and one feature a
        /// counter whose licence names it (Activations, Seats, and the dates the licences end).
        /// </summary>
        public FdbReturnCode HaspGetMasterC2V(string inHaspId, out string outC2V)
        {
            string c2v = null;
            FdbReturnCode rc = Call(() =>
            {
                List<int> mine = VendorIdsOf(CurrentUser);
                XElement master = _store.Rows("Masters").FirstOrDefault(m => Store.Str(m, "HaspID") == inHaspId && mine.Contains(Store.Int(m, "VendorID")));
                if (master == null)
                    return FdbReturnCode.FDB_SERVER_MASTER_NOT_ACCESSIBLE;
                XElement vendor = _store.Row("Vendors", Store.Int(master, "VendorID"));
                HaspKeyData key = new HaspKeyData
                {
                    Id = inHaspId,
                    VendorId = Store.Int(vendor, "Identifier"),
                    KeyModel = "Max",
                    UpdateCounter = Store.Int(master, "Counter")
                };
                key.Features[0] = string.Empty;
                string[] counters = { "ActivationsLeft", "SeatsLeft", "Expires", "ReportsExpires", "ProvisionalExpires" };
                for (int i = 0; i < counters.Length; i++)
                    key.Features[i + 1] = counters[i] + "=>" + (Store.Str(master, counters[i]).Length == 0 ? "Unlimited" : Store.Str(master, counters[i]));
                c2v = key.ToC2V();
                return FdbReturnCode.FDB_SUCCESS;
            });
            outC2V = c2v;
            return rc;
        }

        /// <summary>
        /// Checks a master V2C: the master's key, a newer update. Its licensing comes only from the key maker,
        /// whose signature this stand-in can't check, so a well-formed update is refused all the same
        /// (the counters stay in force).
        /// </summary>
        public FdbReturnCode HaspApplyMasterV2C(string inV2C)
        {
            return Call(() =>
            {
                if (!Has((int)FDBPERMISIONS.PUBLISHER))
                    return FdbReturnCode.FDB_SERVER_INSUFFICIENT_PRIVILEGES;
                HaspKeyData update = HaspKeyData.FromV2C(inV2C ?? string.Empty);
                if (update == null)
                    return FdbReturnCode.FDB_SERVER_WRONG_DATA_FORMAT;
                List<int> mine = VendorIdsOf(CurrentUser);
                XElement master = _store.Rows("Masters").FirstOrDefault(m => Store.Str(m, "HaspID") == update.Id && mine.Contains(Store.Int(m, "VendorID")));
                if (master == null)
                    return FdbReturnCode.FDB_SERVER_CANNOT_APPLY_A_NON_MASTER_V2C;
                if (update.UpdateCounter != 0 && update.UpdateCounter <= Store.Int(master, "Counter"))
                    return FdbReturnCode.FDB_SERVER_MASTER_UPDATE_ALREADY_INSTALLED;
                ErrorTranslator.LastErrorCode = "master licensing can't be verified by the stand-in";
                return FdbReturnCode.FDB_SERVER_MASTER_UPDATE_FAILED;
            });
        }

        /// <summary>The vendor code with which the key runtime logs in to the vendor's keys.</summary>
        public FdbReturnCode HaspGetVendorCode(int inVendorId, out string outVendorCode)
        {
            string code = null;
            FdbReturnCode rc = Call(() =>
            {
                XElement vendor = _store.Row("Vendors", inVendorId);
                if (vendor == null || !VendorIdsOf(CurrentUser).Contains(inVendorId))
                    return FdbReturnCode.FDB_VENDOR_DOES_NOT_EXIST;
                code = Store.Str(vendor, "VendorCode");
                return code.Length > 0 ? FdbReturnCode.FDB_SUCCESS : FdbReturnCode.FDB_CANNOT_FIND_VENDOR_LIBRARY;
            });
            outVendorCode = code;
            return rc;
        }

        /// <summary>
        /// The vendor library the runtime installer ships (Windows or Mac): for the key runtime stand-in an XML
        /// file naming the vendor and its vendor code.
        /// </summary>
        public FdbReturnCode HaspGetVendorFile(IVendor inVendor, FileTypes inType, out byte[] outFile, out string outFileName)
        {
            byte[] file = null;
            string name = null;
            FdbReturnCode rc = Call(() =>
            {
                XElement vendor = inVendor == null ? null : _store.Row("Vendors", inVendor.VendorID);
                if (vendor == null)
                    return FdbReturnCode.FDB_VENDOR_DOES_NOT_EXIST;
                if (Store.Str(vendor, "VendorCode").Length == 0)
                    return FdbReturnCode.FDB_LIBRARY_NOT_FOUND;
                int identifier = Store.Int(vendor, "Identifier");
                XElement library = new XElement("vendor_library", new XAttribute("vendor_id", identifier),
                    new XAttribute("platform", inType == FileTypes.FileTypeMacLicense ? "mac" : "windows"),
                    new XAttribute("vendor_code", Store.Str(vendor, "VendorCode")));
                file = Encoding.UTF8.GetBytes(library.ToString());
                name = string.Format(CultureInfo.InvariantCulture, inType == FileTypes.FileTypeMacLicense ? "vendorlib_{0}_mac.xml" : "vendorlib_{0}.xml", identifier);
                return FdbReturnCode.FDB_SUCCESS;
            });
            outFile = file;
            outFileName = name;
            return rc;
        }

        #endregion
    }
}
