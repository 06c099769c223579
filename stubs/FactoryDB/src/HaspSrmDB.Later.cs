// Stand-in for the order/licence server and its client library (Aladdin.VendorCenter.FactoryDB):
// the members whose server work comes with later parts (catalogue, orders, production and the licence
// engine). Until then each checks the session and answers NotYet
// (FDB_INVOKER_METHOD_NOT_DEFINED) with empty results. The object factories here are complete.
using System.Collections.Generic;
using System.Text;

namespace Aladdin.VendorCenter.FactoryDB
{
    public partial class HaspSrmDB
    {
        /// <summary>The answer of a member whose server work is not written yet.</summary>
        private FdbReturnCode NotYet()
        {
            return Call(() => FdbReturnCode.FDB_INVOKER_METHOD_NOT_DEFINED);
        }

        #region New objects

        public IFeature HaspGetNewFeature()
        {
            return new Feature { Status = StatusType.New };
        }

        public IProduct HaspGetNewProduct()
        {
            return new Product { Status = StatusType.New, Type = ProductType.BaseProduct };
        }

        public IOrder HaspGetNewOrder()
        {
            return new Order { Status = OrderStatusType.kOrderStatusOpened, Type = OrderType.kOrderProductionKeys };
        }

        public IMemory HaspGetNewMemory(int inType)
        {
            return new Memory { Type = inType };
        }

        public IMemorySegment HaspGetNewMemorySegment()
        {
            return new MemorySegment();
        }

        public IMemorySegment HaspGetNewMemorySegment(int inSegmentId)
        {
            return new MemorySegment { SegmentID = inSegmentId };
        }

        #endregion

        #region Part 2: features, products, memories, scopes

        public FdbReturnCode HaspGetFeatures(ref IVendor refVendor, bool inAllowImports) { return NotYet(); }
        public FdbReturnCode HaspGetFeatures(List<StatusType> inStatuses, ref IVendor refVendor, bool inAllowImports) { return NotYet(); }
        public FdbReturnCode HaspInsertFeature(ref IFeature refFeature, ref IVendor refVendor) { return NotYet(); }
        public FdbReturnCode HaspUpdateFeature(IFeature inFeature) { return NotYet(); }
        public FdbReturnCode HaspDeleteFeature(IFeature inFeature, ref IVendor refVendor) { return NotYet(); }
        public FdbReturnCode HaspObsoleteFeature(ref IFeature refFeature) { return NotYet(); }
        public FdbReturnCode HaspUnObsoleteFeature(ref IFeature refFeature) { return NotYet(); }

        public FdbReturnCode HASPValidateFeatureIdentifier(uint inIdentifier, int inVendorId, out uint outSuggested)
        {
            outSuggested = 0;
            return NotYet();
        }

        public FdbReturnCode HaspGetProducts(ref IVendor refVendor, bool inAllowImports) { return NotYet(); }
        public FdbReturnCode HaspGetProducts(List<StatusType> inStatuses, ref IVendor refVendor, bool inAllowImports) { return NotYet(); }

        public FdbReturnCode HaspGetProductsByFilter(int inVendorId, ObjectFilter inFilter, out List<IProduct> outProducts, bool inAllowImports)
        {
            outProducts = new List<IProduct>();
            return NotYet();
        }

        public FdbReturnCode HaspGetProductData(ref IProduct refProduct, IVendor inVendor) { return NotYet(); }
        public FdbReturnCode HaspInsertProduct(ref IProduct refProduct, ref IVendor refVendor) { return NotYet(); }
        public FdbReturnCode HaspBeginUpdateProduct(ref IProduct refProduct) { return NotYet(); }
        public FdbReturnCode HaspUpdateProduct(ref IProduct refProduct, ref IVendor refVendor) { return NotYet(); }
        public FdbReturnCode HaspEndUpdateProduct(ref IProduct refProduct) { return NotYet(); }
        public FdbReturnCode HaspDeleteProduct(IProduct inProduct, ref IVendor refVendor) { return NotYet(); }
        public FdbReturnCode HaspObsoleteProduct(ref IProduct refProduct) { return NotYet(); }
        public FdbReturnCode HaspUnObsoleteProduct(ref IProduct refProduct) { return NotYet(); }
        public FdbReturnCode HaspAddFeatureToProduct(ref IFeature refFeature, string inLicense, bool inExcludable, ref IProduct refProduct) { return NotYet(); }
        public FdbReturnCode HaspAddMemoryToProduct(ref IMemory refMemory, ref IProduct refProduct) { return NotYet(); }
        public FdbReturnCode HaspAddSegmentToMemory(ref IMemorySegment refSegment, ref IMemory refMemory) { return NotYet(); }

