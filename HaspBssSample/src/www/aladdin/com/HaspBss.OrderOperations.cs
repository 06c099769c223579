/*
 * Wraps each order operation of a SOAP back-office service on top of SoapHttpClientProtocol, in
 * four calling styles. There is a blocking method built on Invoke, a Begin/End pair built on
 * BeginInvoke and EndInvoke, and an ...Async method built on InvokeAsync that reports back through
 * a private On...OperationCompleted handler. Every style sends the arguments as an object array in
 * the order the operation declares its parameters. The reply comes back as an object array whose
 * element 0 is the HaspBssStatus and whose element 1, when present, is the out or ref value. Each
 * Async method creates its SendOrPostCallback field on first use and reuses it afterwards. Each
 * completion handler wraps the base class's InvokeCompletedEventArgs in an operation-specific
 * event-args object and passes it to a matching single-letter field.
 */
namespace HaspBssSample.www.aladdin.com {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System;
    
    
    public partial class HaspBss : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Completion handler for the AddProductsToOrder asynchronous call. The argument arrives
        /// typed as object because SendOrPostCallback takes an object. The base class posts this
        /// handler through the synchronization context that was current when InvokeAsync was
        /// called, so in a Windows Forms program it runs on the UI thread if the call started
        /// there.
        /// </summary>
        private void OnAddProductsToOrderOperationCompleted(object arg) {
            // When l is null, the finished call is dropped: its results, its Error and its
            // Cancelled flag are not reported anywhere.
            if ((this.AddProductsToOrderCompleted != null)) {
                // The cast relies on arg being the InvokeCompletedEventArgs that the base class's
                // InvokeAsync supplies; any other object would throw InvalidCastException here.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed through unchanged, and
                // Results is not read here, so a failed call does not throw inside this handler.
                this.AddProductsToOrderCompleted(this, new AddProductsToOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The SOAP action and both namespaces must match the service's contract exactly or the
        /// server rejects the request. With Literal use and Wrapped style, the parameters are
        /// serialized as child elements of one wrapper element named after the operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/InsertOrder", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus InsertOrder(int inBatchID, ref Order inOrder) {
            // Invoke blocks the calling thread until the reply arrives. A SOAP fault surfaces as a
            // SoapException and a transport failure as a WebException, so in those cases no status
            // is returned and inOrder keeps its old value.
            object[] results = this.Invoke("InsertOrder", new object[] {
                        inBatchID,
                        inOrder});
            // Invoke returns the return value first, followed by the out and ref values in
            // declaration order. For a reply carrying a status and an order, results[0] is the
            // status and results[1] is the order. The ref parameter is written before the status
            // is returned.
            inOrder = ((Order)(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// Takes the Order by value because a ref argument cannot outlive this call. The server's
        /// updated order comes back only through the out parameter of EndInsertOrder.
        /// </summary>
        public System.IAsyncResult BeginInsertOrder(int inBatchID, Order inOrder, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertOrder", new object[] {
                        inBatchID,
                        inOrder}, callback, asyncState);
        }
        
        /// <summary>
        /// Must be given the IAsyncResult returned by BeginInsertOrder. EndInvoke waits if the call
        /// has not finished yet, and it rethrows any exception the call raised, so a fault appears
        /// here rather than in the callback.
        /// </summary>
        public HaspBssStatus EndInsertOrder(System.IAsyncResult asyncResult, out Order inOrder) {
            object[] results = this.EndInvoke(asyncResult);
            // Same layout as the blocking call: element 1 is the server's copy of the order, and
            // element 0 is the status.
            inOrder = ((Order)(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// Passes a null user state, so a completion handler cannot tell this call apart from other
        /// calls started the same way.
        /// </summary>
        public void InsertOrderAsync(int inBatchID, Order inOrder) {
            this.InsertOrderAsync(inBatchID, inOrder, null);
        }
        
        /// <summary>
        /// The Order sent here is not updated when the call finishes. The server's copy is
        /// available only inside the completion event args. userState is handed back unchanged in
        /// those args so the caller can match a completion to its request.
        /// </summary>
        public void InsertOrderAsync(int inBatchID, Order inOrder, object userState) {
            // The callback is created once per instance and then reused, so repeated calls do not
            // allocate a new delegate each time.
            if ((this.InsertOrderOperationCompleted == null)) {
                this.InsertOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertOrderOperationCompleted);
            }
            // Returns immediately. The reply is delivered later through
            // OnInsertOrderOperationCompleted.
            this.InvokeAsync("InsertOrder", new object[] {
                        inBatchID,
                        inOrder}, this.InsertOrderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for InsertOrderAsync, with the same posting and null-check behaviour
        /// as the other handlers: when m is null, the outcome is discarded.
        /// </summary>
        private void OnInsertOrderOperationCompleted(object arg) {
            if ((this.InsertOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args receive the whole Results array, which holds both the status and
                // the returned order.
                this.InsertOrderCompleted(this, new InsertOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// DeleteOrder returns only a status, so the reply has a single element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/DeleteOrder", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus DeleteOrder(int inOrderID) {
            // The order ID is the only argument. An ID the server does not recognize is reported
            // through the returned status or a SOAP fault, not checked on this side.
            object[] results = this.Invoke("DeleteOrder", new object[] {
                        inOrderID});
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// There is no out parameter to carry, so EndDeleteOrder returns only the status.
        /// </summary>
        public System.IAsyncResult BeginDeleteOrder(int inOrderID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteOrder", new object[] {
                        inOrderID}, callback, asyncState);
        }
        
        /// <summary>
        /// Reads element 0 only. Any exception from the call is rethrown by EndInvoke before that
        /// read.
        /// </summary>
        public HaspBssStatus EndDeleteOrder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void DeleteOrderAsync(int inOrderID) {
            this.DeleteOrderAsync(inOrderID, null);
        }
        
        /// <summary>
        /// Shares the lazily created callback field with every later DeleteOrderAsync call on this
        /// instance.
        /// </summary>
        public void DeleteOrderAsync(int inOrderID, object userState) {
            if ((this.DeleteOrderOperationCompleted == null)) {
                this.DeleteOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteOrderOperationCompleted);
            }
            this.InvokeAsync("DeleteOrder", new object[] {
                        inOrderID}, this.DeleteOrderOperationCompleted, userState);
        }
        
        /// <summary>
        /// When n is null, the completion, including any error, goes unreported.
        /// </summary>
        private void OnDeleteOrderOperationCompleted(object arg) {
            if ((this.DeleteOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteOrderCompleted(this, new DeleteOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// FinalizeOrder has the same shape as DeleteOrder: an order ID goes in and a status comes
        /// out.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/FinalizeOrder", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus FinalizeOrder(int inOrderID) {
            // Blocks until the server answers. Faults are thrown instead of being returned as a
            // status.
            object[] results = this.Invoke("FinalizeOrder", new object[] {
                        inOrderID});
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// Pair this with EndFinalizeOrder to obtain the status and to observe any exception.
        /// </summary>
        public System.IAsyncResult BeginFinalizeOrder(int inOrderID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("FinalizeOrder", new object[] {
                        inOrderID}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits if needed, rethrows any failure, and then returns element 0 as the status.
        /// </summary>
        public HaspBssStatus EndFinalizeOrder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void FinalizeOrderAsync(int inOrderID) {
            this.FinalizeOrderAsync(inOrderID, null);
        }
        
        /// <summary>
        /// The completion is reported through OnFinalizeOrderOperationCompleted.
        /// </summary>
        public void FinalizeOrderAsync(int inOrderID, object userState) {
            if ((this.FinalizeOrderOperationCompleted == null)) {
                this.FinalizeOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFinalizeOrderOperationCompleted);
            }
            this.InvokeAsync("FinalizeOrder", new object[] {
                        inOrderID}, this.FinalizeOrderOperationCompleted, userState);
        }
        
        /// <summary>
        /// When o is null, the result is silently discarded.
        /// </summary>
        private void OnFinalizeOrderOperationCompleted(object arg) {
            if ((this.FinalizeOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FinalizeOrderCompleted(this, new FinalizeOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// UnfinalizeOrder also takes an order ID and returns only a status, so the code matches
        /// FinalizeOrder except for the operation name, which must stay identical in the attribute
        /// and in the Invoke string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/UnfinalizeOrder", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus UnfinalizeOrder(int inOrderID) {
            // The string passed to Invoke selects the method whose SOAP attribute describes the
            // message, so it must equal this method's name.
            object[] results = this.Invoke("UnfinalizeOrder", new object[] {
                        inOrderID});
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// Starts the call without blocking; EndUnfinalizeOrder collects the result.
        /// </summary>
        public System.IAsyncResult BeginUnfinalizeOrder(int inOrderID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UnfinalizeOrder", new object[] {
                        inOrderID}, callback, asyncState);
        }
        
        /// <summary>
        /// Element 0 is the status. The reply has no further values.
        /// </summary>
        public HaspBssStatus EndUnfinalizeOrder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void UnfinalizeOrderAsync(int inOrderID) {
            this.UnfinalizeOrderAsync(inOrderID, null);
        }
        
        /// <summary>
        /// Creates the callback on first use and reuses it afterwards.
        /// </summary>
        public void UnfinalizeOrderAsync(int inOrderID, object userState) {
            if ((this.UnfinalizeOrderOperationCompleted == null)) {
                this.UnfinalizeOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUnfinalizeOrderOperationCompleted);
            }
            this.InvokeAsync("UnfinalizeOrder", new object[] {
                        inOrderID}, this.UnfinalizeOrderOperationCompleted, userState);
        }
        
        /// <summary>
        /// When p is null, nothing is reported when the call finishes.
        /// </summary>
        private void OnUnfinalizeOrderOperationCompleted(object arg) {
            if ((this.UnfinalizeOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UnfinalizeOrderCompleted(this, new UnfinalizeOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// inHaspID is a ulong and is serialized as an unsigned 64-bit value, so IDs above
        /// long.MaxValue are carried without a sign change. The produced data comes back as a
        /// string in outV2C.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/ProduceOrderByHaspID", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus ProduceOrderByHaspID(int inOrderID, ulong inHaspID, out string outV2C) {
            // The arguments go in declaration order, order ID first and key ID second. Swapping
            // them would change the message the server receives.
            object[] results = this.Invoke("ProduceOrderByHaspID", new object[] {
                        inOrderID,
                        inHaspID});
            // outV2C is set to whatever element 1 of the reply holds, before the status is
            // returned, so check the status before using the string. It can be null when the reply
            // carries no value.
            outV2C = ((string)(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// The string result is not available here. It is returned by EndProduceOrderByHaspID.
        /// </summary>
        public System.IAsyncResult BeginProduceOrderByHaspID(int inOrderID, ulong inHaspID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ProduceOrderByHaspID", new object[] {
                        inOrderID,
                        inHaspID}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the status and writes the string from element 1 into outV2C, after EndInvoke has
        /// rethrown any failure.
        /// </summary>
        public HaspBssStatus EndProduceOrderByHaspID(System.IAsyncResult asyncResult, out string outV2C) {
            object[] results = this.EndInvoke(asyncResult);
            outV2C = ((string)(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void ProduceOrderByHaspIDAsync(int inOrderID, ulong inHaspID) {
            this.ProduceOrderByHaspIDAsync(inOrderID, inHaspID, null);
        }
        
        /// <summary>
        /// The produced string reaches the caller only through the completion event args, inside
        /// their Results array.
        /// </summary>
        public void ProduceOrderByHaspIDAsync(int inOrderID, ulong inHaspID, object userState) {
            if ((this.ProduceOrderByHaspIDOperationCompleted == null)) {
                this.ProduceOrderByHaspIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProduceOrderByHaspIDOperationCompleted);
            }
            this.InvokeAsync("ProduceOrderByHaspID", new object[] {
                        inOrderID,
                        inHaspID}, this.ProduceOrderByHaspIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// When q is null, the produced string and any error are dropped.
        /// </summary>
        private void OnProduceOrderByHaspIDOperationCompleted(object arg) {
            if ((this.ProduceOrderByHaspIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ProduceOrderByHaspIDCompleted(this, new ProduceOrderByHaspIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes only the order ID and no key identifier. Its reply has the same layout as the
        /// other produce calls: status first, then the string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/ProduceProvisionalOrder", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus ProduceProvisionalOrder(int inOrderID, out string outV2C) {
            // One-element argument array, holding just the order ID.
            object[] results = this.Invoke("ProduceProvisionalOrder", new object[] {
                        inOrderID});
            // Element 1 is the produced string, and it may be null. Element 0 is the status.
            outV2C = ((string)(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// Pair this with EndProduceProvisionalOrder to receive the string.
        /// </summary>
        public System.IAsyncResult BeginProduceProvisionalOrder(int inOrderID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ProduceProvisionalOrder", new object[] {
                        inOrderID}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any call failure from EndInvoke, then unpacks the string and the status in the
        /// same order as the blocking call.
        /// </summary>
        public HaspBssStatus EndProduceProvisionalOrder(System.IAsyncResult asyncResult, out string outV2C) {
            object[] results = this.EndInvoke(asyncResult);
            outV2C = ((string)(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void ProduceProvisionalOrderAsync(int inOrderID) {
            this.ProduceProvisionalOrderAsync(inOrderID, null);
        }
        
        /// <summary>
        /// Lazily creates the callback, then starts the call without blocking.
        /// </summary>
        public void ProduceProvisionalOrderAsync(int inOrderID, object userState) {
            if ((this.ProduceProvisionalOrderOperationCompleted == null)) {
                this.ProduceProvisionalOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProduceProvisionalOrderOperationCompleted);
            }
            this.InvokeAsync("ProduceProvisionalOrder", new object[] {
                        inOrderID}, this.ProduceProvisionalOrderOperationCompleted, userState);
        }
        
        /// <summary>
        /// When r is null, the completion is not reported.
        /// </summary>
        private void OnProduceProvisionalOrderOperationCompleted(object arg) {
            if ((this.ProduceProvisionalOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ProduceProvisionalOrderCompleted(this, new ProduceProvisionalOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same arguments and reply layout as ProduceOrderByHaspID. Only the operation name
        /// differs, and that name alone decides which server operation runs.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/CleanAndProduceOrderByHaspID", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus CleanAndProduceOrderByHaspID(int inOrderID, ulong inHaspID, out string outV2C) {
            // The arguments are the order ID and then the key ID, matching the parameter order in
            // the signature.
            object[] results = this.Invoke("CleanAndProduceOrderByHaspID", new object[] {
                        inOrderID,
                        inHaspID});
            // The string comes from element 1 and is assigned before the status is returned,
            // whatever the status says.
            outV2C = ((string)(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// The key ID travels as a ulong in the argument array; the result string is collected by
        /// the End method.
        /// </summary>
        public System.IAsyncResult BeginCleanAndProduceOrderByHaspID(int inOrderID, ulong inHaspID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CleanAndProduceOrderByHaspID", new object[] {
                        inOrderID,
                        inHaspID}, callback, asyncState);
        }
        
        /// <summary>
        /// Must be given the IAsyncResult from BeginCleanAndProduceOrderByHaspID. Unpacks the reply
        /// as status and string.
        /// </summary>
        public HaspBssStatus EndCleanAndProduceOrderByHaspID(System.IAsyncResult asyncResult, out string outV2C) {
            object[] results = this.EndInvoke(asyncResult);
            outV2C = ((string)(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void CleanAndProduceOrderByHaspIDAsync(int inOrderID, ulong inHaspID) {
            this.CleanAndProduceOrderByHaspIDAsync(inOrderID, inHaspID, null);
        }
        
        /// <summary>
        /// Reuses the stored callback after the first call on this instance.
        /// </summary>
        public void CleanAndProduceOrderByHaspIDAsync(int inOrderID, ulong inHaspID, object userState) {
            if ((this.CleanAndProduceOrderByHaspIDOperationCompleted == null)) {
                this.CleanAndProduceOrderByHaspIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCleanAndProduceOrderByHaspIDOperationCompleted);
            }
            this.InvokeAsync("CleanAndProduceOrderByHaspID", new object[] {
                        inOrderID,
                        inHaspID}, this.CleanAndProduceOrderByHaspIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// When s is null, the completion is ignored.
        /// </summary>
        private void OnCleanAndProduceOrderByHaspIDOperationCompleted(object arg) {
            if ((this.CleanAndProduceOrderByHaspIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CleanAndProduceOrderByHaspIDCompleted(this, new CleanAndProduceOrderByHaspIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// inC2V is sent as a plain string exactly as given. Nothing on this side checks or changes
        /// its content.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/ProduceOrderByC2V", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus ProduceOrderByC2V(int inOrderID, string inC2V, out string outV2C) {
            // The arguments are the order ID and then the C2V text.
            object[] results = this.Invoke("ProduceOrderByC2V", new object[] {
                        inOrderID,
                        inC2V});
            // Element 1 is the response string. Element 0 is the status.
            outV2C = ((string)(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// The response string becomes available only through EndProduceOrderByC2V.
        /// </summary>
        public System.IAsyncResult BeginProduceOrderByC2V(int inOrderID, string inC2V, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ProduceOrderByC2V", new object[] {
                        inOrderID,
                        inC2V}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke rethrows any failure, so outV2C is assigned only when the call produced a
        /// reply.
        /// </summary>
        public HaspBssStatus EndProduceOrderByC2V(System.IAsyncResult asyncResult, out string outV2C) {
            object[] results = this.EndInvoke(asyncResult);
            outV2C = ((string)(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void ProduceOrderByC2VAsync(int inOrderID, string inC2V) {
            this.ProduceOrderByC2VAsync(inOrderID, inC2V, null);
        }
        
        /// <summary>
        /// Creates the completion callback on first use, then starts the call without blocking.
        /// </summary>
        public void ProduceOrderByC2VAsync(int inOrderID, string inC2V, object userState) {
            if ((this.ProduceOrderByC2VOperationCompleted == null)) {
                this.ProduceOrderByC2VOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProduceOrderByC2VOperationCompleted);
            }
            this.InvokeAsync("ProduceOrderByC2V", new object[] {
                        inOrderID,
                        inC2V}, this.ProduceOrderByC2VOperationCompleted, userState);
        }
        
        /// <summary>
        /// When t is null, the result is dropped.
        /// </summary>
        private void OnProduceOrderByC2VOperationCompleted(object arg) {
            if ((this.ProduceOrderByC2VCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ProduceOrderByC2VCompleted(this, new ProduceOrderByC2VCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The SOAP action is split across two string literals joined with +. They combine into one
        /// constant, so the action sent is the full operation name without a break.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/ProduceOrderByC2VAndRemovePen" +
            "dingOrders", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus ProduceOrderByC2VAndRemovePendingOrders(int inOrderID, string inC2V, out string outV2C) {
            // Same argument layout as ProduceOrderByC2V: the order ID, then the C2V text.
            object[] results = this.Invoke("ProduceOrderByC2VAndRemovePendingOrders", new object[] {
                        inOrderID,
                        inC2V});
            // Unpacked like the other produce calls: the string from element 1, the status from
            // element 0.
            outV2C = ((string)(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// Returns an IAsyncResult to hand to EndProduceOrderByC2VAndRemovePendingOrders.
        /// </summary>
        public System.IAsyncResult BeginProduceOrderByC2VAndRemovePendingOrders(int inOrderID, string inC2V, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ProduceOrderByC2VAndRemovePendingOrders", new object[] {
                        inOrderID,
                        inC2V}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits if needed, rethrows any failure, and then unpacks the string and the status.
        /// </summary>
        public HaspBssStatus EndProduceOrderByC2VAndRemovePendingOrders(System.IAsyncResult asyncResult, out string outV2C) {
            object[] results = this.EndInvoke(asyncResult);
            outV2C = ((string)(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void ProduceOrderByC2VAndRemovePendingOrdersAsync(int inOrderID, string inC2V) {
            this.ProduceOrderByC2VAndRemovePendingOrdersAsync(inOrderID, inC2V, null);
        }
        
        /// <summary>
        /// The callback field for this operation is separate from ProduceOrderByC2V's, so each
        /// operation reports through its own handler.
        /// </summary>
        public void ProduceOrderByC2VAndRemovePendingOrdersAsync(int inOrderID, string inC2V, object userState) {
            if ((this.ProduceOrderByC2VAndRemovePendingOrdersOperationCompleted == null)) {
                this.ProduceOrderByC2VAndRemovePendingOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProduceOrderByC2VAndRemovePendingOrdersOperationCompleted);
            }
            this.InvokeAsync("ProduceOrderByC2VAndRemovePendingOrders", new object[] {
                        inOrderID,
                        inC2V}, this.ProduceOrderByC2VAndRemovePendingOrdersOperationCompleted, userState);
        }
        
        /// <summary>
        /// When u is null, the completion goes unreported.
        /// </summary>
        private void OnProduceOrderByC2VAndRemovePendingOrdersOperationCompleted(object arg) {
            if ((this.ProduceOrderByC2VAndRemovePendingOrdersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ProduceOrderByC2VAndRemovePendingOrdersCompleted(this, new ProduceOrderByC2VAndRemovePendingOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Looks up pending orders from C2V text alone, with no order ID. The result is an array of
        /// PendingOrder.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/GetPendingOrders", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus GetPendingOrders(string inC2V, out PendingOrder[] outPendingOrders) {
            // One-element argument array holding only the C2V string.
            object[] results = this.Invoke("GetPendingOrders", new object[] {
                        inC2V});
            // The cast assumes element 1 is a PendingOrder array. If the reply carries no list,
            // the value is null, so check before reading Length or indexing.
            outPendingOrders = ((PendingOrder[])(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// The array is delivered by EndGetPendingOrders, not by this call.
        /// </summary>
        public System.IAsyncResult BeginGetPendingOrders(string inC2V, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPendingOrders", new object[] {
                        inC2V}, callback, asyncState);
        }
        
        /// <summary>
        /// Unpacks the array from element 1 and the status from element 0, after EndInvoke has
        /// rethrown any failure.
        /// </summary>
        public HaspBssStatus EndGetPendingOrders(System.IAsyncResult asyncResult, out PendingOrder[] outPendingOrders) {
            object[] results = this.EndInvoke(asyncResult);
            outPendingOrders = ((PendingOrder[])(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void GetPendingOrdersAsync(string inC2V) {
            this.GetPendingOrdersAsync(inC2V, null);
        }
        
        /// <summary>
        /// The array reaches the caller only inside the completion event args.
        /// </summary>
        public void GetPendingOrdersAsync(string inC2V, object userState) {
            if ((this.GetPendingOrdersOperationCompleted == null)) {
                this.GetPendingOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPendingOrdersOperationCompleted);
            }
            this.InvokeAsync("GetPendingOrders", new object[] {
                        inC2V}, this.GetPendingOrdersOperationCompleted, userState);
        }
        
        /// <summary>
        /// When v is null, the pending-order list is discarded.
        /// </summary>
        private void OnGetPendingOrdersOperationCompleted(object arg) {
            if ((this.GetPendingOrdersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPendingOrdersCompleted(this, new GetPendingOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns only a status; the keys themselves are not in this reply. GetProductKeys takes
        /// the same order ID and returns them as a string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/GenerateProductKeys", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus GenerateProductKeys(int inOrderID) {
            // The order ID is the only argument.
            object[] results = this.Invoke("GenerateProductKeys", new object[] {
                        inOrderID});
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// Pair this with EndGenerateProductKeys to learn whether the generation succeeded.
        /// </summary>
        public System.IAsyncResult BeginGenerateProductKeys(int inOrderID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GenerateProductKeys", new object[] {
                        inOrderID}, callback, asyncState);
        }
        
        /// <summary>
        /// Reads only element 0, because the reply has no out value.
        /// </summary>
        public HaspBssStatus EndGenerateProductKeys(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void GenerateProductKeysAsync(int inOrderID) {
            this.GenerateProductKeysAsync(inOrderID, null);
        }
        
        /// <summary>
        /// Lazily creates the callback, then starts the call.
        /// </summary>
        public void GenerateProductKeysAsync(int inOrderID, object userState) {
            if ((this.GenerateProductKeysOperationCompleted == null)) {
                this.GenerateProductKeysOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGenerateProductKeysOperationCompleted);
            }
            this.InvokeAsync("GenerateProductKeys", new object[] {
                        inOrderID}, this.GenerateProductKeysOperationCompleted, userState);
        }
        
        /// <summary>
        /// When w is null, the outcome is not reported.
        /// </summary>
        private void OnGenerateProductKeysOperationCompleted(object arg) {
            if ((this.GenerateProductKeysCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GenerateProductKeysCompleted(this, new GenerateProductKeysCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns all keys for the order as one string in outProductKeys, not as an array. Any
        /// splitting into individual keys is left to the caller.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/GetProductKeys", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus GetProductKeys(int inOrderID, out string outProductKeys) {
            // One-element argument array holding the order ID.
            object[] results = this.Invoke("GetProductKeys", new object[] {
                        inOrderID});
            // The keys string comes from element 1 and may be null when the reply has no value.
            // Check the status first.
            outProductKeys = ((string)(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// The keys are returned by EndGetProductKeys.
        /// </summary>
        public System.IAsyncResult BeginGetProductKeys(int inOrderID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetProductKeys", new object[] {
                        inOrderID}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any call failure, then unpacks the keys string and the status.
        /// </summary>
        public HaspBssStatus EndGetProductKeys(System.IAsyncResult asyncResult, out string outProductKeys) {
            object[] results = this.EndInvoke(asyncResult);
            outProductKeys = ((string)(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void GetProductKeysAsync(int inOrderID) {
            this.GetProductKeysAsync(inOrderID, null);
        }
        
        /// <summary>
        /// Creates the callback on first use and reuses it afterwards.
        /// </summary>
        public void GetProductKeysAsync(int inOrderID, object userState) {
            if ((this.GetProductKeysOperationCompleted == null)) {
                this.GetProductKeysOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProductKeysOperationCompleted);
            }
            this.InvokeAsync("GetProductKeys", new object[] {
                        inOrderID}, this.GetProductKeysOperationCompleted, userState);
        }
        
        /// <summary>
        /// When x is null, the keys and any error are dropped.
        /// </summary>
        private void OnGetProductKeysOperationCompleted(object arg) {
            if ((this.GetProductKeysCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetProductKeysCompleted(this, new GetProductKeysCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Reads the order's parameters as an array of FreeParameter, using the usual layout of
        /// status first and array second.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/GetOrderFreeParameters", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus GetOrderFreeParameters(int inOrderID, out FreeParameter[] outFreeParameters) {
            // The order ID is the only argument.
            object[] results = this.Invoke("GetOrderFreeParameters", new object[] {
                        inOrderID});
            // The array may be null when the reply carries none, so check it before iterating.
            outFreeParameters = ((FreeParameter[])(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// The parameters come back only through EndGetOrderFreeParameters.
        /// </summary>
        public System.IAsyncResult BeginGetOrderFreeParameters(int inOrderID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetOrderFreeParameters", new object[] {
                        inOrderID}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits if needed, rethrows any failure, and then unpacks the array and the status in the
        /// same order as the blocking call.
        /// </summary>
        public HaspBssStatus EndGetOrderFreeParameters(System.IAsyncResult asyncResult, out FreeParameter[] outFreeParameters) {
            object[] results = this.EndInvoke(asyncResult);
            outFreeParameters = ((FreeParameter[])(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the two-argument overload with a null user state, so completions started
        /// this way cannot be told apart by their state.
        /// </summary>
        public void GetOrderFreeParametersAsync(int inOrderID) {
            this.GetOrderFreeParametersAsync(inOrderID, null);
        }
    }
}
