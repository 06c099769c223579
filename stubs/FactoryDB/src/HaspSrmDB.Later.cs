// Stand-in for the order/licence server and its client library (Aladdin.VendorCenter.FactoryDB):
// the object factories of the catalogue and orders, and NotYet, the answer of a member whose server work
// is not written yet: it checks the session and answers FDB_INVOKER_METHOD_NOT_DEFINED.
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
    }
}
