// Stand-in for the order/licence server and its client library (Aladdin.VendorCenter.FactoryDB):
// a vendor's catalogue: features, products (with their features' licence scripts, memories and segments,
// channels), product scopes.
// Store: <Feature ID (= Identifier) VendorID Name Description Status Version Test AutoCreated />;
// <Product ID VendorID Name Description ExternalData Type Status LockType CloneProtection Scope Test AutoCreated
//   ForceIntroduced Date> with <Feature ID License Excludable /> and <Memory ID Name Type FileName> holding
//   <Segment ID Offset Size Data Name Description Color Free /> children. A product's channels are the
//   channels whose Products list holds it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Aladdin.VendorCenter.FactoryDB
{
    public partial class HaspSrmDB
    {
        private const uint MaxFeatureIdentifier = 65471;

        private static string ProductLock(int inId)
        {
            return "Product:" + inId;
        }

        private bool MayEditCatalogue()
        {
            return Has((int)FDBPERMISIONS.POLLER);
        }

        /// <summary>The next number of a server-wide counter (memory and segment IDs).</summary>
        private int NextSerial(string inName)
        {
            int next = Store.Int(_store.Settings, "Last" + inName) + 1;
            Store.Set(_store.Settings, "Last" + inName, next);
            return next;
        }

        private static bool InFilter<T>(List<T> inFilter, T inValue) where T : struct
        {
            return inFilter == null || inFilter.Count == 0 || inFilter.Contains(inValue)
                || inFilter.Any(s => Convert.ToInt32(s) == 0);
        }

        /// <summary>Whether another row of the vendor's table has this name (a name is unique per vendor, in any case).</summary>
        private bool NameTaken(string inTable, XElement inRow, string inName)
        {
            int vendorId = Store.Int(inRow, "VendorID");
            return _store.Rows(inTable).Any(r => r != inRow && Store.Int(r, "VendorID") == vendorId
                                                 && string.Equals(Store.Str(r, "Name"), inName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The field names a list search looks in: the comma-separated SearchFields, inDefault when none are given.</summary>
        private static string[] SearchFields(PagingData inPaging, string inDefault)
        {
            return (string.IsNullOrEmpty(inPaging.SearchFields) ? inDefault : inPaging.SearchFields)
                .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// The page of sorted rows that inPaging asks for: PageSize rows (all when 0) from StartRow, or the page holding
        /// the row ContainId. Sets its TotalRows, StartRow and CurrentPage.
        /// </summary>
        private static IEnumerable<XElement> Page(List<XElement> inSorted, ref PagingData inPaging)
        {
            inPaging.TotalRows = (uint)inSorted.Count;
            int pageSize = inPaging.PageSize > 0 ? (int)inPaging.PageSize : Math.Max(inSorted.Count, 1);
            int start = inPaging.StartRow > 0 ? (int)inPaging.StartRow - 1 : 0;
            int containId = inPaging.ContainId;
            int containing = containId > 0 ? inSorted.FindIndex(r => Store.Int(r, "ID") == containId) : -1;
            if (containing >= 0)
                start = containing / pageSize * pageSize;
            inPaging.StartRow = (uint)start + 1;
            inPaging.CurrentPage = (uint)(start / pageSize) + 1;
            return inSorted.Skip(start).Take(pageSize);
        }

        /// <summary>The vendor object to fill: the caller's own when it is one of ours, else a copy read from the store.</summary>
        private Vendor VendorToFill(IVendor inVendor)
        {
            Vendor vendor = inVendor as Vendor;
            if (vendor != null)
                return vendor;
            XElement row = inVendor == null ? null : _store.Row("Vendors", inVendor.VendorID);
            return row == null ? null : ToVendorWithCounts(row);
        }

        /// <summary>A call that fills one of the vendor's lists on the object VendorToFill gives, which is handed back.</summary>
        private FdbReturnCode FillVendor(ref IVendor refVendor, Action<Vendor> inFill)
        {
            Vendor vendor = null;
            IVendor given = refVendor;
            FdbReturnCode rc = Call(() =>
            {
                vendor = VendorToFill(given);
                if (vendor == null)
                    return FdbReturnCode.FDB_VENDOR_DOES_NOT_EXIST;
                inFill(vendor);
                return FdbReturnCode.FDB_SUCCESS;
            });
            if (vendor != null)
                refVendor = vendor;
            return rc;
        }

        #region Features

        private static Feature ToFeature(XElement inRow)
        {
            return new Feature
            {
                ID = Store.Int(inRow, "ID"),
                Identifier = (uint)Store.Int(inRow, "ID"),
                VendorID = Store.Int(inRow, "VendorID"),
                Name = Store.Str(inRow, "Name"),
                Description = Store.Str(inRow, "Description"),
                Status = Store.Enum(inRow, "Status", StatusType.New),
                Version = Store.Enum(inRow, "Version", FeatureVersions.HaspSRM),
                Test = Store.Bool(inRow, "Test"),
                AutoCreated = Store.Bool(inRow, "AutoCreated")
            };
        }

        private XElement FeatureRow(int inVendorId, int inId)
        {
            return _store.Rows("Features").FirstOrDefault(f => Store.Int(f, "VendorID") == inVendorId && Store.Int(f, "ID") == inId);
        }

        private bool FeatureInProducts(int inVendorId, int inId)
        {
            return _store.Rows("Products").Any(p => Store.Int(p, "VendorID") == inVendorId
                                                    && p.Elements("Feature").Any(f => Store.Int(f, "ID") == inId));
        }

        public FdbReturnCode HaspGetFeatures(ref IVendor refVendor, bool inAllowImports)
        {
            return HaspGetFeatures(null, ref refVendor, inAllowImports);
        }

        /// <summary>Fills the vendor's feature list (those of the given states; imported ones only when allowed).</summary>
        public FdbReturnCode HaspGetFeatures(List<StatusType> inStatuses, ref IVendor refVendor, bool inAllowImports)
        {
            return FillVendor(ref refVendor, vendor =>
            {
                vendor.CachedFeatures = _store.Rows("Features")
                    .Where(f => Store.Int(f, "VendorID") == vendor.VendorID && (inAllowImports || !Store.Bool(f, "AutoCreated")))
                    .Select(f => (IFeature)ToFeature(f)).Where(f => InFilter(inStatuses, f.Status))
                    .OrderBy(f => f.Identifier).ToList();
                vendor.FeaturesCount = _store.Rows("Features").Count(f => Store.Int(f, "VendorID") == vendor.VendorID);
            });
        }

        /// <summary>
        /// Checks that a feature number is free for the vendor; a taken number, or one outside 1..65471, is not available
        /// (FDB_FEATURE_IDENTIFIER_NOT_AVAILABLE, the answer the feature dialog asks about) and the next free one is suggested.
        /// </summary>
        public FdbReturnCode HASPValidateFeatureIdentifier(uint inIdentifier, int inVendorId, out uint outSuggested)
        {
            uint suggested = inIdentifier;
            FdbReturnCode rc = Call(() =>
            {
                HashSet<int> taken = new HashSet<int>(_store.Rows("Features").Where(f => Store.Int(f, "VendorID") == inVendorId)
                    .Select(f => Store.Int(f, "ID")));
                uint free = inIdentifier >= 1 && inIdentifier <= MaxFeatureIdentifier ? inIdentifier : 1;
                while (free <= MaxFeatureIdentifier && taken.Contains((int)free))
                    free++;
                if (free > MaxFeatureIdentifier)
                    for (free = 1; free <= MaxFeatureIdentifier && taken.Contains((int)free); free++) { }
                if (inIdentifier >= 1 && inIdentifier <= MaxFeatureIdentifier && !taken.Contains((int)inIdentifier))
                    return FdbReturnCode.FDB_SUCCESS;
                suggested = free;
                return FdbReturnCode.FDB_FEATURE_IDENTIFIER_NOT_AVAILABLE;
            });
            outSuggested = suggested;
            return rc;
        }

        private FdbReturnCode WriteFeature(XElement inRow, IFeature inFeature)
        {
            if (string.IsNullOrEmpty(inFeature.Name))
                return FdbReturnCode.FDB_SERVER_PARAMETER_CANT_BE_EMPTY;
            if (NameTaken("Features", inRow, inFeature.Name))
                return FdbReturnCode.FDB_FEATURE_NAME_IS_NOT_UNIQUE;
            Store.Set(inRow, "Name", inFeature.Name);
            Store.Set(inRow, "Description", inFeature.Description);
            Store.Set(inRow, "Version", inFeature.Version);
            Store.Set(inRow, "Test", inFeature.Test);
            return FdbReturnCode.FDB_SUCCESS;
        }

        /// <summary>Adds a feature under its identifier (which is also its ID), state New.</summary>
        public FdbReturnCode HaspInsertFeature(ref IFeature refFeature, ref IVendor refVendor)
        {
            IFeature feature = refFeature;
            IVendor vendor = refVendor;
            return Call(() =>
            {
                if (!MayEditCatalogue())
                    return FdbReturnCode.FDB_SERVER_INSUFFICIENT_PRIVILEGES;
                if (feature == null || vendor == null || _store.Row("Vendors", vendor.VendorID) == null)
                    return FdbReturnCode.FDB_VENDOR_DOES_NOT_EXIST;
                if (feature.Identifier < 1 || feature.Identifier > MaxFeatureIdentifier)
                    return FdbReturnCode.FDB_SERVER_SPECIFIED_PARAMETER_ISNT_VALID;
                if (FeatureRow(vendor.VendorID, (int)feature.Identifier) != null)
                    return FdbReturnCode.FDB_SERVER_FEATURE_IDENTIFIER_IS_NOT_UNIQUE;
                XElement row = new XElement("Feature");
                Store.Set(row, "ID", (int)feature.Identifier);
                Store.Set(row, "VendorID", vendor.VendorID);
                Store.Set(row, "Status", StatusType.New);
                Store.Set(row, "AutoCreated", feature.AutoCreated);
                FdbReturnCode rc = WriteFeature(row, feature);
                if (rc != FdbReturnCode.FDB_SUCCESS)
                    return rc;
                _store.Table("Features").Add(row);
                feature.ID = (int)feature.Identifier;
                feature.VendorID = vendor.VendorID;
                feature.Status = StatusType.New;
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
        }

        /// <summary>Saves a feature's name, description, version and test flag; its number only while no product holds it.</summary>
        public FdbReturnCode HaspUpdateFeature(IFeature inFeature)
        {
            return Call(() =>
            {
                if (!MayEditCatalogue())
                    return FdbReturnCode.FDB_SERVER_INSUFFICIENT_PRIVILEGES;
                XElement row = inFeature == null ? null : FeatureRow(inFeature.VendorID, inFeature.ID);
                if (row == null)
                    return FdbReturnCode.FDB_FEATURE_DOES_NOT_EXIST;
                if (inFeature.Identifier != (uint)inFeature.ID)
                {
                    if (FeatureInProducts(inFeature.VendorID, inFeature.ID))
                        return FdbReturnCode.FDB_SERVER_FEATURE_EMBEDDED_IN_PRODUCT_CANT_UPDATE;
                    if (inFeature.Identifier < 1 || inFeature.Identifier > MaxFeatureIdentifier)
                        return FdbReturnCode.FDB_SERVER_SPECIFIED_PARAMETER_ISNT_VALID;
                    if (FeatureRow(inFeature.VendorID, (int)inFeature.Identifier) != null)
                        return FdbReturnCode.FDB_SERVER_FEATURE_IDENTIFIER_IS_NOT_UNIQUE;
                }
                FdbReturnCode rc = WriteFeature(row, inFeature);
                if (rc != FdbReturnCode.FDB_SUCCESS)
                    return rc;
                Store.Set(row, "ID", (int)inFeature.Identifier);
                inFeature.ID = (int)inFeature.Identifier;
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
        }

        /// <summary>Deletes a feature that no product holds.</summary>
        public FdbReturnCode HaspDeleteFeature(IFeature inFeature, ref IVendor refVendor)
        {
            return Call(() =>
            {
                if (!MayEditCatalogue())
                    return FdbReturnCode.FDB_SERVER_INSUFFICIENT_PRIVILEGES;
                XElement row = inFeature == null ? null : FeatureRow(inFeature.VendorID, inFeature.ID);
                if (row == null)
                    return FdbReturnCode.FDB_FEATURE_DOES_NOT_EXIST;
                if (FeatureInProducts(inFeature.VendorID, inFeature.ID))
                    return FdbReturnCode.FDB_SERVER_FEATURE_EMBEDDED_IN_PRODUCT_CANT_DELETE;
                row.Remove();
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
        }

        public FdbReturnCode HaspObsoleteFeature(ref IFeature refFeature)
        {
            return SetFeatureStatus(refFeature, true);
        }

        public FdbReturnCode HaspUnObsoleteFeature(ref IFeature refFeature)
        {
            return SetFeatureStatus(refFeature, false);
        }

        /// <summary>Obsolete: state Deleted. Restore: Active when a product holds it, else New.</summary>
        private FdbReturnCode SetFeatureStatus(IFeature inFeature, bool inObsolete)
        {
            return Call(() =>
            {
                if (!MayEditCatalogue())
                    return FdbReturnCode.FDB_SERVER_INSUFFICIENT_PRIVILEGES;
                XElement row = inFeature == null ? null : FeatureRow(inFeature.VendorID, inFeature.ID);
                if (row == null)
                    return FdbReturnCode.FDB_FEATURE_DOES_NOT_EXIST;
                StatusType status = inObsolete ? StatusType.Deleted
                    : FeatureInProducts(inFeature.VendorID, inFeature.ID) ? StatusType.Active : StatusType.New;
                Store.Set(row, "Status", status);
                inFeature.Status = status;
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
        }

        #endregion

        #region Products

        /// <summary>A product as stored, with its features, licences, memories and channels.</summary>
        private Product ToProduct(XElement inRow)
        {
            Product product = ChannelProduct(inRow);
            product.LockType = Store.Int(inRow, "LockType");
            product.CloneProtection = Store.Int(inRow, "CloneProtection");
            product.ProductScope = Store.Int(inRow, "Scope");
            product.ProductScopeName = ScopeName(product.VendorID, product.ProductScope);
            product.Test = Store.Bool(inRow, "Test");
            product.AutoCreated = Store.Bool(inRow, "AutoCreated");
            product.ForceIntroduced = Store.Bool(inRow, "ForceIntroduced");
            foreach (XElement feature in inRow.Elements("Feature"))
            {
                int id = Store.Int(feature, "ID");
                XElement featureRow = FeatureRow(product.VendorID, id);
                if (featureRow != null)
                    product.Features.Add(ToFeature(featureRow));
                product.FeatureLicenses[id] = Store.Str(feature, "License");
                if (Store.Bool(feature, "Excludable"))
                    product.ExcludableFeatures.Add(id);
            }
            foreach (XElement memoryRow in inRow.Elements("Memory"))
            {
                Memory memory = new Memory
                {
                    ID = Store.Int(memoryRow, "ID"),
                    Name = Store.Str(memoryRow, "Name"),
                    Type = Store.Int(memoryRow, "Type"),
                    MemoryFileName = Store.Str(memoryRow, "FileName")
                };
                foreach (XElement segment in memoryRow.Elements("Segment"))
                    memory.MemorySegments.Add(ToSegment(segment, memory));
                product.Memories.Add(memory);
            }
            product.HasFreeSegments = product.Memories.Any(m => m.MemorySegments.Any(s => s.IsFreeMemory));
            List<XElement> channels = _store.Rows("Channels").Where(c => Store.Ids(c, "Products").Contains(product.ID)).ToList();
            product.DistributionChannels = channels.Select(c => (IDistributionChanel)ToChannel(c, false)).ToList();
            product.ChannelsCommaSeperatedNames = string.Join(", ", channels.Select(c => Store.Str(c, "Name")));
            return product;
        }

        private static MemorySegment ToSegment(XElement inRow, IMemory inMemory)
        {
            return new MemorySegment
            {
                SegmentID = Store.Int(inRow, "ID"),
                MemoryID = inMemory.ID,
                MemoryName = inMemory.Name,
                MemoryOffset = Store.Int(inRow, "Offset"),
                MemorySize = Store.Int(inRow, "Size"),
                MemoryData = Store.Str(inRow, "Data"),
                ProductMemoryData = Store.Str(inRow, "Data"),
                MemorySegmentName = Store.Str(inRow, "Name"),
                MemorySegmentDescription = Store.Str(inRow, "Description"),
                Color = Store.Int(inRow, "Color"),
                IsFreeMemory = Store.Bool(inRow, "Free")
            };
        }

        /// <summary>A scope is named after the base product that opened it.</summary>
        private string ScopeName(int inVendorId, int inScope)
        {
            XElement owner = ScopeProducts(inVendorId, inScope).FirstOrDefault(p => OpensScope(Store.Enum(p, "Type", ProductType.BaseProduct)));
            return owner == null ? string.Empty : Store.Str(owner, "Name");
        }

        private IEnumerable<XElement> ScopeProducts(int inVendorId, int inScope)
        {
            return _store.Rows("Products").Where(p => Store.Int(p, "VendorID") == inVendorId && Store.Int(p, "Scope") == inScope);
        }

        /// <summary>Only a base product opens a scope; the others (a provisional product too) join their base product's.</summary>
        private static bool OpensScope(ProductType inType)
        {
            return inType == ProductType.BaseProduct;
        }

        private XElement ProductRow(int inId)
        {
            return _store.Row("Products", inId);
        }

        private bool ProductInOrders(int inId)
        {
            return _store.Rows("Orders").Any(o => o.Elements("Product").Any(p => Store.Int(p, "ID") == inId));
        }

        public FdbReturnCode HaspGetProducts(ref IVendor refVendor, bool inAllowImports)
        {
            return HaspGetProducts(null, ref refVendor, inAllowImports);
        }

        /// <summary>Fills the vendor's product list (those of the given states; imported ones only when allowed).</summary>
        public FdbReturnCode HaspGetProducts(List<StatusType> inStatuses, ref IVendor refVendor, bool inAllowImports)
        {
            return FillVendor(ref refVendor, vendor =>
                vendor.CachedProducts = _store.Rows("Products")
                    .Where(p => Store.Int(p, "VendorID") == vendor.VendorID && (inAllowImports || !Store.Bool(p, "AutoCreated")))
                    .Select(p => (IProduct)ToProduct(p)).Where(p => InFilter(inStatuses, p.Status)).ToList());
        }

        /// <summary>
        /// Products an order or a channel may take: Initial, the base products not obsolete; Customized, every
        /// product not obsolete; ActiveAndExpiredProducts, all of them.
        /// </summary>
        public FdbReturnCode HaspGetProductsByFilter(int inVendorId, ObjectFilter inFilter, out List<IProduct> outProducts, bool inAllowImports)
        {
            List<IProduct> products = new List<IProduct>();
            FdbReturnCode rc = Call(() =>
            {
                if (_store.Row("Vendors", inVendorId) == null)
                    return FdbReturnCode.FDB_VENDOR_DOES_NOT_EXIST;
                products = _store.Rows("Products")
                    .Where(p => Store.Int(p, "VendorID") == inVendorId && (inAllowImports || !Store.Bool(p, "AutoCreated")))
                    .Select(p => (IProduct)ToProduct(p))
                    .Where(p => inFilter == ObjectFilter.ActiveAndExpiredProducts || p.Status != StatusType.Obsolete)
                    .Where(p => inFilter != ObjectFilter.Initial || p.Type == ProductType.BaseProduct).ToList();
                return FdbReturnCode.FDB_SUCCESS;
            });
            outProducts = products;
            return rc;
        }

        /// <summary>Loads a product's features and licences, memories, channels and flags into the object.</summary>
        public FdbReturnCode HaspGetProductData(ref IProduct refProduct, IVendor inVendor)
        {
            IProduct given = refProduct;
            Product product = null;
            FdbReturnCode rc = Call(() =>
            {
                XElement row = given == null ? null : ProductRow(given.ID);
                if (row == null)
                    return FdbReturnCode.FDB_PRODUCT_DOES_NOT_EXIST;
                product = ToProduct(row);
                return FdbReturnCode.FDB_SUCCESS;
            });
            HandBack(product, ref refProduct);
            return rc;
        }

        /// <summary>Hands a product read from the store back: into the caller's object when it is one of ours, else in its place.</summary>
        private static void HandBack(Product inStored, ref IProduct refProduct)
        {
            if (inStored == null)
                return;
            Product own = refProduct as Product;
            if (own != null)
                CopyProduct(inStored, own);
            else
                refProduct = inStored;
        }

        private static void CopyProduct(Product inFrom, Product outTo)
        {
            outTo.ID = inFrom.ID;
            outTo.VendorID = inFrom.VendorID;
            outTo.Name = inFrom.Name;
            outTo.Description = inFrom.Description;
            outTo.ExternalData = inFrom.ExternalData;
            outTo.Type = inFrom.Type;
            outTo.Status = inFrom.Status;
            outTo.LockType = inFrom.LockType;
            outTo.CloneProtection = inFrom.CloneProtection;
            outTo.ProductScope = inFrom.ProductScope;
            outTo.ProductScopeName = inFrom.ProductScopeName;
            outTo.Test = inFrom.Test;
            outTo.AutoCreated = inFrom.AutoCreated;
            outTo.ForceIntroduced = inFrom.ForceIntroduced;
            outTo.HasFreeSegments = inFrom.HasFreeSegments;
            outTo.Features = inFrom.Features;
            outTo.Memories = inFrom.Memories;
            outTo.DistributionChannels = inFrom.DistributionChannels;
            outTo.ChannelsCommaSeperatedNames = inFrom.ChannelsCommaSeperatedNames;
            outTo.FeatureLicenses = inFrom.FeatureLicenses;
            outTo.ExcludableFeatures = inFrom.ExcludableFeatures;
        }

        /// <summary>
        /// Writes a product's fields, features, memories and channels. A base product opens its own scope
        /// (SCOPE_ID_TAKEN when another product has it); the others join their base product's scope.
        /// </summary>
        private FdbReturnCode WriteProduct(XElement inRow, IProduct inProduct)
        {
            int vendorId = Store.Int(inRow, "VendorID");
            int id = Store.Int(inRow, "ID");
            if (string.IsNullOrEmpty(inProduct.Name))
                return FdbReturnCode.FDB_SERVER_PARAMETER_CANT_BE_EMPTY;
            if (NameTaken("Products", inRow, inProduct.Name))
                return FdbReturnCode.FDB_PRODUCT_NAME_IS_NOT_UNIQUE;
            if (inProduct.ProductScope <= 0)
                return FdbReturnCode.FDB_SERVER_INVALID_PRODUCT_SCOPE_ID;
            bool opened = ScopeProducts(vendorId, inProduct.ProductScope)
                .Any(p => p != inRow && OpensScope(Store.Enum(p, "Type", ProductType.BaseProduct)));
            if (OpensScope(inProduct.Type) == opened)
                return opened ? FdbReturnCode.SCOPE_ID_TAKEN : FdbReturnCode.FDB_SERVER_INVALID_PRODUCT_SCOPE_ID;
            if (id != 0 && Store.Int(inRow, "Scope") != inProduct.ProductScope && ProductInOrders(id))
                return FdbReturnCode.FDB_SERVER_USED_PRODUCT_CANNOT_CHANGE_PRODUCT_SCOPE;

            Product product = inProduct as Product;
            List<IFeature> features = inProduct.Features ?? new List<IFeature>();
            foreach (IFeature feature in features)
            {
                XElement featureRow = FeatureRow(vendorId, feature.ID);
                if (featureRow == null)
                    return FdbReturnCode.FDB_FEATURE_DOES_NOT_EXIST;
                if (Store.Enum(featureRow, "Status", StatusType.New) == StatusType.Deleted && OpensScope(inProduct.Type)
                        && !inRow.Elements("Feature").Any(f => Store.Int(f, "ID") == feature.ID))
                    return FdbReturnCode.FDB_SERVER_CANNOT_ADD_OBSOLETE_FEATURE_TO_PRODUCT;
            }

            Store.Set(inRow, "Name", inProduct.Name);
            Store.Set(inRow, "Description", inProduct.Description);
            Store.Set(inRow, "ExternalData", inProduct.ExternalData);
            Store.Set(inRow, "Type", inProduct.Type);
            Store.Set(inRow, "LockType", inProduct.LockType);
            Store.Set(inRow, "CloneProtection", inProduct.CloneProtection);
            Store.Set(inRow, "Scope", inProduct.ProductScope);
            Store.Set(inRow, "Test", inProduct.Test);
            Store.Set(inRow, "ForceIntroduced", inProduct.ForceIntroduced);

            inRow.Elements().Remove();
            foreach (IFeature feature in features)
            {
                string license = null;
                if (product != null)
                    product.FeatureLicenses.TryGetValue(feature.ID, out license);
                inRow.Add(new XElement("Feature", new XAttribute("ID", feature.ID), new XAttribute("License", license ?? string.Empty),
                    new XAttribute("Excludable", product != null && product.ExcludableFeatures.Contains(feature.ID) ? "true" : "false")));
                XElement featureRow = FeatureRow(vendorId, feature.ID);
                if (Store.Enum(featureRow, "Status", StatusType.New) == StatusType.New)
                    Store.Set(featureRow, "Status", StatusType.Active);
            }
            foreach (IMemory memory in inProduct.Memories ?? new List<IMemory>())
            {
                XElement memoryRow = new XElement("Memory");
                Store.Set(memoryRow, "ID", memory.ID);
                Store.Set(memoryRow, "Name", memory.Name);
                Store.Set(memoryRow, "Type", memory.Type);
                Store.Set(memoryRow, "FileName", memory.MemoryFileName);
                foreach (IMemorySegment segment in memory.MemorySegments ?? new List<IMemorySegment>())
                {
                    if (segment.MemoryOffset < 0 || segment.MemorySize < 0)
                        return FdbReturnCode.FDB_SERVER_ORDER_MEMORY_SEGMENT_EXCEEDED_BOUNDARIES;
                    XElement segmentRow = new XElement("Segment");
                    Store.Set(segmentRow, "ID", segment.SegmentID);
                    Store.Set(segmentRow, "Offset", segment.MemoryOffset);
                    Store.Set(segmentRow, "Size", segment.MemorySize);
                    Store.Set(segmentRow, "Data", segment.MemoryData);
                    Store.Set(segmentRow, "Name", segment.MemorySegmentName);
                    Store.Set(segmentRow, "Description", segment.MemorySegmentDescription);
                    Store.Set(segmentRow, "Color", segment.Color);
                    Store.Set(segmentRow, "Free", segment.IsFreeMemory);
                    memoryRow.Add(segmentRow);
                }
                inRow.Add(memoryRow);
            }
            return FdbReturnCode.FDB_SUCCESS;
        }

        /// <summary>Puts the product in the channels it names (and in those that take every new product when inNew).</summary>
        private void WriteProductChannels(int inVendorId, int inProductId, IProduct inProduct, bool inNew)
        {
            HashSet<int> wanted = new HashSet<int>((inProduct.DistributionChannels ?? new List<IDistributionChanel>()).Select(c => c.ID));
            foreach (XElement channel in _store.Rows("Channels").Where(c => Store.Int(c, "VendorID") == inVendorId))
            {
                List<int> products = Store.Ids(channel, "Products");
                bool take = wanted.Contains(Store.Int(channel, "ID")) || (inNew && Store.Bool(channel, "AddNewProducts"));
                if (take && !products.Contains(inProductId))
                    products.Add(inProductId);
                else if (!take)
                    products.Remove(inProductId);
                Store.Set(channel, "Products", products);
            }
        }

        /// <summary>Adds a product (state New) with the features and memories put on the object beforehand.</summary>
        public FdbReturnCode HaspInsertProduct(ref IProduct refProduct, ref IVendor refVendor)
        {
            IProduct product = refProduct;
            IVendor vendor = refVendor;
            return Call(() =>
            {
                if (!MayEditCatalogue())
                    return FdbReturnCode.FDB_SERVER_INSUFFICIENT_PRIVILEGES;
                if (product == null || vendor == null || _store.Row("Vendors", vendor.VendorID) == null)
                    return FdbReturnCode.FDB_VENDOR_DOES_NOT_EXIST;
                int id = _store.NextId("Products");
                XElement row = new XElement("Product");
                Store.Set(row, "ID", id);
                Store.Set(row, "VendorID", vendor.VendorID);
                Store.Set(row, "Status", StatusType.New);
                Store.Set(row, "AutoCreated", product.AutoCreated);
                Store.Set(row, "Date", Store.Now());
                _store.Table("Products").Add(row);
                FdbReturnCode rc = WriteProduct(row, product);
                if (rc != FdbReturnCode.FDB_SUCCESS)
                    return rc;
                WriteProductChannels(vendor.VendorID, id, product, true);
                product.ID = id;
                product.Status = StatusType.New;
                product.ProductScopeName = ScopeName(vendor.VendorID, product.ProductScope);
                if (product is Product)
                    ((Product)product).VendorID = vendor.VendorID;
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
        }

        /// <summary>Takes the product's edit lock; the features and memories added after it replace the stored ones.</summary>
        public FdbReturnCode HaspBeginUpdateProduct(ref IProduct refProduct)
        {
            IProduct product = refProduct;
            return Call(() =>
            {
                if (product == null || ProductRow(product.ID) == null)
                    return FdbReturnCode.FDB_PRODUCT_DOES_NOT_EXIST;
                FdbReturnCode rc = Lock(ProductLock(product.ID), FdbReturnCode.FDB_PRODUCT_LOCKED_IN_EDIT);
                if (rc != FdbReturnCode.FDB_SUCCESS)
                    return rc;
                product.Features = new List<IFeature>();
                product.Memories = new List<IMemory>();
                Product own = product as Product;
                if (own != null)
                {
                    own.FeatureLicenses = new Dictionary<int, string>();
                    own.ExcludableFeatures = new HashSet<int>();
                }
                return FdbReturnCode.FDB_SUCCESS;
            });
        }

        /// <summary>Saves a product held in edit; refused once an order holds it.</summary>
        public FdbReturnCode HaspUpdateProduct(ref IProduct refProduct, ref IVendor refVendor)
        {
            IProduct product = refProduct;
            return Call(() =>
            {
                if (!MayEditCatalogue())
                    return FdbReturnCode.FDB_SERVER_INSUFFICIENT_PRIVILEGES;
                XElement row = product == null ? null : ProductRow(product.ID);
                if (row == null)
                    return FdbReturnCode.FDB_PRODUCT_DOES_NOT_EXIST;
                if (!HeldBySelf(ProductLock(product.ID)))
                    return FdbReturnCode.FDB_PRODUCT_NOT_IN_EDIT_MODE;
                if (ProductInOrders(product.ID))
                    return FdbReturnCode.FDB_SERVER_PRODUCT_EMBEDDED_IN_ORDER_CANT_UPDATE;
                FdbReturnCode rc = WriteProduct(row, product);
                if (rc != FdbReturnCode.FDB_SUCCESS)
                    return rc;
                WriteProductChannels(Store.Int(row, "VendorID"), product.ID, product, false);
                Unlock(ProductLock(product.ID));
                product.ProductScopeName = ScopeName(Store.Int(row, "VendorID"), product.ProductScope);
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
        }

        /// <summary>Releases the edit lock and brings the object back to what is stored.</summary>
        public FdbReturnCode HaspEndUpdateProduct(ref IProduct refProduct)
        {
            IProduct product = refProduct;
            Product stored = null;
            FdbReturnCode rc = Call(() =>
            {
                XElement row = product == null ? null : ProductRow(product.ID);
                if (row == null)
                    return FdbReturnCode.FDB_PRODUCT_DOES_NOT_EXIST;
                FdbReturnCode ended = EndEdit(ProductLock(product.ID), FdbReturnCode.FDB_PRODUCT_NOT_IN_EDIT_MODE);
                if (ended == FdbReturnCode.FDB_SUCCESS)
                    stored = ToProduct(row);
                return ended;
            });
            HandBack(stored, ref refProduct);
            return rc;
        }

        /// <summary>Deletes a product that no order holds.</summary>
        public FdbReturnCode HaspDeleteProduct(IProduct inProduct, ref IVendor refVendor)
        {
            return Call(() =>
            {
                if (!MayEditCatalogue())
                    return FdbReturnCode.FDB_SERVER_INSUFFICIENT_PRIVILEGES;
                XElement row = inProduct == null ? null : ProductRow(inProduct.ID);
                if (row == null)
                    return FdbReturnCode.FDB_PRODUCT_DOES_NOT_EXIST;
                return DeleteProducts(new[] { row });
            }, true);
        }

        private FdbReturnCode DeleteProducts(IList<XElement> inRows)
        {
            foreach (XElement row in inRows)
            {
                int id = Store.Int(row, "ID");
                if (ProductInOrders(id))
                    return FdbReturnCode.FDB_SERVER_PRODUCT_EMBEDDED_IN_ORDER_CANT_DELETE;
                if (LockedByOther(ProductLock(id)))
                    return FdbReturnCode.FDB_PRODUCT_LOCKED_IN_EDIT;
            }
            foreach (XElement row in inRows)
            {
                int id = Store.Int(row, "ID");
                foreach (XElement channel in _store.Rows("Channels"))
                    Store.Set(channel, "Products", Store.Ids(channel, "Products").Where(p => p != id));
                row.Remove();
            }
            return FdbReturnCode.FDB_SUCCESS;
        }

        public FdbReturnCode HaspObsoleteProduct(ref IProduct refProduct)
        {
            return SetProductStatus(refProduct, true);
        }

        public FdbReturnCode HaspUnObsoleteProduct(ref IProduct refProduct)
        {
            return SetProductStatus(refProduct, false);
        }

        /// <summary>Obsolete: state Obsolete. Restore: Active once an order holds it, else New.</summary>
        private FdbReturnCode SetProductStatus(IProduct inProduct, bool inObsolete)
        {
            return Call(() =>
            {
                if (!MayEditCatalogue())
                    return FdbReturnCode.FDB_SERVER_INSUFFICIENT_PRIVILEGES;
                XElement row = inProduct == null ? null : ProductRow(inProduct.ID);
                if (row == null)
                    return FdbReturnCode.FDB_PRODUCT_DOES_NOT_EXIST;
                if (LockedByOther(ProductLock(inProduct.ID)))
                    return FdbReturnCode.FDB_PRODUCT_LOCKED_IN_EDIT;
                StatusType status = inObsolete ? StatusType.Obsolete : ProductInOrders(inProduct.ID) ? StatusType.Active : StatusType.New;
                Store.Set(row, "Status", status);
                inProduct.Status = status;
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
        }

        /// <summary>Puts a feature with its licence script (a LicenseScript hash) on the product object; saved with it.</summary>
        public FdbReturnCode HaspAddFeatureToProduct(ref IFeature refFeature, string inLicense, bool inExcludable, ref IProduct refProduct)
        {
            IFeature feature = refFeature;
            Product product = refProduct as Product;
            if (feature == null || product == null)
                return FdbReturnCode.FDB_INVALID_KEY;
            FdbReturnCode rc = HaspValidateSession();
            if (rc != FdbReturnCode.FDB_SUCCESS)
                return rc;
            product.Features.RemoveAll(f => f.ID == feature.ID);
            product.Features.Add(feature);
            product.FeatureLicenses[feature.ID] = inLicense ?? string.Empty;
            if (inExcludable)
                product.ExcludableFeatures.Add(feature.ID);
            else
                product.ExcludableFeatures.Remove(feature.ID);
            return FdbReturnCode.FDB_SUCCESS;
        }

        /// <summary>Puts a memory on the product object, giving it a server-wide ID; saved with the product.</summary>
        public FdbReturnCode HaspAddMemoryToProduct(ref IMemory refMemory, ref IProduct refProduct)
        {
            IMemory memory = refMemory;
            IProduct product = refProduct;
            if (memory == null || product == null)
                return FdbReturnCode.FDB_INVALID_KEY;
            if (memory.Type < 1 || memory.Type > 3)
                return FdbReturnCode.FDB_SERVER_SPECIFIED_PARAMETER_ISNT_VALID;
            return Call(() =>
            {
                if (memory.ID == 0)
                    memory.ID = NextSerial("MemoryID");
                if (memory.MemorySegments == null)
                    memory.MemorySegments = new List<IMemorySegment>();
                product.Memories.RemoveAll(m => m.ID == memory.ID);
                product.Memories.Add(memory);
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
        }

        /// <summary>Puts a segment on a memory object, giving it a server-wide ID.</summary>
        public FdbReturnCode HaspAddSegmentToMemory(ref IMemorySegment refSegment, ref IMemory refMemory)
        {
            IMemorySegment segment = refSegment;
            IMemory memory = refMemory;
            if (segment == null || memory == null)
                return FdbReturnCode.FDB_INVALID_KEY;
            if (segment.MemoryOffset < 0 || segment.MemorySize < 0)
                return FdbReturnCode.FDB_SERVER_ORDER_MEMORY_SEGMENT_EXCEEDED_BOUNDARIES;
            return Call(() =>
            {
                if (segment.SegmentID == 0)
                    segment.SegmentID = NextSerial("SegmentID");
                segment.MemoryID = memory.ID;
                memory.MemorySegments.RemoveAll(s => s.SegmentID == segment.SegmentID);
                memory.MemorySegments.Add(segment);
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
        }

        #endregion

        #region Product scopes

        /// <summary>Checks that a scope is free for the vendor; suggests the lowest free one (0 just asks for one).</summary>
        public FdbReturnCode HASPValidateProductScope(int inScope, int inVendorId, out int outSuggested)
        {
            int suggested = inScope;
            FdbReturnCode rc = Call(() =>
            {
                HashSet<int> taken = new HashSet<int>(_store.Rows("Products").Where(p => Store.Int(p, "VendorID") == inVendorId)
                    .Select(p => Store.Int(p, "Scope")));
                int free = 1;
                while (taken.Contains(free))
                    free++;
                if (inScope > 0 && !taken.Contains(inScope))
                    return FdbReturnCode.FDB_SUCCESS;
                suggested = free;
                return inScope == 0 ? FdbReturnCode.FDB_SUCCESS : FdbReturnCode.FDB_PRODUCT_SCOPE_NOT_AVAILABLE;
            });
            outSuggested = suggested;
            return rc;
        }

        /// <summary>Deletes every product of a scope (none may be in an order).</summary>
        public FdbReturnCode HaspDeleteProductScope(int inScope, ref IVendor refVendor)
        {
            IVendor vendor = refVendor;
            return Call(() =>
            {
                if (!MayEditCatalogue())
                    return FdbReturnCode.FDB_SERVER_INSUFFICIENT_PRIVILEGES;
                if (vendor == null || _store.Row("Vendors", vendor.VendorID) == null)
                    return FdbReturnCode.FDB_VENDOR_DOES_NOT_EXIST;
                List<XElement> rows = ScopeProducts(vendor.VendorID, inScope).ToList();
                if (rows.Count == 0)
                    return FdbReturnCode.FDB_SERVER_INVALID_PRODUCT_SCOPE_ID;
                return DeleteProducts(rows);
            }, true);
        }

        #endregion
    }
}
