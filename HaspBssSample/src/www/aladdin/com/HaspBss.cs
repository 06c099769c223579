namespace HaspBssSample.www.aladdin.com {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="HaspBssSoap", Namespace="http://www.aladdin.com/webservices/hasp/WebHaspBss")]
    public partial class HaspBss : System.Web.Services.Protocols.SoapHttpClientProtocol {
        private System.Threading.SendOrPostCallback InitializeOperationCompleted;
        private System.Threading.SendOrPostCallback GetVersionOperationCompleted;
        private System.Threading.SendOrPostCallback GetNewOrdersOperationCompleted;
        private System.Threading.SendOrPostCallback GetAllOrdersOperationCompleted;
        private System.Threading.SendOrPostCallback GetProductionOrdersOperationCompleted;
        private System.Threading.SendOrPostCallback GetProvisionalOrdersOperationCompleted;
        private System.Threading.SendOrPostCallback GetBatchesOperationCompleted;
        private System.Threading.SendOrPostCallback GetProductsOperationCompleted;
        private System.Threading.SendOrPostCallback GetProvisionalProductsOperationCompleted;
        private System.Threading.SendOrPostCallback GetOrderProductsOperationCompleted;
        private System.Threading.SendOrPostCallback AddProductsToOrderOperationCompleted;
        private System.Threading.SendOrPostCallback InsertOrderOperationCompleted;
        private System.Threading.SendOrPostCallback DeleteOrderOperationCompleted;
        private System.Threading.SendOrPostCallback FinalizeOrderOperationCompleted;
        private System.Threading.SendOrPostCallback UnfinalizeOrderOperationCompleted;
        private System.Threading.SendOrPostCallback ProduceOrderByHaspIDOperationCompleted;
        private System.Threading.SendOrPostCallback ProduceProvisionalOrderOperationCompleted;
        private System.Threading.SendOrPostCallback CleanAndProduceOrderByHaspIDOperationCompleted;
        private System.Threading.SendOrPostCallback ProduceOrderByC2VOperationCompleted;
        private System.Threading.SendOrPostCallback ProduceOrderByC2VAndRemovePendingOrdersOperationCompleted;
        private System.Threading.SendOrPostCallback GetPendingOrdersOperationCompleted;
        private System.Threading.SendOrPostCallback GenerateProductKeysOperationCompleted;
        private System.Threading.SendOrPostCallback GetProductKeysOperationCompleted;
        private System.Threading.SendOrPostCallback GetOrderFreeParametersOperationCompleted;
        private System.Threading.SendOrPostCallback SetOrderFreeParametersOperationCompleted;
        private System.Threading.SendOrPostCallback GetOrderFreeMemorySegmentsOperationCompleted;
        private System.Threading.SendOrPostCallback SetOrderFreeMemorySegmentsOperationCompleted;
        private System.Threading.SendOrPostCallback AddKeysToOrderOperationCompleted;
        private System.Threading.SendOrPostCallback LocateC2VKeyOperationCompleted;
        private System.Threading.SendOrPostCallback RemoveKeysFromOrderOperationCompleted;
        private System.Threading.SendOrPostCallback CheckInC2VOperationCompleted;
        private System.Threading.SendOrPostCallback CheckInC2VGetKeyInfoOperationCompleted;
        private System.Threading.SendOrPostCallback SynchronizeDatabaseUsingKeyInfoOperationCompleted;
        private System.Threading.SendOrPostCallback GetKeysByProductKeyOperationCompleted;
        private System.Threading.SendOrPostCallback GetFingerprintByC2VOperationCompleted;
        private System.Threading.SendOrPostCallback GetFingerprintByKeyIDOperationCompleted;
        private System.Threading.SendOrPostCallback ClearClonedHaspSLKeyOperationCompleted;
        private System.Threading.SendOrPostCallback GetKeyHistoryByKeyIDOperationCompleted;
        private System.Threading.SendOrPostCallback GetKeyHistoryByC2VOperationCompleted;
        private System.Threading.SendOrPostCallback GetKeyOrdersByKeyIDOperationCompleted;
        private System.Threading.SendOrPostCallback GetKeyOrdersByC2VOperationCompleted;
        private System.Threading.SendOrPostCallback GetKeysByOrderIDOperationCompleted;
        private System.Threading.SendOrPostCallback GetAvailableKeyTypesByOrderIDOperationCompleted;
        private System.Threading.SendOrPostCallback GetProductByIDOperationCompleted;
        private System.Threading.SendOrPostCallback GetProductByNameOperationCompleted;
        private System.Threading.SendOrPostCallback GenerateFormatUpdateFileOperationCompleted;
        private System.Threading.SendOrPostCallback GetCustomersOperationCompleted;
        private System.Threading.SendOrPostCallback GetCustomerByIDOperationCompleted;
        private System.Threading.SendOrPostCallback InsertCustomerOperationCompleted;
        private System.Threading.SendOrPostCallback UpdateCustomerOperationCompleted;
        private System.Threading.SendOrPostCallback ObsoleteCustomerOperationCompleted;
        private System.Threading.SendOrPostCallback RestoreCustomerOperationCompleted;
        private System.Threading.SendOrPostCallback AddCustomerToOrderOperationCompleted;
        private System.Threading.SendOrPostCallback GetCustomerByOrderIDOperationCompleted;
        private System.Threading.SendOrPostCallback GetExecutableFromV2COperationCompleted;
        private System.Threading.SendOrPostCallback GetProductDataByIDOperationCompleted;
        private System.Threading.SendOrPostCallback GetOrderExcludableFeaturesOperationCompleted;
        private System.Threading.SendOrPostCallback ExcludeFeaturesFromOrderOperationCompleted;
        private System.Threading.SendOrPostCallback GetProductKeyPropertiesOperationCompleted;
        private System.Threading.SendOrPostCallback IncreaseProductKeyActivationsOperationCompleted;
        private System.Threading.SendOrPostCallback EnableProductKeyOperationCompleted;
        private System.Threading.SendOrPostCallback DisableProductKeyOperationCompleted;
        private System.Threading.SendOrPostCallback ActivateOperationCompleted;
        
        public HaspBss() {
            this.Url = "http://localhost/BusinessAPI/BusinessAPIService.asmx";
        }
        
        public event InitializeCompletedEventHandler InitializeCompleted;
        
        public event GetVersionCompletedEventHandler GetVersionCompleted;
        
        public event GetNewOrdersCompletedEventHandler GetNewOrdersCompleted;
        
        public event GetAllOrdersCompletedEventHandler GetAllOrdersCompleted;
        
        public event GetProductionOrdersCompletedEventHandler GetProductionOrdersCompleted;
        
        public event GetProvisionalOrdersCompletedEventHandler GetProvisionalOrdersCompleted;
        
        public event GetBatchesCompletedEventHandler GetBatchesCompleted;
        
        public event GetProductsCompletedEventHandler GetProductsCompleted;
        
        public event GetProvisionalProductsCompletedEventHandler GetProvisionalProductsCompleted;
        
        public event GetOrderProductsCompletedEventHandler GetOrderProductsCompleted;
        
        public event AddProductsToOrderCompletedEventHandler AddProductsToOrderCompleted;
        
        public event InsertOrderCompletedEventHandler InsertOrderCompleted;
        
        public event DeleteOrderCompletedEventHandler DeleteOrderCompleted;
        
        public event FinalizeOrderCompletedEventHandler FinalizeOrderCompleted;
        
        public event UnfinalizeOrderCompletedEventHandler UnfinalizeOrderCompleted;
        
        public event ProduceOrderByHaspIDCompletedEventHandler ProduceOrderByHaspIDCompleted;
        
        public event ProduceProvisionalOrderCompletedEventHandler ProduceProvisionalOrderCompleted;
        
        public event CleanAndProduceOrderByHaspIDCompletedEventHandler CleanAndProduceOrderByHaspIDCompleted;
        
        public event ProduceOrderByC2VCompletedEventHandler ProduceOrderByC2VCompleted;
        
        public event ProduceOrderByC2VAndRemovePendingOrdersCompletedEventHandler ProduceOrderByC2VAndRemovePendingOrdersCompleted;
        
        public event GetPendingOrdersCompletedEventHandler GetPendingOrdersCompleted;
        
        public event GenerateProductKeysCompletedEventHandler GenerateProductKeysCompleted;
        
        public event GetProductKeysCompletedEventHandler GetProductKeysCompleted;
        
        public event GetOrderFreeParametersCompletedEventHandler GetOrderFreeParametersCompleted;
        
        public event SetOrderFreeParametersCompletedEventHandler SetOrderFreeParametersCompleted;
        
        public event GetOrderFreeMemorySegmentsCompletedEventHandler GetOrderFreeMemorySegmentsCompleted;
        
        public event SetOrderFreeMemorySegmentsCompletedEventHandler SetOrderFreeMemorySegmentsCompleted;
        
        public event AddKeysToOrderCompletedEventHandler AddKeysToOrderCompleted;
        
        public event LocateC2VKeyCompletedEventHandler LocateC2VKeyCompleted;
        
        public event RemoveKeysFromOrderCompletedEventHandler RemoveKeysFromOrderCompleted;
        
        public event CheckInC2VCompletedEventHandler CheckInC2VCompleted;
        
        public event CheckInC2VGetKeyInfoCompletedEventHandler CheckInC2VGetKeyInfoCompleted;
        
        public event SynchronizeDatabaseUsingKeyInfoCompletedEventHandler SynchronizeDatabaseUsingKeyInfoCompleted;
        
        public event GetKeysByProductKeyCompletedEventHandler GetKeysByProductKeyCompleted;
        
        public event GetFingerprintByC2VCompletedEventHandler GetFingerprintByC2VCompleted;
        
        public event GetFingerprintByKeyIDCompletedEventHandler GetFingerprintByKeyIDCompleted;
        
        public event ClearClonedHaspSLKeyCompletedEventHandler ClearClonedHaspSLKeyCompleted;
        
        public event GetKeyHistoryByKeyIDCompletedEventHandler GetKeyHistoryByKeyIDCompleted;
        
        public event GetKeyHistoryByC2VCompletedEventHandler GetKeyHistoryByC2VCompleted;
        
        public event GetKeyOrdersByKeyIDCompletedEventHandler GetKeyOrdersByKeyIDCompleted;
        
        public event GetKeyOrdersByC2VCompletedEventHandler GetKeyOrdersByC2VCompleted;
        
        public event GetKeysByOrderIDCompletedEventHandler GetKeysByOrderIDCompleted;
        
        public event GetAvailableKeyTypesByOrderIDCompletedEventHandler GetAvailableKeyTypesByOrderIDCompleted;
        
        public event GetProductByIDCompletedEventHandler GetProductByIDCompleted;
        
        public event GetProductByNameCompletedEventHandler GetProductByNameCompleted;
        
        public event GenerateFormatUpdateFileCompletedEventHandler GenerateFormatUpdateFileCompleted;
        
        public event GetCustomersCompletedEventHandler GetCustomersCompleted;
        
        public event GetCustomerByIDCompletedEventHandler GetCustomerByIDCompleted;
        
        public event InsertCustomerCompletedEventHandler InsertCustomerCompleted;
        
        public event UpdateCustomerCompletedEventHandler UpdateCustomerCompleted;
        
        public event ObsoleteCustomerCompletedEventHandler ObsoleteCustomerCompleted;
    }
}
