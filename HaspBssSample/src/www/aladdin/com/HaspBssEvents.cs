/*
 * The completion delegates and event arguments of the HaspBss client's ...Async calls, one pair per
 * operation. Each argument object carries the reply as the base class received it: Results[0] is the
 * HaspBssStatus and the later slots are the out and ref values.
 */
namespace HaspBssSample.www.aladdin.com {
    using System;
    using System.ComponentModel;
    
    
    public class HaspBssCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        
        internal HaspBssCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>Throws the call's error, if any, before handing out the reply.</summary>
        public object[] Results {
            get {
                this.RaiseExceptionIfNecessary();
                return this.results;
            }
        }
    }

    
    public delegate void InitializeCompletedEventHandler(object sender, InitializeCompletedEventArgs e);
    
    public class InitializeCompletedEventArgs : HaspBssCompletedEventArgs {
        internal InitializeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetVersionCompletedEventHandler(object sender, GetVersionCompletedEventArgs e);
    
    public class GetVersionCompletedEventArgs : HaspBssCompletedEventArgs {
        internal GetVersionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetNewOrdersCompletedEventHandler(object sender, GetNewOrdersCompletedEventArgs e);
    
    public class GetNewOrdersCompletedEventArgs : HaspBssCompletedEventArgs {
        internal GetNewOrdersCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetAllOrdersCompletedEventHandler(object sender, GetAllOrdersCompletedEventArgs e);
    
    public class GetAllOrdersCompletedEventArgs : HaspBssCompletedEventArgs {
        internal GetAllOrdersCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetProductionOrdersCompletedEventHandler(object sender, GetProductionOrdersCompletedEventArgs e);
    
    public class GetProductionOrdersCompletedEventArgs : HaspBssCompletedEventArgs {
        internal GetProductionOrdersCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetProvisionalOrdersCompletedEventHandler(object sender, GetProvisionalOrdersCompletedEventArgs e);
    
    public class GetProvisionalOrdersCompletedEventArgs : HaspBssCompletedEventArgs {
        internal GetProvisionalOrdersCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetBatchesCompletedEventHandler(object sender, GetBatchesCompletedEventArgs e);
    
    public class GetBatchesCompletedEventArgs : HaspBssCompletedEventArgs {
        internal GetBatchesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetProductsCompletedEventHandler(object sender, GetProductsCompletedEventArgs e);
    
    public class GetProductsCompletedEventArgs : HaspBssCompletedEventArgs {
        internal GetProductsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetProvisionalProductsCompletedEventHandler(object sender, GetProvisionalProductsCompletedEventArgs e);
    
    public class GetProvisionalProductsCompletedEventArgs : HaspBssCompletedEventArgs {
        internal GetProvisionalProductsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetOrderProductsCompletedEventHandler(object sender, GetOrderProductsCompletedEventArgs e);
    
    public class GetOrderProductsCompletedEventArgs : HaspBssCompletedEventArgs {
        internal GetOrderProductsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void AddProductsToOrderCompletedEventHandler(object sender, AddProductsToOrderCompletedEventArgs e);
    
    public class AddProductsToOrderCompletedEventArgs : HaspBssCompletedEventArgs {
        internal AddProductsToOrderCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void InsertOrderCompletedEventHandler(object sender, InsertOrderCompletedEventArgs e);
    
    public class InsertOrderCompletedEventArgs : HaspBssCompletedEventArgs {
        internal InsertOrderCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void DeleteOrderCompletedEventHandler(object sender, DeleteOrderCompletedEventArgs e);
    
    public class DeleteOrderCompletedEventArgs : HaspBssCompletedEventArgs {
        internal DeleteOrderCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void FinalizeOrderCompletedEventHandler(object sender, FinalizeOrderCompletedEventArgs e);
    
    public class FinalizeOrderCompletedEventArgs : HaspBssCompletedEventArgs {
        internal FinalizeOrderCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void UnfinalizeOrderCompletedEventHandler(object sender, UnfinalizeOrderCompletedEventArgs e);
    
    public class UnfinalizeOrderCompletedEventArgs : HaspBssCompletedEventArgs {
        internal UnfinalizeOrderCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void ProduceOrderByHaspIDCompletedEventHandler(object sender, ProduceOrderByHaspIDCompletedEventArgs e);
    
    public class ProduceOrderByHaspIDCompletedEventArgs : HaspBssCompletedEventArgs {
        internal ProduceOrderByHaspIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void ProduceProvisionalOrderCompletedEventHandler(object sender, ProduceProvisionalOrderCompletedEventArgs e);
    
    public class ProduceProvisionalOrderCompletedEventArgs : HaspBssCompletedEventArgs {
        internal ProduceProvisionalOrderCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void CleanAndProduceOrderByHaspIDCompletedEventHandler(object sender, CleanAndProduceOrderByHaspIDCompletedEventArgs e);
    
    public class CleanAndProduceOrderByHaspIDCompletedEventArgs : HaspBssCompletedEventArgs {
        internal CleanAndProduceOrderByHaspIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void ProduceOrderByC2VCompletedEventHandler(object sender, ProduceOrderByC2VCompletedEventArgs e);
    
    public class ProduceOrderByC2VCompletedEventArgs : HaspBssCompletedEventArgs {
        internal ProduceOrderByC2VCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void ProduceOrderByC2VAndRemovePendingOrdersCompletedEventHandler(object sender, ProduceOrderByC2VAndRemovePendingOrdersCompletedEventArgs e);
    
    public class ProduceOrderByC2VAndRemovePendingOrdersCompletedEventArgs : HaspBssCompletedEventArgs {
        internal ProduceOrderByC2VAndRemovePendingOrdersCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetPendingOrdersCompletedEventHandler(object sender, GetPendingOrdersCompletedEventArgs e);
    
    public class GetPendingOrdersCompletedEventArgs : HaspBssCompletedEventArgs {
        internal GetPendingOrdersCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GenerateProductKeysCompletedEventHandler(object sender, GenerateProductKeysCompletedEventArgs e);
    
    public class GenerateProductKeysCompletedEventArgs : HaspBssCompletedEventArgs {
        internal GenerateProductKeysCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetProductKeysCompletedEventHandler(object sender, GetProductKeysCompletedEventArgs e);
    
    public class GetProductKeysCompletedEventArgs : HaspBssCompletedEventArgs {
        internal GetProductKeysCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetOrderFreeParametersCompletedEventHandler(object sender, GetOrderFreeParametersCompletedEventArgs e);
    
    public class GetOrderFreeParametersCompletedEventArgs : HaspBssCompletedEventArgs {
        internal GetOrderFreeParametersCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void SetOrderFreeParametersCompletedEventHandler(object sender, SetOrderFreeParametersCompletedEventArgs e);
    
    public class SetOrderFreeParametersCompletedEventArgs : HaspBssCompletedEventArgs {
        internal SetOrderFreeParametersCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetOrderFreeMemorySegmentsCompletedEventHandler(object sender, GetOrderFreeMemorySegmentsCompletedEventArgs e);
    
    public class GetOrderFreeMemorySegmentsCompletedEventArgs : HaspBssCompletedEventArgs {
        internal GetOrderFreeMemorySegmentsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void SetOrderFreeMemorySegmentsCompletedEventHandler(object sender, SetOrderFreeMemorySegmentsCompletedEventArgs e);
    
    public class SetOrderFreeMemorySegmentsCompletedEventArgs : HaspBssCompletedEventArgs {
        internal SetOrderFreeMemorySegmentsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void AddKeysToOrderCompletedEventHandler(object sender, AddKeysToOrderCompletedEventArgs e);
    
    public class AddKeysToOrderCompletedEventArgs : HaspBssCompletedEventArgs {
        internal AddKeysToOrderCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void LocateC2VKeyCompletedEventHandler(object sender, LocateC2VKeyCompletedEventArgs e);
    
    public class LocateC2VKeyCompletedEventArgs : HaspBssCompletedEventArgs {
        internal LocateC2VKeyCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void RemoveKeysFromOrderCompletedEventHandler(object sender, RemoveKeysFromOrderCompletedEventArgs e);
    
    public class RemoveKeysFromOrderCompletedEventArgs : HaspBssCompletedEventArgs {
        internal RemoveKeysFromOrderCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void CheckInC2VCompletedEventHandler(object sender, CheckInC2VCompletedEventArgs e);
    
    public class CheckInC2VCompletedEventArgs : HaspBssCompletedEventArgs {
        internal CheckInC2VCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void CheckInC2VGetKeyInfoCompletedEventHandler(object sender, CheckInC2VGetKeyInfoCompletedEventArgs e);
    
    public class CheckInC2VGetKeyInfoCompletedEventArgs : HaspBssCompletedEventArgs {
        internal CheckInC2VGetKeyInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void SynchronizeDatabaseUsingKeyInfoCompletedEventHandler(object sender, SynchronizeDatabaseUsingKeyInfoCompletedEventArgs e);
    
    public class SynchronizeDatabaseUsingKeyInfoCompletedEventArgs : HaspBssCompletedEventArgs {
        internal SynchronizeDatabaseUsingKeyInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetKeysByProductKeyCompletedEventHandler(object sender, GetKeysByProductKeyCompletedEventArgs e);
    
    public class GetKeysByProductKeyCompletedEventArgs : HaspBssCompletedEventArgs {
        internal GetKeysByProductKeyCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetFingerprintByC2VCompletedEventHandler(object sender, GetFingerprintByC2VCompletedEventArgs e);
    
    public class GetFingerprintByC2VCompletedEventArgs : HaspBssCompletedEventArgs {
        internal GetFingerprintByC2VCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetFingerprintByKeyIDCompletedEventHandler(object sender, GetFingerprintByKeyIDCompletedEventArgs e);
    
    public class GetFingerprintByKeyIDCompletedEventArgs : HaspBssCompletedEventArgs {
        internal GetFingerprintByKeyIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void ClearClonedHaspSLKeyCompletedEventHandler(object sender, ClearClonedHaspSLKeyCompletedEventArgs e);
    
    public class ClearClonedHaspSLKeyCompletedEventArgs : HaspBssCompletedEventArgs {
        internal ClearClonedHaspSLKeyCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetKeyHistoryByKeyIDCompletedEventHandler(object sender, GetKeyHistoryByKeyIDCompletedEventArgs e);
    
    public class GetKeyHistoryByKeyIDCompletedEventArgs : HaspBssCompletedEventArgs {
        internal GetKeyHistoryByKeyIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetKeyHistoryByC2VCompletedEventHandler(object sender, GetKeyHistoryByC2VCompletedEventArgs e);
    
    public class GetKeyHistoryByC2VCompletedEventArgs : HaspBssCompletedEventArgs {
        internal GetKeyHistoryByC2VCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetKeyOrdersByKeyIDCompletedEventHandler(object sender, GetKeyOrdersByKeyIDCompletedEventArgs e);
    
    public class GetKeyOrdersByKeyIDCompletedEventArgs : HaspBssCompletedEventArgs {
        internal GetKeyOrdersByKeyIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetKeyOrdersByC2VCompletedEventHandler(object sender, GetKeyOrdersByC2VCompletedEventArgs e);
    
    public class GetKeyOrdersByC2VCompletedEventArgs : HaspBssCompletedEventArgs {
        internal GetKeyOrdersByC2VCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetKeysByOrderIDCompletedEventHandler(object sender, GetKeysByOrderIDCompletedEventArgs e);
    
    public class GetKeysByOrderIDCompletedEventArgs : HaspBssCompletedEventArgs {
        internal GetKeysByOrderIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetAvailableKeyTypesByOrderIDCompletedEventHandler(object sender, GetAvailableKeyTypesByOrderIDCompletedEventArgs e);
    
    public class GetAvailableKeyTypesByOrderIDCompletedEventArgs : HaspBssCompletedEventArgs {
        internal GetAvailableKeyTypesByOrderIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetProductByIDCompletedEventHandler(object sender, GetProductByIDCompletedEventArgs e);
    
    public class GetProductByIDCompletedEventArgs : HaspBssCompletedEventArgs {
        internal GetProductByIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetProductByNameCompletedEventHandler(object sender, GetProductByNameCompletedEventArgs e);
    
    public class GetProductByNameCompletedEventArgs : HaspBssCompletedEventArgs {
        internal GetProductByNameCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GenerateFormatUpdateFileCompletedEventHandler(object sender, GenerateFormatUpdateFileCompletedEventArgs e);
    
    public class GenerateFormatUpdateFileCompletedEventArgs : HaspBssCompletedEventArgs {
        internal GenerateFormatUpdateFileCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetCustomersCompletedEventHandler(object sender, GetCustomersCompletedEventArgs e);
    
    public class GetCustomersCompletedEventArgs : HaspBssCompletedEventArgs {
        internal GetCustomersCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetCustomerByIDCompletedEventHandler(object sender, GetCustomerByIDCompletedEventArgs e);
    
    public class GetCustomerByIDCompletedEventArgs : HaspBssCompletedEventArgs {
        internal GetCustomerByIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void InsertCustomerCompletedEventHandler(object sender, InsertCustomerCompletedEventArgs e);
    
    public class InsertCustomerCompletedEventArgs : HaspBssCompletedEventArgs {
        internal InsertCustomerCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void UpdateCustomerCompletedEventHandler(object sender, UpdateCustomerCompletedEventArgs e);
    
    public class UpdateCustomerCompletedEventArgs : HaspBssCompletedEventArgs {
        internal UpdateCustomerCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void ObsoleteCustomerCompletedEventHandler(object sender, ObsoleteCustomerCompletedEventArgs e);
    
    public class ObsoleteCustomerCompletedEventArgs : HaspBssCompletedEventArgs {
        internal ObsoleteCustomerCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void RestoreCustomerCompletedEventHandler(object sender, RestoreCustomerCompletedEventArgs e);
    
    public class RestoreCustomerCompletedEventArgs : HaspBssCompletedEventArgs {
        internal RestoreCustomerCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void AddCustomerToOrderCompletedEventHandler(object sender, AddCustomerToOrderCompletedEventArgs e);
    
    public class AddCustomerToOrderCompletedEventArgs : HaspBssCompletedEventArgs {
        internal AddCustomerToOrderCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetCustomerByOrderIDCompletedEventHandler(object sender, GetCustomerByOrderIDCompletedEventArgs e);
    
    public class GetCustomerByOrderIDCompletedEventArgs : HaspBssCompletedEventArgs {
        internal GetCustomerByOrderIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetExecutableFromV2CCompletedEventHandler(object sender, GetExecutableFromV2CCompletedEventArgs e);
    
    public class GetExecutableFromV2CCompletedEventArgs : HaspBssCompletedEventArgs {
        internal GetExecutableFromV2CCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetProductDataByIDCompletedEventHandler(object sender, GetProductDataByIDCompletedEventArgs e);
    
    public class GetProductDataByIDCompletedEventArgs : HaspBssCompletedEventArgs {
        internal GetProductDataByIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetOrderExcludableFeaturesCompletedEventHandler(object sender, GetOrderExcludableFeaturesCompletedEventArgs e);
    
    public class GetOrderExcludableFeaturesCompletedEventArgs : HaspBssCompletedEventArgs {
        internal GetOrderExcludableFeaturesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void ExcludeFeaturesFromOrderCompletedEventHandler(object sender, ExcludeFeaturesFromOrderCompletedEventArgs e);
    
    public class ExcludeFeaturesFromOrderCompletedEventArgs : HaspBssCompletedEventArgs {
        internal ExcludeFeaturesFromOrderCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetProductKeyPropertiesCompletedEventHandler(object sender, GetProductKeyPropertiesCompletedEventArgs e);
    
    public class GetProductKeyPropertiesCompletedEventArgs : HaspBssCompletedEventArgs {
        internal GetProductKeyPropertiesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void IncreaseProductKeyActivationsCompletedEventHandler(object sender, IncreaseProductKeyActivationsCompletedEventArgs e);
    
    public class IncreaseProductKeyActivationsCompletedEventArgs : HaspBssCompletedEventArgs {
        internal IncreaseProductKeyActivationsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void EnableProductKeyCompletedEventHandler(object sender, EnableProductKeyCompletedEventArgs e);
    
    public class EnableProductKeyCompletedEventArgs : HaspBssCompletedEventArgs {
        internal EnableProductKeyCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void DisableProductKeyCompletedEventHandler(object sender, DisableProductKeyCompletedEventArgs e);
    
    public class DisableProductKeyCompletedEventArgs : HaspBssCompletedEventArgs {
        internal DisableProductKeyCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void ActivateCompletedEventHandler(object sender, ActivateCompletedEventArgs e);
    
    public class ActivateCompletedEventArgs : HaspBssCompletedEventArgs {
        internal ActivateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
    
}
