// Stand-in for the order/licence server and its client library (Aladdin.VendorCenter.FactoryDB):
// orders: their state machine (open, finalized, in production, produced, keys generated), products, free
// parameters, excluded features, order memory, customer, keys attached, paged and searched lists.
// Store: <Order ID VendorID Name Description OrderRef Type Status CustomerID KeyCount MaxActivations Priority
//   AutoDelivery Acknowledge Date> with <Product ID Seq />, <Param Product Feature Value />,
//   <Exclude Product Feature />, <Segment ID MemoryID Offset Size Data /> (order memory),
//   <Key ID Produced /> (a row of Keys: attached to an update order, or produced by the order) and
//   <ProductKey Code Enabled Activations Limit> with <Activation Key Date /> children.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Aladdin.VendorCenter.FactoryDB
{
    public partial class HaspSrmDB
    {
        /// <summary>Key models by the ID a key type has (and that the key's C2V names by its model).</summary>
        private static readonly Dictionary<int, KeyValuePair<string, string>> KeyModels = new Dictionary<int, KeyValuePair<string, string>>
        {
            { 4, new KeyValuePair<string, string>("Pro", "HASP HL Pro") },
            { 6, new KeyValuePair<string, string>("Max", "HASP HL Max") },
            { 8, new KeyValuePair<string, string>("Time", "HASP HL Time") },
            { 10, new KeyValuePair<string, string>("Net10", "HASP HL Net 10") },
            { 12, new KeyValuePair<string, string>("Net50", "HASP HL Net 50") },
            { 14, new KeyValuePair<string, string>("Net250+", "HASP HL Net 250+") },
            { 15, new KeyValuePair<string, string>("NetTime10", "HASP HL NetTime 10") },
            { 16, new KeyValuePair<string, string>("NetTime50", "HASP HL NetTime 50") },
            { 17, new KeyValuePair<string, string>("NetTime250+", "HASP HL NetTime 250+") },
            { 18, new KeyValuePair<string, string>("SL", "HASP SL") },
            { 111, new KeyValuePair<string, string>("Drive", "HASP Drive") }
        };

        private const int SLKeyType = 18;

        private static string OrderLock(int inId)
        {
            return "Order:" + inId;
        }

        private bool MayEditOrders()
        {
            return Has((int)FDBPERMISIONS.TRANSPORT);
        }

        private XElement OrderRow(int inId)
        {
            return _store.Row("Orders", inId);
        }

        /// <summary>
        /// The stored order a change is made to: INSUFFICIENT_PRIVILEGES without the right the change needs (asked
        /// first), ORDER_DOES_NOT_EXIST when there is no such order (or none is given).
        /// </summary>
        private FdbReturnCode OrderToChange(bool inAllowed, int? inOrderId, out XElement outRow)
        {
            outRow = null;
            if (!inAllowed)
                return FdbReturnCode.FDB_SERVER_INSUFFICIENT_PRIVILEGES;
            outRow = inOrderId.HasValue ? OrderRow(inOrderId.Value) : null;
            return outRow == null ? FdbReturnCode.FDB_ORDER_DOES_NOT_EXIST : FdbReturnCode.FDB_SUCCESS;
        }

        private static OrderStatusType OrderStatus(XElement inRow)
        {
            return Store.Enum(inRow, "Status", OrderStatusType.kOrderStatusOpened);
        }

        private Order ToOrder(XElement inRow)
        {
            Order order = new Order
            {
                ID = Store.Int(inRow, "ID"),
                VendorID = Store.Int(inRow, "VendorID"),
                Name = Store.Str(inRow, "Name"),
                Description = Store.Str(inRow, "Description"),
                OrderRef = Store.Str(inRow, "OrderRef"),
                Type = Store.Enum(inRow, "Type", OrderType.kOrderProductionKeys),
                Status = OrderStatus(inRow),
                CustomerID = Store.Int(inRow, "CustomerID"),
                KeyCount = Store.Int(inRow, "KeyCount"),
                MaxActivations = Store.Int(inRow, "MaxActivations"),
                Priority = Store.Int(inRow, "Priority"),
                AutoDelivery = Store.Bool(inRow, "AutoDelivery"),
                Acknowledge = Store.Bool(inRow, "Acknowledge"),
                CreationDate = Store.Str(inRow, "Date")
            };
            XElement customer = order.CustomerID > 0 ? _store.Row("Customers", order.CustomerID) : null;
            order.CustomerName = customer == null ? string.Empty : Store.Str(customer, "Name");
            foreach (XElement product in inRow.Elements("Product"))
                order.ProductSequences[Store.Int(product, "ID")] = Store.Int(product, "Seq");
            foreach (XElement param in inRow.Elements("Param"))
                order.FreeParameters[new KeyValuePair<int, int>(Store.Int(param, "Product"), Store.Int(param, "Feature"))] = Store.Str(param, "Value");
            order.ExcludedFeatures = inRow.Elements("Exclude")
                .Select(e => new ExcludedFeature { ProductID = Store.Int(e, "Product"), FeatureID = Store.Int(e, "Feature") }).ToList();
            return order;
        }

        private static void CopyOrder(Order inFrom, IOrder outTo)
        {
            outTo.ID = inFrom.ID;
            outTo.VendorID = inFrom.VendorID;
            outTo.Name = inFrom.Name;
            outTo.Description = inFrom.Description;
            outTo.OrderRef = inFrom.OrderRef;
            outTo.Type = inFrom.Type;
            outTo.Status = inFrom.Status;
            outTo.CustomerID = inFrom.CustomerID;
            outTo.CustomerName = inFrom.CustomerName;
            outTo.KeyCount = inFrom.KeyCount;
            outTo.MaxActivations = inFrom.MaxActivations;
            outTo.Priority = inFrom.Priority;
            outTo.AutoDelivery = inFrom.AutoDelivery;
            outTo.Acknowledge = inFrom.Acknowledge;
            outTo.CreationDate = inFrom.CreationDate;
            outTo.ExcludedFeatures = inFrom.ExcludedFeatures;
            Order own = outTo as Order;
            if (own != null)
            {
                own.ProductSequences = inFrom.ProductSequences;
                own.FreeParameters = inFrom.FreeParameters;
            }
        }

        /// <summary>Writes an order's fields, products, free parameters and exclusions (products must be the vendor's).</summary>
        private FdbReturnCode WriteOrder(XElement inRow, IOrder inOrder)
        {
            int vendorId = Store.Int(inRow, "VendorID");
            if (inOrder.CustomerID > 0)
            {
                XElement customer = _store.Row("Customers", inOrder.CustomerID);
                if (customer == null || Store.Int(customer, "VendorID") != vendorId)
                    return FdbReturnCode.FDB_CUSTOMER_DOES_NOT_EXIST;
            }
            if (inOrder.KeyCount < 0 || inOrder.MaxActivations < 0 || inOrder.Priority < 0 || inOrder.Priority > 5)
                return FdbReturnCode.FDB_SERVER_SPECIFIED_PARAMETER_ISNT_VALID;
            Order order = inOrder as Order;
            Dictionary<int, int> products = order == null ? new Dictionary<int, int>() : order.ProductSequences;
            foreach (int productId in products.Keys)
            {
                XElement product = ProductRow(productId);
                if (product == null || Store.Int(product, "VendorID") != vendorId)
                    return FdbReturnCode.FDB_PRODUCT_DOES_NOT_EXIST;
            }

            Store.Set(inRow, "Name", inOrder.Name);
            Store.Set(inRow, "Description", inOrder.Description);
            Store.Set(inRow, "OrderRef", inOrder.OrderRef);
            Store.Set(inRow, "Type", inOrder.Type);
            Store.Set(inRow, "CustomerID", inOrder.CustomerID);
            Store.Set(inRow, "KeyCount", inOrder.KeyCount);
            Store.Set(inRow, "MaxActivations", inOrder.MaxActivations);
            Store.Set(inRow, "Priority", inOrder.Priority);
            Store.Set(inRow, "AutoDelivery", inOrder.AutoDelivery);
            Store.Set(inRow, "Acknowledge", inOrder.Acknowledge);
            inRow.Elements("Product").Remove();
            inRow.Elements("Param").Remove();
            inRow.Elements("Exclude").Remove();
            foreach (KeyValuePair<int, int> product in products.OrderBy(p => p.Value))
            {
                inRow.Add(new XElement("Product", new XAttribute("ID", product.Key), new XAttribute("Seq", product.Value)));
                XElement productRow = ProductRow(product.Key);
                if (Store.Enum(productRow, "Status", StatusType.New) == StatusType.New)
                    Store.Set(productRow, "Status", StatusType.Active);
            }
            if (order != null)
            {
                foreach (KeyValuePair<KeyValuePair<int, int>, string> param in order.FreeParameters.Where(p => products.ContainsKey(p.Key.Key)))
                    inRow.Add(new XElement("Param", new XAttribute("Product", param.Key.Key), new XAttribute("Feature", param.Key.Value),
                                           new XAttribute("Value", param.Value ?? string.Empty)));
            }
            foreach (ExcludedFeature excluded in (inOrder.ExcludedFeatures ?? new List<ExcludedFeature>()).Where(e => products.ContainsKey(e.ProductID)))
                inRow.Add(new XElement("Exclude", new XAttribute("Product", excluded.ProductID), new XAttribute("Feature", excluded.FeatureID)));
            return FdbReturnCode.FDB_SUCCESS;
        }

        #region List and read

        /// <summary>Sort and search value of an order column as the client names it.</summary>
        private object OrderField(XElement inRow, string inName)
        {
            switch ((inName ?? string.Empty).Trim().ToLowerInvariant())
            {
                case "id":
                case "orderid": return Store.Int(inRow, "ID");
                case "ordertype":
                case "type": return Store.Int(inRow, "Type");
                case "statusid":
                case "status": return Store.Int(inRow, "Status");
                case "priority": return Store.Int(inRow, "Priority");
                case "reference":
                case "orderexternaldata": return Store.Str(inRow, "OrderRef");
                case "name":
                case "customername":
                    XElement customer = _store.Row("Customers", Store.Int(inRow, "CustomerID"));
                    return customer == null ? string.Empty : Store.Str(customer, "Name");
                case "ordername": return Store.Str(inRow, "Name");
                default: return Store.Str(inRow, "Date");
            }
        }

        /// <summary>
        /// Fills the vendor's order list with one page of its orders (a new vendor object: those of all the user's
        /// vendors, as the production queue asks) in the given states (Any: all): search
        /// (SearchString in SearchFields), sort (OrderBy, IsDescending), page (StartRow, or the page holding
        /// ContainId). Sets TotalRows, StartRow and CurrentPage.
        /// </summary>
        public FdbReturnCode HaspGetOrders(List<OrderStatusType> inStatuses, ref IVendor refVendor, ref PagingData refPaging)
        {
            PagingData paging = refPaging;
            FdbReturnCode rc = FillVendor(ref refVendor, vendor =>
            {
                List<int> vendors = vendor.VendorID == 0 ? VendorIdsOf(CurrentUser) : new List<int> { vendor.VendorID };
                IEnumerable<XElement> rows = _store.Rows("Orders")
                    .Where(o => vendors.Contains(Store.Int(o, "VendorID")) && InFilter(inStatuses, OrderStatus(o)));
                if (!string.IsNullOrEmpty(paging.SearchString))
                {
                    string[] fields = SearchFields(paging, "OrderID,Name,OrderExternalData");
                    rows = rows.Where(o => fields.Any(f => Convert.ToString(OrderField(o, f), System.Globalization.CultureInfo.InvariantCulture)
                        .IndexOf(paging.SearchString, StringComparison.OrdinalIgnoreCase) >= 0));
                }
                Func<XElement, object> key = o => OrderField(o, paging.OrderBy);
                IComparer<object> comparer = Comparer<object>.Create((a, b) => a is int && b is int
                    ? ((int)a).CompareTo((int)b) : StringComparer.CurrentCultureIgnoreCase.Compare(Convert.ToString(a), Convert.ToString(b)));
                List<XElement> sorted = (paging.IsDescending != 0 ? rows.OrderByDescending(key, comparer) : rows.OrderBy(key, comparer))
                    .ThenBy(o => Store.Int(o, "ID")).ToList();
                vendor.CachedOrders = Page(sorted, ref paging).Select(o => (IOrder)ToOrder(o)).ToList();
            });
            refPaging = paging;
            return rc;
        }

        public FdbReturnCode HaspGetOrderData(ref IOrder refOrder, IVendor inVendor)
        {
            IOrder given = refOrder;
            Order order = null;
            FdbReturnCode rc = Call(() =>
            {
                XElement row = given == null ? null : OrderRow(given.ID);
                if (row == null)
                    return FdbReturnCode.FDB_ORDER_DOES_NOT_EXIST;
                order = ToOrder(row);
                return FdbReturnCode.FDB_SUCCESS;
            });
            if (order != null)
                CopyOrder(order, given);
            return rc;
        }

        public FdbReturnCode HaspGetOrderData(int inOrderId, out IOrder outOrder)
        {
            Order order = null;
            FdbReturnCode rc = Call(() =>
            {
                XElement row = OrderRow(inOrderId);
                if (row == null)
                    return FdbReturnCode.FDB_ORDER_DOES_NOT_EXIST;
                order = ToOrder(row);
                return FdbReturnCode.FDB_SUCCESS;
            });
            outOrder = order;
            return rc;
        }

        #endregion

        #region Add, edit, delete

        /// <summary>Adds an order (state open) with the products, free parameters and exclusions put on the object.</summary>
        public FdbReturnCode HaspInsertOrder(ref IOrder refOrder, ref IVendor refVendor)
        {
            IOrder order = refOrder;
            IVendor vendor = refVendor;
            return Call(() =>
            {
                if (!MayEditOrders())
                    return FdbReturnCode.FDB_SERVER_INSUFFICIENT_PRIVILEGES;
                if (order == null || vendor == null || _store.Row("Vendors", vendor.VendorID) == null)
                    return FdbReturnCode.FDB_VENDOR_DOES_NOT_EXIST;
                int id = _store.NextId("Orders");
                XElement row = new XElement("Order");
                Store.Set(row, "ID", id);
                Store.Set(row, "VendorID", vendor.VendorID);
                Store.Set(row, "Status", OrderStatusType.kOrderStatusOpened);
                Store.Set(row, "Date", Store.Now());
                FdbReturnCode rc = WriteOrder(row, order);
                if (rc != FdbReturnCode.FDB_SUCCESS)
                    return rc;
                _store.Table("Orders").Add(row);
                order.ID = id;
                order.VendorID = vendor.VendorID;
                order.Status = OrderStatusType.kOrderStatusOpened;
                order.CreationDate = Store.Str(row, "Date");
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
        }

        /// <summary>Takes an open order's edit lock; the products added after it replace the stored ones.</summary>
        public FdbReturnCode HaspBeginUpdateOrder(ref IOrder refOrder)
        {
            IOrder order = refOrder;
            return Call(() =>
            {
                XElement row = order == null ? null : OrderRow(order.ID);
                if (row == null)
                    return FdbReturnCode.FDB_ORDER_DOES_NOT_EXIST;
                if (OrderStatus(row) != OrderStatusType.kOrderStatusOpened)
                    return FdbReturnCode.FDB_SERVER_ORDER_ALLREADY_DISTRIBUTED_CANT_UPDATE;
                FdbReturnCode rc = Lock(OrderLock(order.ID), FdbReturnCode.FDB_ORDER_LOCKED_IN_EDIT);
                if (rc != FdbReturnCode.FDB_SUCCESS)
                    return rc;
                Order own = order as Order;
                if (own != null)
                {
                    own.ProductSequences = new Dictionary<int, int>();
                    own.FreeParameters = new Dictionary<KeyValuePair<int, int>, string>();
                }
                order.ExcludedFeatures = new List<ExcludedFeature>();
                return FdbReturnCode.FDB_SUCCESS;
            });
        }

        /// <summary>Saves an open order held in edit and releases the lock.</summary>
        public FdbReturnCode HaspUpdateOrder(ref IOrder refOrder, ref IVendor refVendor)
        {
            IOrder order = refOrder;
            return Call(() =>
            {
                XElement row;
                FdbReturnCode rc = OrderToChange(MayEditOrders(), order?.ID, out row);
                if (rc != FdbReturnCode.FDB_SUCCESS)
                    return rc;
                if (!HeldBySelf(OrderLock(order.ID)))
                    return FdbReturnCode.FDB_ORDER_NOT_IN_EDIT_MODE;
                if (OrderStatus(row) != OrderStatusType.kOrderStatusOpened)
                    return FdbReturnCode.FDB_SERVER_ORDER_ALLREADY_DISTRIBUTED_CANT_UPDATE;
                rc = WriteOrder(row, order);
                if (rc != FdbReturnCode.FDB_SUCCESS)
                    return rc;
                Unlock(OrderLock(order.ID));
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
        }

        /// <summary>Releases the edit lock and brings the object back to what is stored.</summary>
        public FdbReturnCode HaspEndUpdateOrder(ref IOrder refOrder)
        {
            IOrder order = refOrder;
            Order stored = null;
            FdbReturnCode rc = Call(() =>
            {
                XElement row = order == null ? null : OrderRow(order.ID);
                if (row == null)
                    return FdbReturnCode.FDB_ORDER_DOES_NOT_EXIST;
                FdbReturnCode ended = EndEdit(OrderLock(order.ID), FdbReturnCode.FDB_ORDER_NOT_IN_EDIT_MODE);
                if (ended == FdbReturnCode.FDB_SUCCESS)
                    stored = ToOrder(row);
                return ended;
            });
            if (stored != null)
                CopyOrder(stored, order);
            return rc;
        }

        public FdbReturnCode HaspDeleteOrder(List<IOrder> inOrders, ref IVendor refVendor)
        {
            return Call(() =>
            {
                foreach (IOrder order in inOrders ?? new List<IOrder>())
                {
                    FdbReturnCode rc = DeleteOrder(order == null ? 0 : order.ID);
                    if (rc != FdbReturnCode.FDB_SUCCESS)
                        return rc;
                }
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
        }

        public FdbReturnCode HaspDeleteOrder(int inOrderId)
        {
            return Call(() => DeleteOrder(inOrderId), true);
        }

        /// <summary>Deletes an open order (the client unfinalizes first); the keys attached to it are let go.</summary>
        private FdbReturnCode DeleteOrder(int inOrderId)
        {
            XElement row;
            FdbReturnCode rc = OrderToChange(MayEditOrders(), inOrderId, out row);
            if (rc != FdbReturnCode.FDB_SUCCESS)
                return rc;
            if (OrderStatus(row) != OrderStatusType.kOrderStatusOpened || row.Elements("Key").Any(k => Store.Bool(k, "Produced")))
                return FdbReturnCode.FDB_SERVER_ORDER_ALLREADY_DISTRIBUTED_CANT_DELETE;
            if (LockedByOther(OrderLock(inOrderId)))
                return FdbReturnCode.FDB_ORDER_LOCKED_IN_EDIT;
            foreach (XElement key in _store.Rows("Keys"))
                key.Elements("Pending").Where(p => Store.Int(p, "OrderID") == inOrderId).Remove();
            row.Remove();
            return FdbReturnCode.FDB_SUCCESS;
        }

        /// <summary>Takes the customer off a stored open order.</summary>
        public FdbReturnCode HaspRemoveCustormerFromOrder(int inOrderId)
        {
            return Call(() =>
            {
                XElement row;
                FdbReturnCode rc = OrderToChange(MayEditOrders(), inOrderId, out row);
                if (rc != FdbReturnCode.FDB_SUCCESS)
                    return rc;
                if (OrderStatus(row) != OrderStatusType.kOrderStatusOpened)
                    return FdbReturnCode.FDB_SERVER_ORDER_ALLREADY_DISTRIBUTED_CANT_UPDATE;
                Store.Set(row, "CustomerID", 0);
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
        }

        #endregion

        #region Products, free parameters, exclusions (on the order object; saved with it)

        public FdbReturnCode HaspAddProductToOrder(ref IProduct refProduct, int inSequence, ref IOrder refOrder)
        {
            IProduct product = refProduct;
            Order order = refOrder as Order;
            if (product == null || order == null)
                return FdbReturnCode.FDB_INVALID_ORDER;
            return Call(() =>
            {
                XElement row = ProductRow(product.ID);
                if (row == null)
                    return FdbReturnCode.FDB_PRODUCT_DOES_NOT_EXIST;
                if (Store.Enum(row, "Status", StatusType.New) == StatusType.Obsolete)
                    return FdbReturnCode.FDB_SERVER_SPECIFIED_PARAMETER_ISNT_VALID;
                order.ProductSequences[product.ID] = inSequence;
                return FdbReturnCode.FDB_SUCCESS;
            });
        }

        /// <summary>Adds one "Key=>Value" pair to the free parameters of a product's feature in the order.</summary>
        public FdbReturnCode HaspAddFreeParameterToOrder(int inFeatureId, string inValue, ref IProduct refProduct, ref IOrder refOrder)
        {
            Order order = refOrder as Order;
            IProduct product = refProduct;
            if (product == null || order == null)
                return FdbReturnCode.FDB_INVALID_ORDER;
            if (!order.ProductSequences.ContainsKey(product.ID))
                return FdbReturnCode.FDB_SERVER_PRODUCT_NOT_EMBEDDED_IN_ORDER;
            if (string.IsNullOrEmpty(inValue))
                return FdbReturnCode.FDB_SERVER_PARAMETER_CANT_BE_EMPTY;
            FdbReturnCode rc = HaspValidateSession();
            if (rc != FdbReturnCode.FDB_SUCCESS)
                return rc;
            KeyValuePair<int, int> key = new KeyValuePair<int, int>(product.ID, inFeatureId);
            string current;
            order.FreeParameters[key] = order.FreeParameters.TryGetValue(key, out current) && current.Length > 0
                ? current + "," + inValue : inValue;
            return FdbReturnCode.FDB_SUCCESS;
        }

        /// <summary>Leaves an excludable feature out of (or puts it back into) a product of the order.</summary>
        public FdbReturnCode HaspAddExcludeFeatureToOrder(int inProductId, uint inFeatureIdentifier, ref IOrder refOrder, bool inExcluded)
        {
            IOrder order = refOrder;
            if (order == null)
                return FdbReturnCode.FDB_INVALID_ORDER;
            FdbReturnCode rc = HaspValidateSession();
            if (rc != FdbReturnCode.FDB_SUCCESS)
                return rc;
            if (order.ExcludedFeatures == null)
                order.ExcludedFeatures = new List<ExcludedFeature>();
            order.ExcludedFeatures.RemoveAll(e => e.ProductID == inProductId && e.FeatureID == (int)inFeatureIdentifier);
            if (inExcluded)
                order.ExcludedFeatures.Add(new ExcludedFeature { ProductID = inProductId, FeatureID = (int)inFeatureIdentifier });
            return FdbReturnCode.FDB_SUCCESS;
        }

        #endregion

        #region Order memory

        /// <summary>The order's own contents for free segments of its products' memories.</summary>
        public FdbReturnCode HaspGetOrderFreeMemorySegments(int inOrderId, out List<IMemorySegment> outSegments)
        {
            List<IMemorySegment> segments = new List<IMemorySegment>();
            FdbReturnCode rc = Call(() =>
            {
                XElement row = OrderRow(inOrderId);
                if (row == null)
                    return inOrderId == 0 ? FdbReturnCode.FDB_SUCCESS : FdbReturnCode.FDB_ORDER_DOES_NOT_EXIST;
                foreach (XElement segment in row.Elements("Segment"))
                {
                    XElement productSegment = ProductSegment(Store.Int(segment, "ID"));
                    segments.Add(new MemorySegment
                    {
                        SegmentID = Store.Int(segment, "ID"),
                        OrderMemorySegmentID = Store.Int(segment, "ID"),
                        MemoryID = Store.Int(segment, "MemoryID"),
                        MemoryOffset = Store.Int(segment, "Offset"),
                        MemorySize = Store.Int(segment, "Size"),
                        MemoryData = Store.Str(segment, "Data"),
                        ProductMemoryData = productSegment == null ? string.Empty : Store.Str(productSegment, "Data"),
                        MemorySegmentName = productSegment == null ? string.Empty : Store.Str(productSegment, "Name"),
                        IsFreeMemory = true
                    });
                }
                return FdbReturnCode.FDB_SUCCESS;
            });
            outSegments = segments;
            return rc;
        }

        private XElement ProductSegment(int inSegmentId)
        {
            return _store.Rows("Products").SelectMany(p => p.Elements("Memory")).SelectMany(m => m.Elements("Segment"))
                .FirstOrDefault(s => Store.Int(s, "ID") == inSegmentId);
        }

        /// <summary>
        /// Changes the order's memory: each entry of inDeleted clears the order's contents of that memory, then
        /// each entry of inAdded sets the contents of a free product segment (by segment ID).
        /// </summary>
        public FdbReturnCode HaspUpdateOrderFreeMemories(ref IOrder refOrder, List<IMemorySegment> inDeleted, List<IMemorySegment> inAdded)
        {
            IOrder order = refOrder;
            return Call(() =>
            {
                XElement row;
                FdbReturnCode rc = OrderToChange(MayEditOrders(), order?.ID, out row);
                if (rc != FdbReturnCode.FDB_SUCCESS)
                    return rc;
                if (OrderStatus(row) != OrderStatusType.kOrderStatusOpened)
                    return FdbReturnCode.FDB_SERVER_ORDER_ALLREADY_DISTRIBUTED_CANT_UPDATE;
                foreach (IMemorySegment deleted in inDeleted ?? new List<IMemorySegment>())
                    row.Elements("Segment").Where(s => Store.Int(s, "MemoryID") == deleted.MemoryID).Remove();
                HashSet<int> products = new HashSet<int>(row.Elements("Product").Select(p => Store.Int(p, "ID")));
                foreach (IMemorySegment added in inAdded ?? new List<IMemorySegment>())
                {
                    XElement productSegment = ProductSegment(added.SegmentID);
                    if (productSegment == null || !Store.Bool(productSegment, "Free")
                            || !products.Contains(Store.Int(productSegment.Parent.Parent, "ID")))
                        return FdbReturnCode.FDB_SERVER_PRODUCT_NOT_EMBEDDED_IN_ORDER;
                    string data = added.MemoryData ?? string.Empty;
                    row.Elements("Segment").Where(s => Store.Int(s, "ID") == added.SegmentID).Remove();
                    row.Add(new XElement("Segment", new XAttribute("ID", added.SegmentID),
                        new XAttribute("MemoryID", Store.Int(productSegment.Parent, "ID")),
                        new XAttribute("Offset", Store.Int(productSegment, "Offset")),
                        new XAttribute("Size", Store.Int(productSegment, "Size")), new XAttribute("Data", data)));
                }
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
        }

        #endregion

        #region Finalize, unfinalize

        public FdbReturnCode HaspFinalizeOrder(ref IOrder refOrder)
        {
            List<int> excluded;
            return HaspFinalizeOrder(ref refOrder, out excluded);
        }

        /// <summary>
        /// Open to finalized. Refused with no products, with no keys to make, with keys to update not all
        /// located, when a product is left with every feature excluded (its IDs returned), or when no key model
        /// suits every product's lock type.
        /// </summary>
        public FdbReturnCode HaspFinalizeOrder(ref IOrder refOrder, out List<int> outExcludedProducts)
        {
            IOrder order = refOrder;
            List<int> excludedProducts = new List<int>();
            FdbReturnCode rc = Call(() =>
            {
                XElement row;
                FdbReturnCode result = OrderToChange(MayEditOrders(), order?.ID, out row);
                if (result != FdbReturnCode.FDB_SUCCESS)
                    return result;
                if (OrderStatus(row) != OrderStatusType.kOrderStatusOpened)
                    return FdbReturnCode.FDB_SERVER_COULD_NOT_FINALIZE_ORDER_ALLREADY_FINALIZED;
                if (LockedByOther(OrderLock(order.ID)))
                    return FdbReturnCode.FDB_ORDER_LOCKED_IN_EDIT;
                List<XElement> products = row.Elements("Product").Select(p => ProductRow(Store.Int(p, "ID"))).Where(p => p != null).ToList();
                if (products.Count == 0)
                    return FdbReturnCode.FDB_SERVER_COULD_NOT_FINALIZE_ORDER_NO_PRODUCTS;
                OrderType type = Store.Enum(row, "Type", OrderType.kOrderProductionKeys);
                if (type == OrderType.kOrderProductionKeys && Store.Int(row, "KeyCount") <= 0)
                    return FdbReturnCode.FDB_SERVER_COULD_NOT_FINALIZE_ORDER_NO_KEYS;
                if (type == OrderType.kOrderUpdateKeys && row.Elements("Key").Count() < Math.Max(1, Store.Int(row, "KeyCount")))
                    return FdbReturnCode.FDB_INSUFF_C2V_KEYS;
                foreach (XElement product in products)
                {
                    int id = Store.Int(product, "ID");
                    List<int> features = product.Elements("Feature").Select(f => Store.Int(f, "ID")).ToList();
                    if (features.Count > 0 && features.All(f => row.Elements("Exclude")
                            .Any(e => Store.Int(e, "Product") == id && Store.Int(e, "Feature") == f)))
                        excludedProducts.Add(id);
                }
                if (excludedProducts.Count > 0)
                    return FdbReturnCode.FDB_RESTRICTIVE_USAGE_EXCLUDED_FEATURE;
                if (AllowedKeyTypes(row).Count == 0)
                    return FdbReturnCode.FDB_SERVER_FINALIZE_ORDER_FAILED_COLLISION_BETWEEN_ORDER_AND_PRODUCTS_LOCK_TYPES;
                Store.Set(row, "Status", OrderStatusType.kOrderStatusFinalized);
                order.Status = OrderStatusType.kOrderStatusFinalized;
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
            outExcludedProducts = excludedProducts;
            return rc;
        }

        public FdbReturnCode HaspUnFinalizeOrder(ref IOrder refOrder)
        {
            IOrder order = refOrder;
            FdbReturnCode rc = HaspUnFinalizeOrder(order == null ? 0 : order.ID);
            if (rc == FdbReturnCode.FDB_SUCCESS)
                order.Status = OrderStatusType.kOrderStatusOpened;
            return rc;
        }

        /// <summary>Finalized back to open, while nothing has been produced for it.</summary>
        public FdbReturnCode HaspUnFinalizeOrder(int inOrderId)
        {
            return Call(() =>
            {
                XElement row;
                FdbReturnCode rc = OrderToChange(MayEditOrders(), inOrderId, out row);
                if (rc != FdbReturnCode.FDB_SUCCESS)
                    return rc;
                OrderStatusType status = OrderStatus(row);
                if (status == OrderStatusType.kOrderStatusOpened)
                    return FdbReturnCode.FDB_SUCCESS;
                if (status != OrderStatusType.kOrderStatusFinalized || row.Elements("Key").Any(k => Store.Bool(k, "Produced"))
                        || row.Elements("ProductKey").Any())
                    return FdbReturnCode.FDB_SERVER_CAN_NOT_UNFINALIZE_ORDER;
                Store.Set(row, "Status", OrderStatusType.kOrderStatusOpened);
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
        }

        #endregion

        #region Keys of orders

        /// <summary>Key types (IDs) that every product of the order can be locked to.</summary>
        private List<int> AllowedKeyTypes(XElement inOrder)
        {
            bool hl = true, sl = true;
            foreach (XElement product in inOrder.Elements("Product").Select(p => ProductRow(Store.Int(p, "ID"))).Where(p => p != null))
            {
                ProductLockType lockType = (ProductLockType)Store.Int(product, "LockType");
                hl &= lockType == ProductLockType.HL || lockType == ProductLockType.HL_SL;
                sl &= lockType == ProductLockType.SL || lockType == ProductLockType.HL_SL;
            }
            return KeyModels.Keys.Where(id => id == SLKeyType ? sl : hl).ToList();
        }

        private static KeyType ToKeyType(int inId)
        {
            return new KeyType { ID = inId, Name = KeyModels[inId].Value, KeyHardwareType = KeyHardwareType.mars };
        }

        private Key ToKey(XElement inRow)
        {
            XElement vendor = _store.Row("Vendors", Store.Int(inRow, "VendorID"));
            return new Key
            {
                ID = Store.Int(inRow, "ID"),
                KeyIdentifier = ulong.Parse(Store.Str(inRow, "Identifier"), System.Globalization.CultureInfo.InvariantCulture),
                KeyType = Store.Int(inRow, "KeyType"),
                BatchCode = vendor == null ? string.Empty : Store.Str(vendor, "BatchCode"),
                CreationDate = Store.Str(inRow, "Date"),
                ProductionComment = Store.Str(inRow, "Comment")
            };
        }

        private XElement KeyRow(string inIdentifier)
        {
            return _store.Rows("Keys").FirstOrDefault(k => Store.Str(k, "Identifier") == inIdentifier);
        }

        /// <summary>The keys attached to (update orders), produced by or activated with the order's product keys; an empty list when none.</summary>
        public FdbReturnCode HASPGetOrderKeysList(int inOrderId, out List<IKey> outKeys)
        {
            List<IKey> keys = new List<IKey>();
            FdbReturnCode rc = Call(() =>
            {
                XElement row = OrderRow(inOrderId);
                if (row == null)
                    return FdbReturnCode.FDB_ORDER_DOES_NOT_EXIST;
                keys = row.Elements("Key").Select(k => _store.Row("Keys", Store.Int(k, "ID")))
                    .Concat(row.Elements("ProductKey").Elements("Activation").Select(a => KeyRow(Store.Str(a, "Key")))).Where(k => k != null)
                    .Distinct().Select(k => (IKey)ToKey(k)).ToList();
                return FdbReturnCode.FDB_SUCCESS;
            });
            outKeys = keys;
            return rc;
        }

        /// <summary>Attaches keys this server knows (by ID or key identifier) to an open update order.</summary>
        public FdbReturnCode HASPAddKeysToOrder(int inOrderId, List<IKey> inKeys)
        {
            return Call(() =>
            {
                XElement row;
                FdbReturnCode rc = OrderToChange(MayEditOrders(), inOrderId, out row);
                if (rc != FdbReturnCode.FDB_SUCCESS)
                    return rc;
                if (OrderStatus(row) != OrderStatusType.kOrderStatusOpened)
                    return FdbReturnCode.FDB_SERVER_ORDER_ALLREADY_DISTRIBUTED_CANT_UPDATE;
                foreach (IKey key in inKeys ?? new List<IKey>())
                {
                    XElement keyRow = (key.ID > 0 ? _store.Row("Keys", key.ID) : null)
                        ?? KeyRow(key.KeyIdentifier.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    if (keyRow == null)
                        return FdbReturnCode.RC_FDB_SERVER_KEY_NOT_FOUND;
                    if (Store.Int(keyRow, "VendorID") != Store.Int(row, "VendorID"))
                        return FdbReturnCode.FDB_SERVER_KEY_AND_ORDER_MISMATCH;
                    int keyId = Store.Int(keyRow, "ID");
                    if (row.Elements("Key").Any(k => Store.Int(k, "ID") == keyId))
                        return FdbReturnCode.FDB_SERVER_KEY_IS_ALLREADY_ASSOCIATED_WITH_ORDER;
                    row.Add(new XElement("Key", new XAttribute("ID", keyId), new XAttribute("Produced", "false")));
                }
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
        }

        public FdbReturnCode HaspRemoveKeyFromOrder(int inOrderId, List<IKey> inKeys)
        {
            return Call(() =>
            {
                XElement row;
                FdbReturnCode rc = OrderToChange(MayEditOrders(), inOrderId, out row);
                if (rc != FdbReturnCode.FDB_SUCCESS)
                    return rc;
                foreach (IKey key in inKeys ?? new List<IKey>())
                {
                    XElement entry = row.Elements("Key").FirstOrDefault(k => Store.Int(k, "ID") == key.ID);
                    if (entry == null)
                        return FdbReturnCode.FDB_KEY_DONT_EXIST;
                    if (Store.Bool(entry, "Produced"))
                        return FdbReturnCode.FDB_SERVER_KEY_ACTIVATED_CANNOT_REMOVE_FROM_ORDER;
                    entry.Remove();
                }
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
        }

        /// <summary>The key models the order's products can be produced on.</summary>
        public FdbReturnCode HaspGetOrderAvailableKeys(int inOrderId, out List<KeyType> outKeyTypes)
        {
            List<KeyType> types = new List<KeyType>();
            FdbReturnCode rc = Call(() =>
            {
                XElement row = OrderRow(inOrderId);
                if (row == null)
                    return FdbReturnCode.FDB_ORDER_DOES_NOT_EXIST;
                types = AllowedKeyTypes(row).Select(ToKeyType).ToList();
                return FdbReturnCode.FDB_SUCCESS;
            });
            outKeyTypes = types;
            return rc;
        }

        public FdbReturnCode HaspGetOrderProducedKeysNumber(int inOrderId, out int outCount)
        {
            int count = 0;
            FdbReturnCode rc = Call(() =>
            {
                XElement row = OrderRow(inOrderId);
                if (row == null)
                    return FdbReturnCode.FDB_ORDER_DOES_NOT_EXIST;
                count = row.Elements("Key").Count(k => Store.Bool(k, "Produced"));
                return FdbReturnCode.FDB_SUCCESS;
            });
            outCount = count;
            return rc;
        }

        /// <summary>A key this server has produced or seen, by its key identifier.</summary>
        public FdbReturnCode HASPGetKeyData(ulong inKeyIdentifier, out IKey outKey)
        {
            IKey key = null;
            FdbReturnCode rc = Call(() =>
            {
                XElement row = KeyRow(inKeyIdentifier.ToString(System.Globalization.CultureInfo.InvariantCulture));
                if (row == null)
                    return FdbReturnCode.FDB_SERVER_KEY_NOT_FOUND;
                key = ToKey(row);
                return FdbReturnCode.FDB_SUCCESS;
            });
            outKey = key;
            return rc;
        }

        public FdbReturnCode HaspGetKeyTypeByID(int inKeyTypeId, out KeyType outKeyType)
        {
            KeyType type = KeyModels.ContainsKey(inKeyTypeId) ? ToKeyType(inKeyTypeId) : null;
            FdbReturnCode rc = Call(() => type == null ? FdbReturnCode.FDB_SERVER_INVALID_KEY_MODEL_FOUND : FdbReturnCode.FDB_SUCCESS);
            outKeyType = rc == FdbReturnCode.FDB_SUCCESS ? type : null;
            return rc;
        }

        #endregion
    }
}
