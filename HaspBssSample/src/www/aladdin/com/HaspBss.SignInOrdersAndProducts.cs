/*
 * The slice of the SOAP client that follows the event list in HaspBss.cs: the completion events of the
 * last twelve operations, then the sign-in, version, order, batch and product operations up to
 * AddProductsToOrder in their four calling styles (blocking, Begin/End, and two ...Async overloads
 * that report through the operation's Completed event). OnAddProductsToOrderOperationCompleted opens
 * HaspBss.OrderOperations.cs.
 */
namespace HaspBssSample.www.aladdin.com {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System;
    
    
    public partial class HaspBss : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event RestoreCustomerCompletedEventHandler RestoreCustomerCompleted;
        
        /// <remarks/>
        public event AddCustomerToOrderCompletedEventHandler AddCustomerToOrderCompleted;
        
        /// <remarks/>
        public event GetCustomerByOrderIDCompletedEventHandler GetCustomerByOrderIDCompleted;
        
        /// <remarks/>
        public event GetExecutableFromV2CCompletedEventHandler GetExecutableFromV2CCompleted;
        
        /// <remarks/>
        public event GetProductDataByIDCompletedEventHandler GetProductDataByIDCompleted;
        
        /// <remarks/>
        public event GetOrderExcludableFeaturesCompletedEventHandler GetOrderExcludableFeaturesCompleted;
        
        /// <remarks/>
        public event ExcludeFeaturesFromOrderCompletedEventHandler ExcludeFeaturesFromOrderCompleted;
        
        /// <remarks/>
        public event GetProductKeyPropertiesCompletedEventHandler GetProductKeyPropertiesCompleted;
        
        /// <remarks/>
        public event IncreaseProductKeyActivationsCompletedEventHandler IncreaseProductKeyActivationsCompleted;
        
        /// <remarks/>
        public event EnableProductKeyCompletedEventHandler EnableProductKeyCompleted;
        
        /// <remarks/>
        public event DisableProductKeyCompletedEventHandler DisableProductKeyCompleted;
        
