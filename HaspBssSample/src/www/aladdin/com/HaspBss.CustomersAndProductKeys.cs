/*
 * Wraps each back-office SOAP operation in three call styles on one client: a blocking method that
 * sends its arguments and unpacks the reply, a Begin/End pair for the IAsyncResult pattern, and an
 * Async method that reports completion through a callback. Every style passes the operation's name
 * as a string, and the shared SOAP machinery finds the method that carries the SOAP attribute by
 * that name, so these strings and the order of values in each argument array must match that
 * method's parameters. A reply comes back as an object array: slot 0 holds the HaspBssStatus, and
 * the later slots fill the out and ref parameters in the order they are declared. Each Async
 * operation lazily creates one SendOrPostCallback, caches it in a field of the client instance and
 * reuses it for every later call.
 */
namespace HaspBssSample.www.aladdin.com {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class HaspBss : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Completes an InsertCustomer call started with BeginInvoke. EndInvoke waits if the reply
        /// has not yet arrived and rethrows any SOAP fault or transport error, so the status and
        /// customer are read only after a successful round trip.
        /// </summary>
        public HaspBssStatus EndInsertCustomer(System.IAsyncResult asyncResult, out Customer inCustomer) {
            object[] results = this.EndInvoke(asyncResult);
            // Slot 1 holds the customer as the service sent it back, because the return value
            // always takes slot 0. A null in that slot passes through the cast as a null customer.
            inCustomer = ((Customer)(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState, so the completion arguments carry null as UserState and cannot
        /// tell this call apart from other pending InsertCustomer calls.
        /// </summary>
        public void InsertCustomerAsync(int inBatchID, Customer inCustomer) {
            this.InsertCustomerAsync(inBatchID, inCustomer, null);
        }
        
        /// <summary>
        /// Returns at once. InvokeAsync later posts OnInsertCustomerOperationCompleted through the
        /// AsyncOperation it captured at this call, so in a Windows Forms app a call made on the UI
        /// thread gets its completion back on that thread.
        /// </summary>
        public void InsertCustomerAsync(int inBatchID, Customer inCustomer, object userState) {
            // The delegate is built on first use and kept in the field. Every later InsertCustomer
            // call on this instance reuses the same callback object.
            if ((this.InsertCustomerOperationCompleted == null)) {
                this.InsertCustomerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertCustomerOperationCompleted);
            }
            // The values must stay in the order of the InsertCustomer operation's parameters:
            // batch ID first, then customer. The serializer places each value by its position, not
            // by its type.
            this.InvokeAsync("InsertCustomer", new object[] {
                        inBatchID,
                        inCustomer}, this.InsertCustomerOperationCompleted, userState);
        }
        
        /// <summary>
        /// arg is the InvokeCompletedEventArgs that InvokeAsync builds. Its raw Results array,
        /// Error, Cancelled flag and UserState are passed unchanged into the typed arguments.
        /// </summary>
        private void OnInsertCustomerOperationCompleted(object arg) {
            // When ay is null the completion is dropped, and with it any Error the call produced.
            // Nothing else in this class observes it.
            if ((this.InsertCustomerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertCustomerCompleted(this, new InsertCustomerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The action sets the SOAPAction header, and the namespaces qualify the request and
        /// response wrapper elements. With Literal use and the Wrapped style, the body is one
        /// element named after the operation, with a child element named after each parameter, so
        /// renaming a parameter here changes the message sent on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/UpdateCustomer", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus UpdateCustomer(ref Customer inCustomer) {
            // Blocks the calling thread until the reply arrives. Faults and network failures
            // surface as exceptions and are never turned into a status value.
            object[] results = this.Invoke("UpdateCustomer", new object[] {
                        inCustomer});
            // The ref customer is serialized into the request, then the caller's variable is
            // reassigned to the customer read from the reply. After the call it points to a newly
            // deserialized object.
            inCustomer = ((Customer)(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// The customer goes out once. Because a Begin method cannot carry a ref parameter, the
        /// updated copy comes back only through EndUpdateCustomer's out parameter.
        /// </summary>
        public System.IAsyncResult BeginUpdateCustomer(Customer inCustomer, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateCustomer", new object[] {
                        inCustomer}, callback, asyncState);
        }
        
        /// <summary>
        /// Expects the IAsyncResult from BeginUpdateCustomer. It blocks while the call is still
        /// running and rethrows the call's exception if it failed.
        /// </summary>
        public HaspBssStatus EndUpdateCustomer(System.IAsyncResult asyncResult, out Customer inCustomer) {
            object[] results = this.EndInvoke(asyncResult);
            inCustomer = ((Customer)(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// Same as the two-argument overload with a null userState.
        /// </summary>
        public void UpdateCustomerAsync(Customer inCustomer) {
            this.UpdateCustomerAsync(inCustomer, null);
        }
        
        /// <summary>
        /// Any caller-supplied userState is returned in the completion arguments. It can also be
        /// passed to CancelAsync to cancel this particular call.
        /// </summary>
        public void UpdateCustomerAsync(Customer inCustomer, object userState) {
            // The callback field is filled lazily, the same way as on the insert path.
            if ((this.UpdateCustomerOperationCompleted == null)) {
                this.UpdateCustomerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateCustomerOperationCompleted);
            }
            this.InvokeAsync("UpdateCustomer", new object[] {
                        inCustomer}, this.UpdateCustomerOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per finished UpdateCustomer call, whether it succeeded, failed or was
        /// cancelled. The event arguments tell these cases apart.
        /// </summary>
        private void OnUpdateCustomerOperationCompleted(object arg) {
            // Forwards to az only when it is set. The raw Results array handed over keeps the
            // status in slot 0 and the customer in slot 1.
            if ((this.UpdateCustomerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateCustomerCompleted(this, new UpdateCustomerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Uses the same binding settings as every other operation here. Only the action and the
        /// operation name differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/ObsoleteCustomer", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus ObsoleteCustomer(int inCustomerID, out Customer outCustomer) {
            // Only the customer ID goes into the request. The customer record arrives solely in
            // the reply.
            object[] results = this.Invoke("ObsoleteCustomer", new object[] {
                        inCustomerID});
            // outCustomer is assigned before the method returns, whatever status the service
            // reports, so callers should check the status before trusting the customer.
            outCustomer = ((Customer)(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// Returns immediately. The callback, if given, fires when the reply is ready and must call
        /// EndObsoleteCustomer to collect the status and the customer.
        /// </summary>
        public System.IAsyncResult BeginObsoleteCustomer(int inCustomerID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ObsoleteCustomer", new object[] {
                        inCustomerID}, callback, asyncState);
        }
        
        /// <summary>
        /// The customer and the status come out of the same reply array as in the blocking form:
        /// slot 1, then slot 0.
        /// </summary>
        public HaspBssStatus EndObsoleteCustomer(System.IAsyncResult asyncResult, out Customer outCustomer) {
            object[] results = this.EndInvoke(asyncResult);
            outCustomer = ((Customer)(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// Uses null as userState.
        /// </summary>
        public void ObsoleteCustomerAsync(int inCustomerID) {
            this.ObsoleteCustomerAsync(inCustomerID, null);
        }
        
        /// <summary>
        /// Pending calls go through the same client instance. Each call gets its own
        /// AsyncOperation, while all of them share the cached callback.
        /// </summary>
        public void ObsoleteCustomerAsync(int inCustomerID, object userState) {
            if ((this.ObsoleteCustomerOperationCompleted == null)) {
                this.ObsoleteCustomerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnObsoleteCustomerOperationCompleted);
            }
            this.InvokeAsync("ObsoleteCustomer", new object[] {
                        inCustomerID}, this.ObsoleteCustomerOperationCompleted, userState);
        }
        
        /// <summary>
        /// Checks ba for null before building the typed arguments, so no allocation happens when
        /// nobody is listening.
        /// </summary>
        private void OnObsoleteCustomerOperationCompleted(object arg) {
            if ((this.ObsoleteCustomerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ObsoleteCustomerCompleted(this, new ObsoleteCustomerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the same shape of request as ObsoleteCustomer, only under this action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/RestoreCustomer", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus RestoreCustomer(int inCustomerID, out Customer outCustomer) {
            // A customer ID in, the customer record and a status back, in the same reply slots as
            // ObsoleteCustomer.
            object[] results = this.Invoke("RestoreCustomer", new object[] {
                        inCustomerID});
            outCustomer = ((Customer)(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// The IAsyncResult returned here is the only handle EndRestoreCustomer accepts for this
        /// call.
        /// </summary>
        public System.IAsyncResult BeginRestoreCustomer(int inCustomerID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RestoreCustomer", new object[] {
                        inCustomerID}, callback, asyncState);
        }
        
        /// <summary>
        /// outCustomer comes from slot 1 and the status from slot 0, as in the blocking form.
        /// </summary>
        public HaspBssStatus EndRestoreCustomer(System.IAsyncResult asyncResult, out Customer outCustomer) {
            object[] results = this.EndInvoke(asyncResult);
            outCustomer = ((Customer)(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// Uses null as userState.
        /// </summary>
        public void RestoreCustomerAsync(int inCustomerID) {
            this.RestoreCustomerAsync(inCustomerID, null);
        }
        
        public void RestoreCustomerAsync(int inCustomerID, object userState) {
            // The callback is created on the first asynchronous restore and reused afterwards.
            if ((this.RestoreCustomerOperationCompleted == null)) {
                this.RestoreCustomerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRestoreCustomerOperationCompleted);
            }
            this.InvokeAsync("RestoreCustomer", new object[] {
                        inCustomerID}, this.RestoreCustomerOperationCompleted, userState);
        }
        
        /// <summary>
        /// bb receives this client as the sender and the restore-specific arguments.
        /// </summary>
        private void OnRestoreCustomerOperationCompleted(object arg) {
            if ((this.RestoreCustomerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RestoreCustomerCompleted(this, new RestoreCustomerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This operation has no out parameters, so the reply array holds only the status.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/AddCustomerToOrder", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus AddCustomerToOrder(int inOrderID, int inCustomerID) {
            // Order ID goes first and customer ID second. Both are int, so swapping them still
            // compiles but sends each value under the other parameter's element.
            object[] results = this.Invoke("AddCustomerToOrder", new object[] {
                        inOrderID,
                        inCustomerID});
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// The argument order matches the blocking method: order, then customer.
        /// </summary>
        public System.IAsyncResult BeginAddCustomerToOrder(int inOrderID, int inCustomerID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddCustomerToOrder", new object[] {
                        inOrderID,
                        inCustomerID}, callback, asyncState);
        }
        
        /// <summary>
        /// Only slot 0 exists to read, because the operation returns nothing but a status.
        /// </summary>
        public HaspBssStatus EndAddCustomerToOrder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// Uses null as userState.
        /// </summary>
        public void AddCustomerToOrderAsync(int inOrderID, int inCustomerID) {
            this.AddCustomerToOrderAsync(inOrderID, inCustomerID, null);
        }
        
        /// <summary>
        /// The same two IDs, in the same order, go to InvokeAsync.
        /// </summary>
        public void AddCustomerToOrderAsync(int inOrderID, int inCustomerID, object userState) {
            if ((this.AddCustomerToOrderOperationCompleted == null)) {
                this.AddCustomerToOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddCustomerToOrderOperationCompleted);
            }
            this.InvokeAsync("AddCustomerToOrder", new object[] {
                        inOrderID,
                        inCustomerID}, this.AddCustomerToOrderOperationCompleted, userState);
        }
        
        /// <summary>
        /// bc gets arguments wrapping a Results array whose only slot holds the status.
        /// </summary>
        private void OnAddCustomerToOrderOperationCompleted(object arg) {
            if ((this.AddCustomerToOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddCustomerToOrderCompleted(this, new AddCustomerToOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The reply carries the customer linked to the given order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/GetCustomerByOrderID", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus GetCustomerByOrderID(int inOrderID, out Customer outCustomer) {
            // The order ID is the only request value. The customer comes back through slot 1.
            object[] results = this.Invoke("GetCustomerByOrderID", new object[] {
                        inOrderID});
            outCustomer = ((Customer)(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// Begin form of the lookup. The customer becomes available only through
        /// EndGetCustomerByOrderID.
        /// </summary>
        public System.IAsyncResult BeginGetCustomerByOrderID(int inOrderID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCustomerByOrderID", new object[] {
                        inOrderID}, callback, asyncState);
        }
        
        /// <summary>
        /// Reads the customer from slot 1 and returns the status from slot 0, after EndInvoke has
        /// waited for the reply.
        /// </summary>
        public HaspBssStatus EndGetCustomerByOrderID(System.IAsyncResult asyncResult, out Customer outCustomer) {
            object[] results = this.EndInvoke(asyncResult);
            outCustomer = ((Customer)(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// Uses null as userState.
        /// </summary>
        public void GetCustomerByOrderIDAsync(int inOrderID) {
            this.GetCustomerByOrderIDAsync(inOrderID, null);
        }
        
        /// <summary>
        /// The lookup completes through OnGetCustomerByOrderIDOperationCompleted, whose callback is
        /// cached after the first call.
        /// </summary>
        public void GetCustomerByOrderIDAsync(int inOrderID, object userState) {
            if ((this.GetCustomerByOrderIDOperationCompleted == null)) {
                this.GetCustomerByOrderIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCustomerByOrderIDOperationCompleted);
            }
            this.InvokeAsync("GetCustomerByOrderID", new object[] {
                        inOrderID}, this.GetCustomerByOrderIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// bd is invoked only when it is non-null; otherwise the lookup result is discarded.
        /// </summary>
        private void OnGetCustomerByOrderIDOperationCompleted(object arg) {
            if ((this.GetCustomerByOrderIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCustomerByOrderIDCompleted(this, new GetCustomerByOrderIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The base64Binary data type on the out parameter makes the serializer decode the reply
        /// element's Base64 text into raw bytes.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/GetExecutableFromV2C", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus GetExecutableFromV2C(string inV2C, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] out byte[] outExe) {
            // The license update content travels as one string element in the request.
            object[] results = this.Invoke("GetExecutableFromV2C", new object[] {
                        inV2C});
            // The decoded executable arrives as a single byte array, so the whole file is held in
            // memory at once.
            outExe = ((byte[])(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// Begin form. The bytes come back only through EndGetExecutableFromV2C.
        /// </summary>
        public System.IAsyncResult BeginGetExecutableFromV2C(string inV2C, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetExecutableFromV2C", new object[] {
                        inV2C}, callback, asyncState);
        }
        
        /// <summary>
        /// Its out parameter carries no attribute. The Base64 decoding is governed by the blocking
        /// method's metadata, which this call shares through the operation name.
        /// </summary>
        public HaspBssStatus EndGetExecutableFromV2C(System.IAsyncResult asyncResult, out byte[] outExe) {
            object[] results = this.EndInvoke(asyncResult);
            outExe = ((byte[])(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// Uses null as userState.
        /// </summary>
        public void GetExecutableFromV2CAsync(string inV2C) {
            this.GetExecutableFromV2CAsync(inV2C, null);
        }
        
        /// <summary>
        /// The string is sent as is, and the byte array returns inside the completion's Results
        /// array at slot 1.
        /// </summary>
        public void GetExecutableFromV2CAsync(string inV2C, object userState) {
            if ((this.GetExecutableFromV2COperationCompleted == null)) {
                this.GetExecutableFromV2COperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExecutableFromV2COperationCompleted);
            }
            this.InvokeAsync("GetExecutableFromV2C", new object[] {
                        inV2C}, this.GetExecutableFromV2COperationCompleted, userState);
        }
        
        /// <summary>
        /// be receives the typed arguments built from the raw completion data.
        /// </summary>
        private void OnGetExecutableFromV2COperationCompleted(object arg) {
            if ((this.GetExecutableFromV2CCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetExecutableFromV2CCompleted(this, new GetExecutableFromV2CCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns the ProductData record for one product ID.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/GetProductDataByID", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus GetProductDataByID(int inProductID, out ProductData outProductData) {
            // The product ID is the only request value. The record comes back in slot 1.
            object[] results = this.Invoke("GetProductDataByID", new object[] {
                        inProductID});
            outProductData = ((ProductData)(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// Begin form of the product lookup.
        /// </summary>
        public System.IAsyncResult BeginGetProductDataByID(int inProductID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetProductDataByID", new object[] {
                        inProductID}, callback, asyncState);
        }
        
        /// <summary>
        /// The record and the status are read from the same slots as in the blocking call.
        /// </summary>
        public HaspBssStatus EndGetProductDataByID(System.IAsyncResult asyncResult, out ProductData outProductData) {
            object[] results = this.EndInvoke(asyncResult);
            outProductData = ((ProductData)(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// Uses null as userState.
        /// </summary>
        public void GetProductDataByIDAsync(int inProductID) {
            this.GetProductDataByIDAsync(inProductID, null);
        }
        
        /// <summary>
        /// The callback is filled on the first asynchronous product lookup.
        /// </summary>
        public void GetProductDataByIDAsync(int inProductID, object userState) {
            if ((this.GetProductDataByIDOperationCompleted == null)) {
                this.GetProductDataByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProductDataByIDOperationCompleted);
            }
            this.InvokeAsync("GetProductDataByID", new object[] {
                        inProductID}, this.GetProductDataByIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// bf is invoked with this client only when it has been set.
        /// </summary>
        private void OnGetProductDataByIDOperationCompleted(object arg) {
            if ((this.GetProductDataByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetProductDataByIDCompleted(this, new GetProductDataByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The reply lists the features of one order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/GetOrderExcludableFeatures", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus GetOrderExcludableFeatures(int inOrderID, out ExcludeFeature[] outExcludeFeatures) {
            // The ExcludeFeature array read from slot 1 has the same element type that
            // ExcludeFeaturesFromOrder accepts, so entries from it can be sent back unchanged.
            object[] results = this.Invoke("GetOrderExcludableFeatures", new object[] {
                        inOrderID});
            outExcludeFeatures = ((ExcludeFeature[])(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// Begin form. The array comes back only through EndGetOrderExcludableFeatures.
        /// </summary>
        public System.IAsyncResult BeginGetOrderExcludableFeatures(int inOrderID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetOrderExcludableFeatures", new object[] {
                        inOrderID}, callback, asyncState);
        }
        
        /// <summary>
        /// Reads the array from slot 1 and the status from slot 0.
        /// </summary>
        public HaspBssStatus EndGetOrderExcludableFeatures(System.IAsyncResult asyncResult, out ExcludeFeature[] outExcludeFeatures) {
            object[] results = this.EndInvoke(asyncResult);
            outExcludeFeatures = ((ExcludeFeature[])(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// Uses null as userState.
        /// </summary>
        public void GetOrderExcludableFeaturesAsync(int inOrderID) {
            this.GetOrderExcludableFeaturesAsync(inOrderID, null);
        }
        
        /// <summary>
        /// The completion runs OnGetOrderExcludableFeaturesOperationCompleted through the cached
        /// callback.
        /// </summary>
        public void GetOrderExcludableFeaturesAsync(int inOrderID, object userState) {
            if ((this.GetOrderExcludableFeaturesOperationCompleted == null)) {
                this.GetOrderExcludableFeaturesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOrderExcludableFeaturesOperationCompleted);
            }
            this.InvokeAsync("GetOrderExcludableFeatures", new object[] {
                        inOrderID}, this.GetOrderExcludableFeaturesOperationCompleted, userState);
        }
        
        /// <summary>
        /// bg receives the raw Results wrapped in the typed arguments. Slot 1 holds the feature
        /// array.
        /// </summary>
        private void OnGetOrderExcludableFeaturesOperationCompleted(object arg) {
            if ((this.GetOrderExcludableFeaturesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOrderExcludableFeaturesCompleted(this, new GetOrderExcludableFeaturesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends an order ID together with the features to exclude. Only a status comes back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/ExcludeFeaturesFromOrder", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus ExcludeFeaturesFromOrder(int inOrderID, ExcludeFeature[] inExcludeFeatures) {
            // The array is serialized as part of the wrapped request body, after the order ID.
            object[] results = this.Invoke("ExcludeFeaturesFromOrder", new object[] {
                        inOrderID,
                        inExcludeFeatures});
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// The order ID and the array are passed in the same order as in the blocking call.
        /// </summary>
        public System.IAsyncResult BeginExcludeFeaturesFromOrder(int inOrderID, ExcludeFeature[] inExcludeFeatures, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ExcludeFeaturesFromOrder", new object[] {
                        inOrderID,
                        inExcludeFeatures}, callback, asyncState);
        }
        
        /// <summary>
        /// Only slot 0 is read, because the operation returns nothing but a status.
        /// </summary>
        public HaspBssStatus EndExcludeFeaturesFromOrder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// Uses null as userState.
        /// </summary>
        public void ExcludeFeaturesFromOrderAsync(int inOrderID, ExcludeFeature[] inExcludeFeatures) {
            this.ExcludeFeaturesFromOrderAsync(inOrderID, inExcludeFeatures, null);
        }
        
        /// <summary>
        /// The feature array is handed to InvokeAsync as is and serialized when the request is
        /// sent.
        /// </summary>
        public void ExcludeFeaturesFromOrderAsync(int inOrderID, ExcludeFeature[] inExcludeFeatures, object userState) {
            if ((this.ExcludeFeaturesFromOrderOperationCompleted == null)) {
                this.ExcludeFeaturesFromOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExcludeFeaturesFromOrderOperationCompleted);
            }
            this.InvokeAsync("ExcludeFeaturesFromOrder", new object[] {
                        inOrderID,
                        inExcludeFeatures}, this.ExcludeFeaturesFromOrderOperationCompleted, userState);
        }
        
        /// <summary>
        /// bh is invoked only when it is non-null.
        /// </summary>
        private void OnExcludeFeaturesFromOrderOperationCompleted(object arg) {
            if ((this.ExcludeFeaturesFromOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExcludeFeaturesFromOrderCompleted(this, new ExcludeFeaturesFromOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One request returns five values besides the status.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/GetProductKeyProperties", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus GetProductKeyProperties(string inProductKey, out bool outEnabled, out int outMaxActivations, out int outActivationsLeft, out int outOrderID, out int outCustomerID) {
            // The reply slots follow the declared out parameters: 1 enabled, 2 maximum
            // activations, 3 activations left, 4 order ID, 5 customer ID. For example, a reply
            // array {status, true, 5, 3, 42, 7} gives outEnabled true, outMaxActivations 5,
            // outActivationsLeft 3, outOrderID 42 and outCustomerID 7.
            object[] results = this.Invoke("GetProductKeyProperties", new object[] {
                        inProductKey});
            // Each cast unboxes a deserialized value. If a parameter's type or position changed
            // without updating its index here, unboxing to the wrong type would throw
            // InvalidCastException.
            outEnabled = ((bool)(results[1]));
            outMaxActivations = ((int)(results[2]));
            outActivationsLeft = ((int)(results[3]));
            outOrderID = ((int)(results[4]));
            outCustomerID = ((int)(results[5]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// Begin form. All five values come back together from EndGetProductKeyProperties.
        /// </summary>
        public System.IAsyncResult BeginGetProductKeyProperties(string inProductKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetProductKeyProperties", new object[] {
                        inProductKey}, callback, asyncState);
        }
        
        /// <summary>
        /// Uses the same slot mapping as the blocking method. Slots 1 to 5 must keep the declared
        /// parameter order.
        /// </summary>
        public HaspBssStatus EndGetProductKeyProperties(System.IAsyncResult asyncResult, out bool outEnabled, out int outMaxActivations, out int outActivationsLeft, out int outOrderID, out int outCustomerID) {
            object[] results = this.EndInvoke(asyncResult);
            outEnabled = ((bool)(results[1]));
            outMaxActivations = ((int)(results[2]));
            outActivationsLeft = ((int)(results[3]));
            outOrderID = ((int)(results[4]));
            outCustomerID = ((int)(results[5]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// Uses null as userState.
        /// </summary>
        public void GetProductKeyPropertiesAsync(string inProductKey) {
            this.GetProductKeyPropertiesAsync(inProductKey, null);
        }
        
        /// <summary>
        /// The completion arguments receive the whole six-slot Results array.
        /// </summary>
        public void GetProductKeyPropertiesAsync(string inProductKey, object userState) {
            if ((this.GetProductKeyPropertiesOperationCompleted == null)) {
                this.GetProductKeyPropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProductKeyPropertiesOperationCompleted);
            }
            this.InvokeAsync("GetProductKeyProperties", new object[] {
                        inProductKey}, this.GetProductKeyPropertiesOperationCompleted, userState);
        }
        
        /// <summary>
        /// bi is invoked only when it has been set.
        /// </summary>
        private void OnGetProductKeyPropertiesOperationCompleted(object arg) {
            if ((this.GetProductKeyPropertiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetProductKeyPropertiesCompleted(this, new GetProductKeyPropertiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Only the product key is sent, and only a status returns. The new activation counts can
        /// be read afterwards with GetProductKeyProperties.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/IncreaseProductKeyActivations", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus IncreaseProductKeyActivations(string inProductKey) {
            // The reply array has a single slot.
            object[] results = this.Invoke("IncreaseProductKeyActivations", new object[] {
                        inProductKey});
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// Begin form of the increase call.
        /// </summary>
        public System.IAsyncResult BeginIncreaseProductKeyActivations(string inProductKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IncreaseProductKeyActivations", new object[] {
                        inProductKey}, callback, asyncState);
        }
        
        /// <summary>
        /// Reads only the status, after EndInvoke has waited for the reply.
        /// </summary>
        public HaspBssStatus EndIncreaseProductKeyActivations(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// Uses null as userState.
        /// </summary>
        public void IncreaseProductKeyActivationsAsync(string inProductKey) {
            this.IncreaseProductKeyActivationsAsync(inProductKey, null);
        }
        
        /// <summary>
        /// The callback is cached after the first asynchronous increase.
        /// </summary>
        public void IncreaseProductKeyActivationsAsync(string inProductKey, object userState) {
            if ((this.IncreaseProductKeyActivationsOperationCompleted == null)) {
                this.IncreaseProductKeyActivationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIncreaseProductKeyActivationsOperationCompleted);
            }
            this.InvokeAsync("IncreaseProductKeyActivations", new object[] {
                        inProductKey}, this.IncreaseProductKeyActivationsOperationCompleted, userState);
        }
        
        /// <summary>
        /// bj is invoked only when it is non-null.
        /// </summary>
        private void OnIncreaseProductKeyActivationsOperationCompleted(object arg) {
            if ((this.IncreaseProductKeyActivationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IncreaseProductKeyActivationsCompleted(this, new IncreaseProductKeyActivationsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a product key together with an order ID.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/EnableProductKey", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus EnableProductKey(string inProductKey, int inOrderID) {
            // Key first, then order ID. The types differ, so swapping them does not compile.
            object[] results = this.Invoke("EnableProductKey", new object[] {
                        inProductKey,
                        inOrderID});
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// The argument order matches the blocking call.
        /// </summary>
        public System.IAsyncResult BeginEnableProductKey(string inProductKey, int inOrderID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EnableProductKey", new object[] {
                        inProductKey,
                        inOrderID}, callback, asyncState);
        }
        
        /// <summary>
        /// Only slot 0 is read, because the operation returns nothing but a status.
        /// </summary>
        public HaspBssStatus EndEnableProductKey(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// Uses null as userState.
        /// </summary>
        public void EnableProductKeyAsync(string inProductKey, int inOrderID) {
            this.EnableProductKeyAsync(inProductKey, inOrderID, null);
        }
        
        /// <summary>
        /// The key and the order ID go to InvokeAsync in the same order.
        /// </summary>
        public void EnableProductKeyAsync(string inProductKey, int inOrderID, object userState) {
            if ((this.EnableProductKeyOperationCompleted == null)) {
                this.EnableProductKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnableProductKeyOperationCompleted);
            }
            this.InvokeAsync("EnableProductKey", new object[] {
                        inProductKey,
                        inOrderID}, this.EnableProductKeyOperationCompleted, userState);
        }
        
        /// <summary>
        /// This is the last completion handler of the same kind.
        /// </summary>
        private void OnEnableProductKeyOperationCompleted(object arg) {
            // bk receives this client and the typed arguments; with no handler set, the completion
            // is ignored.
            if ((this.EnableProductKeyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EnableProductKeyCompleted(this, new EnableProductKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
