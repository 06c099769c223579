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

        /// <summary>
        /// A new product with one empty memory of each type a key has (1 read/write, 2 read-only, 3 main), in that order:
        /// the product editor and the order memory dialog build their memory lists from these.
        /// </summary>
        public IProduct HaspGetNewProduct()
        {
            Product product = new Product { Status = StatusType.New, Type = ProductType.BaseProduct };
            for (int type = 1; type <= 3; type++)
                product.Memories.Add(HaspGetNewMemory(type));
            return product;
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