        /// <remarks/>
        public event ActivateCompletedEventHandler ActivateCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/Initialize", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus Initialize(string inUserName, string inPassword, string inServerAddress, string inPort) {
            object[] results = this.Invoke("Initialize", new object[] {
                        inUserName,
                        inPassword,
                        inServerAddress,
                        inPort});
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginInitialize(string inUserName, string inPassword, string inServerAddress, string inPort, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Initialize", new object[] {
                        inUserName,
                        inPassword,
                        inServerAddress,
                        inPort}, callback, asyncState);
        }
        
        /// <remarks/>
        public HaspBssStatus EndInitialize(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public void InitializeAsync(string inUserName, string inPassword, string inServerAddress, string inPort) {
            this.InitializeAsync(inUserName, inPassword, inServerAddress, inPort, null);
        }
        
        /// <remarks/>
        public void InitializeAsync(string inUserName, string inPassword, string inServerAddress, string inPort, object userState) {
            if ((this.InitializeOperationCompleted == null)) {
                this.InitializeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInitializeOperationCompleted);
            }
            this.InvokeAsync("Initialize", new object[] {
                        inUserName,
                        inPassword,
                        inServerAddress,
                        inPort}, this.InitializeOperationCompleted, userState);
        }
        
        private void OnInitializeOperationCompleted(object arg) {
            if ((this.InitializeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InitializeCompleted(this, new InitializeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/GetVersion", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus GetVersion(out int outVersionMajor, out int outVersionMinor, out int outVersionBuild, out int outVersionRevision, out string outServerVersion, out string outServerDatabaseVersion) {
            object[] results = this.Invoke("GetVersion", new object[0]);
            outVersionMajor = ((int)(results[1]));
            outVersionMinor = ((int)(results[2]));
            outVersionBuild = ((int)(results[3]));
            outVersionRevision = ((int)(results[4]));
            outServerVersion = ((string)(results[5]));
            outServerDatabaseVersion = ((string)(results[6]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetVersion(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetVersion", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public HaspBssStatus EndGetVersion(System.IAsyncResult asyncResult, out int outVersionMajor, out int outVersionMinor, out int outVersionBuild, out int outVersionRevision, out string outServerVersion, out string outServerDatabaseVersion) {
            object[] results = this.EndInvoke(asyncResult);
            outVersionMajor = ((int)(results[1]));
            outVersionMinor = ((int)(results[2]));
            outVersionBuild = ((int)(results[3]));
            outVersionRevision = ((int)(results[4]));
            outServerVersion = ((string)(results[5]));
            outServerDatabaseVersion = ((string)(results[6]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public void GetVersionAsync() {
            this.GetVersionAsync(null);
        }
        
        /// <remarks/>
        public void GetVersionAsync(object userState) {
            if ((this.GetVersionOperationCompleted == null)) {
                this.GetVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVersionOperationCompleted);
            }
            this.InvokeAsync("GetVersion", new object[0], this.GetVersionOperationCompleted, userState);
        }
        
        private void OnGetVersionOperationCompleted(object arg) {
            if ((this.GetVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVersionCompleted(this, new GetVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/GetNewOrders", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus GetNewOrders(int inBatchID, string inReference, out Order[] outOrders) {
            object[] results = this.Invoke("GetNewOrders", new object[] {
                        inBatchID,
                        inReference});
            outOrders = ((Order[])(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetNewOrders(int inBatchID, string inReference, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetNewOrders", new object[] {
                        inBatchID,
                        inReference}, callback, asyncState);
        }
        
        /// <remarks/>
        public HaspBssStatus EndGetNewOrders(System.IAsyncResult asyncResult, out Order[] outOrders) {
            object[] results = this.EndInvoke(asyncResult);
            outOrders = ((Order[])(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public void GetNewOrdersAsync(int inBatchID, string inReference) {
            this.GetNewOrdersAsync(inBatchID, inReference, null);
        }
        
        /// <remarks/>
        public void GetNewOrdersAsync(int inBatchID, string inReference, object userState) {
            if ((this.GetNewOrdersOperationCompleted == null)) {
                this.GetNewOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewOrdersOperationCompleted);
            }
            this.InvokeAsync("GetNewOrders", new object[] {
                        inBatchID,
                        inReference}, this.GetNewOrdersOperationCompleted, userState);
        }
        
        private void OnGetNewOrdersOperationCompleted(object arg) {
            if ((this.GetNewOrdersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewOrdersCompleted(this, new GetNewOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/GetAllOrders", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus GetAllOrders(int inBatchID, string inReference, out Order[] outOrders) {
            object[] results = this.Invoke("GetAllOrders", new object[] {
                        inBatchID,
                        inReference});
            outOrders = ((Order[])(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAllOrders(int inBatchID, string inReference, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllOrders", new object[] {
                        inBatchID,
                        inReference}, callback, asyncState);
        }
        
        /// <remarks/>
        public HaspBssStatus EndGetAllOrders(System.IAsyncResult asyncResult, out Order[] outOrders) {
            object[] results = this.EndInvoke(asyncResult);
            outOrders = ((Order[])(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public void GetAllOrdersAsync(int inBatchID, string inReference) {
            this.GetAllOrdersAsync(inBatchID, inReference, null);
        }
        
        /// <remarks/>
        public void GetAllOrdersAsync(int inBatchID, string inReference, object userState) {
            if ((this.GetAllOrdersOperationCompleted == null)) {
                this.GetAllOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllOrdersOperationCompleted);
            }
            this.InvokeAsync("GetAllOrders", new object[] {
                        inBatchID,
                        inReference}, this.GetAllOrdersOperationCompleted, userState);
        }
        
        private void OnGetAllOrdersOperationCompleted(object arg) {
            if ((this.GetAllOrdersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllOrdersCompleted(this, new GetAllOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/GetProductionOrders", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus GetProductionOrders(int inBatchID, string inReference, out Order[] outOrders) {
            object[] results = this.Invoke("GetProductionOrders", new object[] {
                        inBatchID,
                        inReference});
            outOrders = ((Order[])(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetProductionOrders(int inBatchID, string inReference, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetProductionOrders", new object[] {
                        inBatchID,
                        inReference}, callback, asyncState);
        }
        
        /// <remarks/>
        public HaspBssStatus EndGetProductionOrders(System.IAsyncResult asyncResult, out Order[] outOrders) {
            object[] results = this.EndInvoke(asyncResult);
            outOrders = ((Order[])(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public void GetProductionOrdersAsync(int inBatchID, string inReference) {
            this.GetProductionOrdersAsync(inBatchID, inReference, null);
        }
        
        /// <remarks/>
        public void GetProductionOrdersAsync(int inBatchID, string inReference, object userState) {
            if ((this.GetProductionOrdersOperationCompleted == null)) {
                this.GetProductionOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProductionOrdersOperationCompleted);
            }
            this.InvokeAsync("GetProductionOrders", new object[] {
                        inBatchID,
                        inReference}, this.GetProductionOrdersOperationCompleted, userState);
        }
        
        private void OnGetProductionOrdersOperationCompleted(object arg) {
            if ((this.GetProductionOrdersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetProductionOrdersCompleted(this, new GetProductionOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/GetProvisionalOrders", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus GetProvisionalOrders(int inBatchID, string inReference, out Order[] outOrders) {
            object[] results = this.Invoke("GetProvisionalOrders", new object[] {
                        inBatchID,
                        inReference});
            outOrders = ((Order[])(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetProvisionalOrders(int inBatchID, string inReference, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetProvisionalOrders", new object[] {
                        inBatchID,
                        inReference}, callback, asyncState);
        }
        
        /// <remarks/>
        public HaspBssStatus EndGetProvisionalOrders(System.IAsyncResult asyncResult, out Order[] outOrders) {
            object[] results = this.EndInvoke(asyncResult);
            outOrders = ((Order[])(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public void GetProvisionalOrdersAsync(int inBatchID, string inReference) {
            this.GetProvisionalOrdersAsync(inBatchID, inReference, null);
        }
        
        /// <remarks/>
        public void GetProvisionalOrdersAsync(int inBatchID, string inReference, object userState) {
            if ((this.GetProvisionalOrdersOperationCompleted == null)) {
                this.GetProvisionalOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProvisionalOrdersOperationCompleted);
            }
            this.InvokeAsync("GetProvisionalOrders", new object[] {
                        inBatchID,
                        inReference}, this.GetProvisionalOrdersOperationCompleted, userState);
        }
        
        private void OnGetProvisionalOrdersOperationCompleted(object arg) {
            if ((this.GetProvisionalOrdersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetProvisionalOrdersCompleted(this, new GetProvisionalOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/GetBatches", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus GetBatches(out Batch[] outBatches) {
            object[] results = this.Invoke("GetBatches", new object[0]);
            outBatches = ((Batch[])(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetBatches(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetBatches", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public HaspBssStatus EndGetBatches(System.IAsyncResult asyncResult, out Batch[] outBatches) {
            object[] results = this.EndInvoke(asyncResult);
            outBatches = ((Batch[])(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public void GetBatchesAsync() {
            this.GetBatchesAsync(null);
        }
        
        /// <remarks/>
        public void GetBatchesAsync(object userState) {
            if ((this.GetBatchesOperationCompleted == null)) {
                this.GetBatchesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBatchesOperationCompleted);
            }
            this.InvokeAsync("GetBatches", new object[0], this.GetBatchesOperationCompleted, userState);
        }
        
        private void OnGetBatchesOperationCompleted(object arg) {
            if ((this.GetBatchesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBatchesCompleted(this, new GetBatchesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/GetProducts", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus GetProducts(int inBatchID, string inReference, out Product[] outProducts) {
            object[] results = this.Invoke("GetProducts", new object[] {
                        inBatchID,
                        inReference});
            outProducts = ((Product[])(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetProducts(int inBatchID, string inReference, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetProducts", new object[] {
                        inBatchID,
                        inReference}, callback, asyncState);
        }
        
        /// <remarks/>
        public HaspBssStatus EndGetProducts(System.IAsyncResult asyncResult, out Product[] outProducts) {
            object[] results = this.EndInvoke(asyncResult);
            outProducts = ((Product[])(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public void GetProductsAsync(int inBatchID, string inReference) {
            this.GetProductsAsync(inBatchID, inReference, null);
        }
        
        /// <remarks/>
        public void GetProductsAsync(int inBatchID, string inReference, object userState) {
            if ((this.GetProductsOperationCompleted == null)) {
                this.GetProductsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProductsOperationCompleted);
            }
            this.InvokeAsync("GetProducts", new object[] {
                        inBatchID,
                        inReference}, this.GetProductsOperationCompleted, userState);
        }
        
        private void OnGetProductsOperationCompleted(object arg) {
            if ((this.GetProductsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetProductsCompleted(this, new GetProductsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/GetProvisionalProducts", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus GetProvisionalProducts(int inBatchID, string inReference, out Product[] outProducts) {
            object[] results = this.Invoke("GetProvisionalProducts", new object[] {
                        inBatchID,
                        inReference});
            outProducts = ((Product[])(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetProvisionalProducts(int inBatchID, string inReference, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetProvisionalProducts", new object[] {
                        inBatchID,
                        inReference}, callback, asyncState);
        }
        
        /// <remarks/>
        public HaspBssStatus EndGetProvisionalProducts(System.IAsyncResult asyncResult, out Product[] outProducts) {
            object[] results = this.EndInvoke(asyncResult);
            outProducts = ((Product[])(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public void GetProvisionalProductsAsync(int inBatchID, string inReference) {
            this.GetProvisionalProductsAsync(inBatchID, inReference, null);
        }
        
        /// <remarks/>
        public void GetProvisionalProductsAsync(int inBatchID, string inReference, object userState) {
            if ((this.GetProvisionalProductsOperationCompleted == null)) {
                this.GetProvisionalProductsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProvisionalProductsOperationCompleted);
            }
            this.InvokeAsync("GetProvisionalProducts", new object[] {
                        inBatchID,
                        inReference}, this.GetProvisionalProductsOperationCompleted, userState);
        }
        
        private void OnGetProvisionalProductsOperationCompleted(object arg) {
            if ((this.GetProvisionalProductsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetProvisionalProductsCompleted(this, new GetProvisionalProductsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/GetOrderProducts", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus GetOrderProducts(int inOrderID, int inBatchID, out Product[] outProducts) {
            object[] results = this.Invoke("GetOrderProducts", new object[] {
                        inOrderID,
                        inBatchID});
            outProducts = ((Product[])(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetOrderProducts(int inOrderID, int inBatchID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetOrderProducts", new object[] {
                        inOrderID,
                        inBatchID}, callback, asyncState);
        }
        
        /// <remarks/>
        public HaspBssStatus EndGetOrderProducts(System.IAsyncResult asyncResult, out Product[] outProducts) {
            object[] results = this.EndInvoke(asyncResult);
            outProducts = ((Product[])(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public void GetOrderProductsAsync(int inOrderID, int inBatchID) {
            this.GetOrderProductsAsync(inOrderID, inBatchID, null);
        }
        
        /// <remarks/>
        public void GetOrderProductsAsync(int inOrderID, int inBatchID, object userState) {
            if ((this.GetOrderProductsOperationCompleted == null)) {
                this.GetOrderProductsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOrderProductsOperationCompleted);
            }
            this.InvokeAsync("GetOrderProducts", new object[] {
                        inOrderID,
                        inBatchID}, this.GetOrderProductsOperationCompleted, userState);
        }
        
        private void OnGetOrderProductsOperationCompleted(object arg) {
            if ((this.GetOrderProductsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOrderProductsCompleted(this, new GetOrderProductsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/AddProductsToOrder", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus AddProductsToOrder(int inOrderID, int inBatchID, Product[] inProducts) {
            object[] results = this.Invoke("AddProductsToOrder", new object[] {
                        inOrderID,
                        inBatchID,
                        inProducts});
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAddProductsToOrder(int inOrderID, int inBatchID, Product[] inProducts, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddProductsToOrder", new object[] {
                        inOrderID,
                        inBatchID,
                        inProducts}, callback, asyncState);
        }
        
        /// <remarks/>
        public HaspBssStatus EndAddProductsToOrder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public void AddProductsToOrderAsync(int inOrderID, int inBatchID, Product[] inProducts) {
            this.AddProductsToOrderAsync(inOrderID, inBatchID, inProducts, null);
        }
        
        /// <remarks/>
        public void AddProductsToOrderAsync(int inOrderID, int inBatchID, Product[] inProducts, object userState) {
            if ((this.AddProductsToOrderOperationCompleted == null)) {
                this.AddProductsToOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddProductsToOrderOperationCompleted);
            }
            this.InvokeAsync("AddProductsToOrder", new object[] {
                        inOrderID,
                        inBatchID,
                        inProducts}, this.AddProductsToOrderOperationCompleted, userState);
        }
        
    }
}
