using Aladdin.VendorCenter.FactoryDB;

namespace Aladdin.HaspSrm.FactorySrm.Views
{
    /// <summary>
    /// The order types of the production queue, as the int its node tags keep (IOrder.Type).
    /// </summary>
    public static class PrilerenOrderType
    {
        public const int CUSTOMER_KEY = (int)OrderType.kOrderProductionKeys;
        public const int KEY_UPDATE = (int)OrderType.kOrderProductKeys;
        public const int HASP_UPDATE = (int)OrderType.kOrderUpdateKeys;
        public const int INITIAL_ORDER = (int)OrderType.kOrderInitialKeys;
    }
}