        public FdbReturnCode HASPValidateProductScope(int inScope, int inVendorId, out int outSuggested)
        {
            outSuggested = 0;
            return NotYet();
        }

        public FdbReturnCode HaspDeleteProductScope(int inScope, ref IVendor refVendor) { return NotYet(); }

        #endregion

        #region Part 2: orders

        public FdbReturnCode HaspGetOrders(List<OrderStatusType> inStatuses, ref IVendor refVendor, ref PagingData refPaging) { return NotYet(); }
        public FdbReturnCode HaspGetOrderData(ref IOrder refOrder, IVendor inVendor) { return NotYet(); }

        public FdbReturnCode HaspGetOrderData(int inOrderId, out IOrder outOrder)
        {
            outOrder = null;
            return NotYet();
        }

        public FdbReturnCode HaspInsertOrder(ref IOrder refOrder, ref IVendor refVendor) { return NotYet(); }
        public FdbReturnCode HaspBeginUpdateOrder(ref IOrder refOrder) { return NotYet(); }
        public FdbReturnCode HaspUpdateOrder(ref IOrder refOrder, ref IVendor refVendor) { return NotYet(); }
        public FdbReturnCode HaspEndUpdateOrder(ref IOrder refOrder) { return NotYet(); }
        public FdbReturnCode HaspDeleteOrder(List<IOrder> inOrders, ref IVendor refVendor) { return NotYet(); }
        public FdbReturnCode HaspDeleteOrder(int inOrderId) { return NotYet(); }
        public FdbReturnCode HaspFinalizeOrder(ref IOrder refOrder) { return NotYet(); }

        public FdbReturnCode HaspFinalizeOrder(ref IOrder refOrder, out List<int> outExcludedProducts)
        {
            outExcludedProducts = new List<int>();
            return NotYet();
        }

        public FdbReturnCode HaspUnFinalizeOrder(ref IOrder refOrder) { return NotYet(); }
        public FdbReturnCode HaspUnFinalizeOrder(int inOrderId) { return NotYet(); }
        public FdbReturnCode HaspAddProductToOrder(ref IProduct refProduct, int inSequence, ref IOrder refOrder) { return NotYet(); }
        public FdbReturnCode HaspAddFreeParameterToOrder(int inFeatureId, string inValue, ref IProduct refProduct, ref IOrder refOrder) { return NotYet(); }
        public FdbReturnCode HaspAddExcludeFeatureToOrder(int inProductId, uint inFeatureIdentifier, ref IOrder refOrder, bool inExcluded) { return NotYet(); }
        public FdbReturnCode HaspRemoveCustormerFromOrder(int inOrderId) { return NotYet(); }

        public FdbReturnCode HaspGetOrderFreeMemorySegments(int inOrderId, out List<IMemorySegment> outSegments)
        {
            outSegments = new List<IMemorySegment>();
            return NotYet();
        }

        public FdbReturnCode HaspUpdateOrderFreeMemories(ref IOrder refOrder, List<IMemorySegment> inAdded, List<IMemorySegment> inDeleted) { return NotYet(); }

        public FdbReturnCode HASPGetOrderKeysList(int inOrderId, out List<IKey> outKeys)
        {
            outKeys = new List<IKey>();
            return NotYet();
        }

        public FdbReturnCode HASPAddKeysToOrder(int inOrderId, List<IKey> inKeys) { return NotYet(); }
        public FdbReturnCode HaspRemoveKeyFromOrder(int inOrderId, List<IKey> inKeys) { return NotYet(); }

