using Aladdin.VendorCenter.FactoryDB;

namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
    /// <summary>
    /// The order types of the order taking view, as the int its node tags keep (IOrder.Type).
    /// </summary>
    public static class AksHaspOrderType
    {
        public const int HaspKey = (int)OrderType.kOrderProductionKeys;
        public const int HaspKeyPublicData = (int)OrderType.kOrderProductKeys;
        public const int HaspKeyUpdate = (int)OrderType.kOrderUpdateKeys;
    }
}