        public FdbReturnCode HaspGetOrderAvailableKeys(int inOrderId, out List<KeyType> outKeyTypes)
        {
            outKeyTypes = new List<KeyType>();
            return NotYet();
        }

        public FdbReturnCode HaspGetOrderProducedKeysNumber(int inOrderId, out int outCount)
        {
            outCount = 0;
            return NotYet();
        }

        public FdbReturnCode HASPGetKeyData(ulong inKeyIdentifier, out IKey outKey)
        {
            outKey = null;
            return NotYet();
        }

        public FdbReturnCode HaspGetKeyTypeByID(int inKeyTypeId, out KeyType outKeyType)
        {
            outKeyType = null;
            return NotYet();
        }

        #endregion

        #region Part 2: production and the licence engine

        public FdbReturnCode HASPProduceOrder(int inOrderId, ulong inKeyIdentifier, bool inClearFeatures, string inComment, out string outV2C)
        {
            outV2C = null;
            return NotYet();
        }

        public FdbReturnCode HASPProduceOrder(int inOrderId, int inKeyId, string inC2V, int inCount, bool inForce, bool inFormat,
                                              string inComment, out string outV2C, out List<IPendingOrder> outPendingOrders)
        {
            outV2C = null;
            outPendingOrders = new List<IPendingOrder>();
            return NotYet();
        }

        public FdbReturnCode HASPCleanKeyFeatures(string inC2V, out string outV2C, bool inAll)
        {
            outV2C = null;
            return NotYet();
        }

        public FdbReturnCode HASPProductionTerminateKey(string inC2V, out string outV2C)
        {
            outV2C = null;
            return NotYet();
        }

        public FdbReturnCode HaspActivate(string inProductKey, string inC2V, out string outV2C, out List<IPendingOrder> outPendingOrders)
        {
            outV2C = null;
            outPendingOrders = new List<IPendingOrder>();
            return NotYet();
        }

        public FdbReturnCode HASPGenerateInitialUpdate(int inOrderId, out string outV2C)
        {
            outV2C = null;
            return NotYet();
        }

        public FdbReturnCode HASPConvertV2CToExe(string inV2C, out byte[] outExe)
        {
            outExe = null;
            return NotYet();
        }

        public FdbReturnCode HaspGenerateRUSUpdate(IVendor inVendor, out string outUpdate)
        {
            outUpdate = null;
            return NotYet();
        }

        public FdbReturnCode HASPGenerateProductKeys(int inOrderId) { return NotYet(); }

        public FdbReturnCode HASPGetProductKeys(int inOrderId, out StringBuilder outProductKeys)
        {
            outProductKeys = new StringBuilder();
            return NotYet();
        }

        public FdbReturnCode GetProductKeyData(string inProductKey, out bool outEnabled, out int outStatus, out int outActivations,
                                               out int outActivationLimit, out int outOrderId)
        {
            outEnabled = false;
            outStatus = outActivations = outActivationLimit = outOrderId = 0;
            return NotYet();
        }

        public FdbReturnCode EnableProductKey(int inOrderId, string inProductKey) { return NotYet(); }
        public FdbReturnCode DisableProductKey(int inOrderId, string inProductKey) { return NotYet(); }
        public FdbReturnCode IncreaseProductKeyActivations(string inProductKey) { return NotYet(); }

        public FdbReturnCode HaspGetMastersLicensingData(out List<IMasterLicense> outMasters, IVendor inVendor)
        {
            outMasters = new List<IMasterLicense>();
            return NotYet();
        }

        public FdbReturnCode HaspGetMasterC2V(string inHaspId, out string outC2V)
        {
            outC2V = null;
            return NotYet();
        }

        public FdbReturnCode HaspApplyMasterV2C(string inV2C) { return NotYet(); }

        public FdbReturnCode HaspGetVendorCode(int inVendorId, out string outVendorCode)
        {
            outVendorCode = null;
            return NotYet();
        }

        public FdbReturnCode HaspGetVendorFile(IVendor inVendor, FileTypes inType, out byte[] outFile, out string outFileName)
        {
            outFile = null;
            outFileName = null;
            return NotYet();
        }

        #endregion

    }
}
