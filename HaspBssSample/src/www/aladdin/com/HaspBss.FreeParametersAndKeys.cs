/*
 * Wraps each operation of the licensing back-office web service in three calling styles on one
 * SOAP client class: a blocking call, a Begin/End pair built on IAsyncResult, and an event-based
 * Async method that reports through a Completed event. Every style sends the operation name with
 * an object array of inputs, in the order the blocking method declares them. It then unpacks a
 * result array whose slot 0 is always the status and whose slot 1, when present, fills the out
 * parameter. The event-based path lazily creates one cached SendOrPostCallback per operation, and
 * that callback turns the untyped completion data into a typed event argument.
 */
using System.Web.Services;
using System.ComponentModel;
using System.Web.Services.Protocols;
using System;
using System.Xml.Serialization;


namespace HaspBssSample.www.aladdin.com {
    public partial class HaspBss : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public void GetOrderFreeParametersAsync(int inOrderID, object userState) {
            // The callback delegate stays null until the first event-based call, then is built
            // once and kept in a field, so later calls on this instance reuse the same delegate
            // instead of allocating a new one.
            if ((this.GetOrderFreeParametersOperationCompleted == null)) {
                this.GetOrderFreeParametersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOrderFreeParametersOperationCompleted);
            }
            // InvokeAsync returns at once. The base class captures the caller's synchronization
            // context, so when the call starts on a Windows Forms UI thread, the completion runs
            // back on that thread. userState travels with the call, comes back in the event
            // arguments and is the handle CancelAsync uses to cancel this particular call.
            this.InvokeAsync("GetOrderFreeParameters", new object[] {
                        inOrderID}, this.GetOrderFreeParametersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once for every finished GetOrderFreeParameters call, on the captured context,
        /// whether the call succeeded, failed or was cancelled.
        /// </summary>
        private void OnGetOrderFreeParametersOperationCompleted(object arg) {
            // With no subscriber the outcome, including any error, is dropped without notice, so a
            // caller that needs the result must attach to GetOrderFreeParametersCompleted before
            // starting the call.
            if ((this.GetOrderFreeParametersCompleted != null)) {
                // The base class hands this callback an InvokeCompletedEventArgs, so the cast
                // holds. Its Results array has the same layout as a blocking call's results.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState pass through unchanged into the typed
                // argument, so handlers should check Error and Cancelled before reading the
                // status.
                this.GetOrderFreeParametersCompleted(this, new GetOrderFreeParametersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/SetOrderFreeParameters", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus SetOrderFreeParameters(int inOrderID, FreeParameter[] inFreeParameters) {
            // Invoke blocks until the reply arrives. The name string must match this method's
            // name, because the base class looks up the SOAP metadata from the attribute above by
            // that name. The array order must follow the parameter list, since the request wraps
            // the values in that order. A SOAP fault or transport failure is thrown here as an
            // exception, not returned as a status.
            object[] results = this.Invoke("SetOrderFreeParameters", new object[] {
                        inOrderID,
                        inFreeParameters});
            // Slot 0 always holds the return value. This operation has no out parameter, so
            // nothing past slot 0 is read.
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetOrderFreeParameters(int inOrderID, FreeParameter[] inFreeParameters, System.AsyncCallback callback, object asyncState) {
            // Starts the same SetOrderFreeParameters request without blocking. The callback, if
            // not null, runs on a background thread when the reply arrives, not on the UI thread,
            // and asyncState comes back as IAsyncResult.AsyncState.
            return this.BeginInvoke("SetOrderFreeParameters", new object[] {
                        inOrderID,
                        inFreeParameters}, callback, asyncState);
        }
        
        /// <remarks/>
        public HaspBssStatus EndSetOrderFreeParameters(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call is still running and rethrows any failure, so exceptions
            // surface here rather than in the Begin method. The IAsyncResult passed in must be the
            // one returned by BeginSetOrderFreeParameters.
            object[] results = this.EndInvoke(asyncResult);
            // Same unpacking as the blocking call: the status is in slot 0.
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public void SetOrderFreeParametersAsync(int inOrderID, FreeParameter[] inFreeParameters) {
            // Starts the call with a null userState, so the completion event carries no caller
            // state to tell overlapping calls apart.
            this.SetOrderFreeParametersAsync(inOrderID, inFreeParameters, null);
        }
        
        /// <remarks/>
        public void SetOrderFreeParametersAsync(int inOrderID, FreeParameter[] inFreeParameters, object userState) {
            // Lazy setup as for the other operations: the cached delegate points at
            // OnSetOrderFreeParametersOperationCompleted and is shared by every later call on this
            // instance.
            if ((this.SetOrderFreeParametersOperationCompleted == null)) {
                this.SetOrderFreeParametersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetOrderFreeParametersOperationCompleted);
            }
            // Returns before the server replies. The status arrives only through
            // SetOrderFreeParametersCompleted, and only if a handler is attached.
            this.InvokeAsync("SetOrderFreeParameters", new object[] {
                        inOrderID,
                        inFreeParameters}, this.SetOrderFreeParametersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the untyped completion into SetOrderFreeParametersCompletedEventArgs, and
        /// raises nothing when no handler is attached.
        /// </summary>
        private void OnSetOrderFreeParametersOperationCompleted(object arg) {
            if ((this.SetOrderFreeParametersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetOrderFreeParametersCompleted(this, new SetOrderFreeParametersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/GetOrderFreeMemorySegments", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus GetOrderFreeMemorySegments(int inOrderID, out FreeMemorySegment[] outFreeMemorySegments) {
            // Only the order ID is sent. The out array is not part of the request and is filled
            // from the response.
            object[] results = this.Invoke("GetOrderFreeMemorySegments", new object[] {
                        inOrderID});
            // Slot 1 holds the value that follows the status in the response. If that slot is
            // null, the cast yields null rather than throwing, so callers should test for null as
            // well as for an empty array.
            outFreeMemorySegments = ((FreeMemorySegment[])(results[1]));
            // The out parameter is assigned before the status is returned, so it is set even when
            // the status reports a failure.
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetOrderFreeMemorySegments(int inOrderID, System.AsyncCallback callback, object asyncState) {
            // Unlike the blocking call, Begin takes no out parameter. The segments are collected
            // later by EndGetOrderFreeMemorySegments.
            return this.BeginInvoke("GetOrderFreeMemorySegments", new object[] {
                        inOrderID}, callback, asyncState);
        }
        
        /// <remarks/>
        public HaspBssStatus EndGetOrderFreeMemorySegments(System.IAsyncResult asyncResult, out FreeMemorySegment[] outFreeMemorySegments) {
            // Blocks until the call started by BeginGetOrderFreeMemorySegments has finished, and
            // rethrows any failure from that call.
            object[] results = this.EndInvoke(asyncResult);
            // Same slot layout as the blocking call: segments in slot 1, status in slot 0.
            outFreeMemorySegments = ((FreeMemorySegment[])(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public void GetOrderFreeMemorySegmentsAsync(int inOrderID) {
            // Null userState overload. The segments reach the caller only through the
            // GetOrderFreeMemorySegmentsCompleted event.
            this.GetOrderFreeMemorySegmentsAsync(inOrderID, null);
        }
        
        /// <remarks/>
        public void GetOrderFreeMemorySegmentsAsync(int inOrderID, object userState) {
            // The delegate is created on the first call and reused afterwards.
            if ((this.GetOrderFreeMemorySegmentsOperationCompleted == null)) {
                this.GetOrderFreeMemorySegmentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOrderFreeMemorySegmentsOperationCompleted);
            }
            // Only the order ID is queued. The segment array returns inside the completion's
            // Results.
            this.InvokeAsync("GetOrderFreeMemorySegments", new object[] {
                        inOrderID}, this.GetOrderFreeMemorySegmentsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context when GetOrderFreeMemorySegments finishes.
        /// </summary>
        private void OnGetOrderFreeMemorySegmentsOperationCompleted(object arg) {
            if ((this.GetOrderFreeMemorySegmentsCompleted != null)) {
                // The untyped Results array still holds the status at 0 and the segments at 1. The
                // typed argument built below reads from it.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOrderFreeMemorySegmentsCompleted(this, new GetOrderFreeMemorySegmentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/SetOrderFreeMemorySegments", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus SetOrderFreeMemorySegments(int inOrderID, FreeMemorySegment[] inFreeMemorySegments) {
            // Sends the order ID and the whole segment array in one request and waits for the
            // status. The array order must match the parameter list.
            object[] results = this.Invoke("SetOrderFreeMemorySegments", new object[] {
                        inOrderID,
                        inFreeMemorySegments});
            // No out value comes back for a set operation; only slot 0 is read.
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetOrderFreeMemorySegments(int inOrderID, FreeMemorySegment[] inFreeMemorySegments, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form of SetOrderFreeMemorySegments. Pair it with
            // EndSetOrderFreeMemorySegments to get the status and any exception.
            return this.BeginInvoke("SetOrderFreeMemorySegments", new object[] {
                        inOrderID,
                        inFreeMemorySegments}, callback, asyncState);
        }
        
        /// <remarks/>
        public HaspBssStatus EndSetOrderFreeMemorySegments(System.IAsyncResult asyncResult) {
            // Rethrows a fault raised during the request, so a try block belongs around this call,
            // not around the Begin call.
            object[] results = this.EndInvoke(asyncResult);
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public void SetOrderFreeMemorySegmentsAsync(int inOrderID, FreeMemorySegment[] inFreeMemorySegments) {
            // Forwards with a null userState.
            this.SetOrderFreeMemorySegmentsAsync(inOrderID, inFreeMemorySegments, null);
        }
        
        /// <remarks/>
        public void SetOrderFreeMemorySegmentsAsync(int inOrderID, FreeMemorySegment[] inFreeMemorySegments, object userState) {
            // The cached delegate for this operation is set up only once.
            if ((this.SetOrderFreeMemorySegmentsOperationCompleted == null)) {
                this.SetOrderFreeMemorySegmentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetOrderFreeMemorySegmentsOperationCompleted);
            }
            // The outcome is delivered only through SetOrderFreeMemorySegmentsCompleted.
            this.InvokeAsync("SetOrderFreeMemorySegments", new object[] {
                        inOrderID,
                        inFreeMemorySegments}, this.SetOrderFreeMemorySegmentsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Skips all work when no handler is attached. Otherwise it wraps the raw completion for
        /// the event.
        /// </summary>
        private void OnSetOrderFreeMemorySegmentsOperationCompleted(object arg) {
            if ((this.SetOrderFreeMemorySegmentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetOrderFreeMemorySegmentsCompleted(this, new SetOrderFreeMemorySegmentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/AddKeysToOrder", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus AddKeysToOrder(int inOrderID, Key[] inKeys) {
            // Sends the order ID followed by the keys to add, in parameter order, and blocks for
            // the status.
            object[] results = this.Invoke("AddKeysToOrder", new object[] {
                        inOrderID,
                        inKeys});
            // Only the status comes back. A caller that wants to confirm the added keys must query
            // them separately.
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAddKeysToOrder(int inOrderID, Key[] inKeys, System.AsyncCallback callback, object asyncState) {
            // Begin half of AddKeysToOrder. No server status exists until EndAddKeysToOrder
            // returns.
            return this.BeginInvoke("AddKeysToOrder", new object[] {
                        inOrderID,
                        inKeys}, callback, asyncState);
        }
        
        /// <remarks/>
        public HaspBssStatus EndAddKeysToOrder(System.IAsyncResult asyncResult) {
            // Must receive the IAsyncResult from BeginAddKeysToOrder, and blocks until that call
            // ends.
            object[] results = this.EndInvoke(asyncResult);
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public void AddKeysToOrderAsync(int inOrderID, Key[] inKeys) {
            // Null userState overload of AddKeysToOrderAsync.
            this.AddKeysToOrderAsync(inOrderID, inKeys, null);
        }
        
        /// <remarks/>
        public void AddKeysToOrderAsync(int inOrderID, Key[] inKeys, object userState) {
            // Creates the callback for AddKeysToOrder on first use.
            if ((this.AddKeysToOrderOperationCompleted == null)) {
                this.AddKeysToOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddKeysToOrderOperationCompleted);
            }
            // The call is queued, and completion comes back through AddKeysToOrderCompleted.
            this.InvokeAsync("AddKeysToOrder", new object[] {
                        inOrderID,
                        inKeys}, this.AddKeysToOrderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Builds AddKeysToOrderCompletedEventArgs from the raw completion, but only when a handler
        /// is attached.
        /// </summary>
        private void OnAddKeysToOrderOperationCompleted(object arg) {
            if ((this.AddKeysToOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddKeysToOrderCompleted(this, new AddKeysToOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/LocateC2VKey", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus LocateC2VKey(string inC2v, int vendorID, out Key outKey) {
            // Sends the C2V text and the vendor ID, in that order. The located key is not part of
            // the request and comes back as the out value.
            object[] results = this.Invoke("LocateC2VKey", new object[] {
                        inC2v,
                        vendorID});
            // If slot 1 is null, outKey is null rather than the cast failing, so check it before
            // use.
            outKey = ((Key)(results[1]));
            // The status is returned after outKey has been assigned.
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginLocateC2VKey(string inC2v, int vendorID, System.AsyncCallback callback, object asyncState) {
            // Non-blocking LocateC2VKey. The key is read back only through EndLocateC2VKey.
            return this.BeginInvoke("LocateC2VKey", new object[] {
                        inC2v,
                        vendorID}, callback, asyncState);
        }
        
        /// <remarks/>
        public HaspBssStatus EndLocateC2VKey(System.IAsyncResult asyncResult, out Key outKey) {
            // Waits for the call if needed and rethrows any failure before the slots are read.
            object[] results = this.EndInvoke(asyncResult);
            // The key is in slot 1, the same layout as the blocking form.
            outKey = ((Key)(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public void LocateC2VKeyAsync(string inC2v, int vendorID) {
            // Null userState overload.
            this.LocateC2VKeyAsync(inC2v, vendorID, null);
        }
        
        /// <remarks/>
        public void LocateC2VKeyAsync(string inC2v, int vendorID, object userState) {
            // The LocateC2VKey completion delegate is created lazily and cached.
            if ((this.LocateC2VKeyOperationCompleted == null)) {
                this.LocateC2VKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLocateC2VKeyOperationCompleted);
            }
            // Both inputs are queued in declaration order, and the result arrives through
            // LocateC2VKeyCompleted.
            this.InvokeAsync("LocateC2VKey", new object[] {
                        inC2v,
                        vendorID}, this.LocateC2VKeyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context once LocateC2VKey finishes.
        /// </summary>
        private void OnLocateC2VKeyOperationCompleted(object arg) {
            if ((this.LocateC2VKeyCompleted != null)) {
                // Results keeps the status at 0 and the key at 1 for the typed argument.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LocateC2VKeyCompleted(this, new LocateC2VKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/RemoveKeysFromOrder", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus RemoveKeysFromOrder(int inOrderID, Key[] inKeys) {
            // Mirror of AddKeysToOrder: same inputs in the same order, sent under the
            // RemoveKeysFromOrder name.
            object[] results = this.Invoke("RemoveKeysFromOrder", new object[] {
                        inOrderID,
                        inKeys});
            // Only the status is returned.
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRemoveKeysFromOrder(int inOrderID, Key[] inKeys, System.AsyncCallback callback, object asyncState) {
            // Begin half of RemoveKeysFromOrder.
            return this.BeginInvoke("RemoveKeysFromOrder", new object[] {
                        inOrderID,
                        inKeys}, callback, asyncState);
        }
        
        /// <remarks/>
        public HaspBssStatus EndRemoveKeysFromOrder(System.IAsyncResult asyncResult) {
            // Rethrows any transport or SOAP failure from the Begin call.
            object[] results = this.EndInvoke(asyncResult);
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public void RemoveKeysFromOrderAsync(int inOrderID, Key[] inKeys) {
            // Forwards with a null userState.
            this.RemoveKeysFromOrderAsync(inOrderID, inKeys, null);
        }
        
        /// <remarks/>
        public void RemoveKeysFromOrderAsync(int inOrderID, Key[] inKeys, object userState) {
            // Lazily creates the RemoveKeysFromOrder completion delegate.
            if ((this.RemoveKeysFromOrderOperationCompleted == null)) {
                this.RemoveKeysFromOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveKeysFromOrderOperationCompleted);
            }
            // The keys to remove are queued with the order ID, and the outcome arrives through
            // RemoveKeysFromOrderCompleted.
            this.InvokeAsync("RemoveKeysFromOrder", new object[] {
                        inOrderID,
                        inKeys}, this.RemoveKeysFromOrderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the raw completion for RemoveKeysFromOrderCompleted, and does nothing when that
        /// event has no handler.
        /// </summary>
        private void OnRemoveKeysFromOrderOperationCompleted(object arg) {
            if ((this.RemoveKeysFromOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveKeysFromOrderCompleted(this, new RemoveKeysFromOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/CheckInC2V", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus CheckInC2V(string inC2V) {
            // Sends one C2V string and reads back only a status. CheckInC2VGetKeyInfo sends the
            // same input and also returns a KeyInfo.
            object[] results = this.Invoke("CheckInC2V", new object[] {
                        inC2V});
            // No out value, so only slot 0 is read.
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCheckInC2V(string inC2V, System.AsyncCallback callback, object asyncState) {
            // Non-blocking CheckInC2V.
            return this.BeginInvoke("CheckInC2V", new object[] {
                        inC2V}, callback, asyncState);
        }
        
        /// <remarks/>
        public HaspBssStatus EndCheckInC2V(System.IAsyncResult asyncResult) {
            // Blocks until the call started by BeginCheckInC2V ends, and rethrows its failure if
            // there was one.
            object[] results = this.EndInvoke(asyncResult);
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public void CheckInC2VAsync(string inC2V) {
            // Null userState overload.
            this.CheckInC2VAsync(inC2V, null);
        }
        
        /// <remarks/>
        public void CheckInC2VAsync(string inC2V, object userState) {
            // The CheckInC2V callback is created once, on first use.
            if ((this.CheckInC2VOperationCompleted == null)) {
                this.CheckInC2VOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckInC2VOperationCompleted);
            }
            // Only the C2V string is queued.
            this.InvokeAsync("CheckInC2V", new object[] {
                        inC2V}, this.CheckInC2VOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises CheckInC2VCompleted with the status wrapped in typed arguments.
        /// </summary>
        private void OnCheckInC2VOperationCompleted(object arg) {
            if ((this.CheckInC2VCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckInC2VCompleted(this, new CheckInC2VCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/CheckInC2VGetKeyInfo", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus CheckInC2VGetKeyInfo(string inC2V, out KeyInfo outKeyInfo) {
            // Same input as CheckInC2V. The response also carries key information as the out
            // value.
            object[] results = this.Invoke("CheckInC2VGetKeyInfo", new object[] {
                        inC2V});
            // If slot 1 is null, outKeyInfo is null rather than the cast throwing.
            outKeyInfo = ((KeyInfo)(results[1]));
            // The status comes back after the out value is assigned, so outKeyInfo should be read
            // in light of that status.
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCheckInC2VGetKeyInfo(string inC2V, System.AsyncCallback callback, object asyncState) {
            // Begin half of CheckInC2VGetKeyInfo. The KeyInfo is collected by the End method.
            return this.BeginInvoke("CheckInC2VGetKeyInfo", new object[] {
                        inC2V}, callback, asyncState);
        }
        
        /// <remarks/>
        public HaspBssStatus EndCheckInC2VGetKeyInfo(System.IAsyncResult asyncResult, out KeyInfo outKeyInfo) {
            // Waits for completion and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            // KeyInfo is in slot 1, as in the blocking form.
            outKeyInfo = ((KeyInfo)(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public void CheckInC2VGetKeyInfoAsync(string inC2V) {
            // Forwards with a null userState.
            this.CheckInC2VGetKeyInfoAsync(inC2V, null);
        }
        
        /// <remarks/>
        public void CheckInC2VGetKeyInfoAsync(string inC2V, object userState) {
            // Lazily builds the CheckInC2VGetKeyInfo delegate.
            if ((this.CheckInC2VGetKeyInfoOperationCompleted == null)) {
                this.CheckInC2VGetKeyInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckInC2VGetKeyInfoOperationCompleted);
            }
            // The KeyInfo returns inside the completion's Results, not as an out parameter.
            this.InvokeAsync("CheckInC2VGetKeyInfo", new object[] {
                        inC2V}, this.CheckInC2VGetKeyInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the raw results holding status and KeyInfo to the typed event argument.
        /// </summary>
        private void OnCheckInC2VGetKeyInfoOperationCompleted(object arg) {
            if ((this.CheckInC2VGetKeyInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckInC2VGetKeyInfoCompleted(this, new CheckInC2VGetKeyInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/SynchronizeDatabaseUsingKeyInfo", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus SynchronizeDatabaseUsingKeyInfo(string inC2V, out KeyInfo outKeyInfo) {
            // Same request and response shape as CheckInC2VGetKeyInfo, with one C2V string in and
            // a status plus a KeyInfo out, but sent under its own operation name.
            object[] results = this.Invoke("SynchronizeDatabaseUsingKeyInfo", new object[] {
                        inC2V});
            // If slot 1 is null, outKeyInfo is null.
            outKeyInfo = ((KeyInfo)(results[1]));
            // The status is returned last, after the out value is set.
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSynchronizeDatabaseUsingKeyInfo(string inC2V, System.AsyncCallback callback, object asyncState) {
            // Non-blocking SynchronizeDatabaseUsingKeyInfo.
            return this.BeginInvoke("SynchronizeDatabaseUsingKeyInfo", new object[] {
                        inC2V}, callback, asyncState);
        }
        
        /// <remarks/>
        public HaspBssStatus EndSynchronizeDatabaseUsingKeyInfo(System.IAsyncResult asyncResult, out KeyInfo outKeyInfo) {
            // Must be given the IAsyncResult from the matching Begin call, and rethrows any
            // failure from it.
            object[] results = this.EndInvoke(asyncResult);
            // Same layout as the blocking call: KeyInfo in slot 1.
            outKeyInfo = ((KeyInfo)(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public void SynchronizeDatabaseUsingKeyInfoAsync(string inC2V) {
            // Null userState overload.
            this.SynchronizeDatabaseUsingKeyInfoAsync(inC2V, null);
        }
        
        /// <remarks/>
        public void SynchronizeDatabaseUsingKeyInfoAsync(string inC2V, object userState) {
            // The SynchronizeDatabaseUsingKeyInfo callback is created once.
            if ((this.SynchronizeDatabaseUsingKeyInfoOperationCompleted == null)) {
                this.SynchronizeDatabaseUsingKeyInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSynchronizeDatabaseUsingKeyInfoOperationCompleted);
            }
            // Only the C2V string is queued, and the outcome arrives through
            // SynchronizeDatabaseUsingKeyInfoCompleted.
            this.InvokeAsync("SynchronizeDatabaseUsingKeyInfo", new object[] {
                        inC2V}, this.SynchronizeDatabaseUsingKeyInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the completion to typed arguments only when a handler is attached.
        /// </summary>
        private void OnSynchronizeDatabaseUsingKeyInfoOperationCompleted(object arg) {
            if ((this.SynchronizeDatabaseUsingKeyInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SynchronizeDatabaseUsingKeyInfoCompleted(this, new SynchronizeDatabaseUsingKeyInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/GetKeysByProductKey", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus GetKeysByProductKey(string inProductKey, out Key[] outKeys) {
            // Sends only the product key string. The matching keys come back as an array in the
            // out parameter.
            object[] results = this.Invoke("GetKeysByProductKey", new object[] {
                        inProductKey});
            // If slot 1 is null, outKeys is null, so test for null as well as for an empty array
            // before iterating.
            outKeys = ((Key[])(results[1]));
            // The status returns after outKeys is assigned.
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetKeysByProductKey(string inProductKey, System.AsyncCallback callback, object asyncState) {
            // Begin half of GetKeysByProductKey. The key array is collected by
            // EndGetKeysByProductKey.
            return this.BeginInvoke("GetKeysByProductKey", new object[] {
                        inProductKey}, callback, asyncState);
        }
        
        /// <remarks/>
        public HaspBssStatus EndGetKeysByProductKey(System.IAsyncResult asyncResult, out Key[] outKeys) {
            // Blocks until the call ends and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            // The keys are read from slot 1, as in the blocking form.
            outKeys = ((Key[])(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public void GetKeysByProductKeyAsync(string inProductKey) {
            // Null userState overload.
            this.GetKeysByProductKeyAsync(inProductKey, null);
        }
        
        /// <remarks/>
        public void GetKeysByProductKeyAsync(string inProductKey, object userState) {
            // The GetKeysByProductKey delegate is created on first use.
            if ((this.GetKeysByProductKeyOperationCompleted == null)) {
                this.GetKeysByProductKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetKeysByProductKeyOperationCompleted);
            }
            // Only the product key is queued. The keys return in the completion's Results.
            this.InvokeAsync("GetKeysByProductKey", new object[] {
                        inProductKey}, this.GetKeysByProductKeyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands status and keys to GetKeysByProductKeyCompleted handlers, and skips the work if
        /// there are none.
        /// </summary>
        private void OnGetKeysByProductKeyOperationCompleted(object arg) {
            if ((this.GetKeysByProductKeyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetKeysByProductKeyCompleted(this, new GetKeysByProductKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/GetFingerprintByC2V", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus GetFingerprintByC2V(string inC2V, out FingerprintDevice[] outFingerprint) {
            // Sends one C2V string and receives an array of fingerprint devices rather than a
            // single value.
            object[] results = this.Invoke("GetFingerprintByC2V", new object[] {
                        inC2V});
            // If slot 1 is null, outFingerprint is null rather than an empty array.
            outFingerprint = ((FingerprintDevice[])(results[1]));
            // The status is returned after the fingerprint array is assigned.
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetFingerprintByC2V(string inC2V, System.AsyncCallback callback, object asyncState) {
            // Non-blocking GetFingerprintByC2V.
            return this.BeginInvoke("GetFingerprintByC2V", new object[] {
                        inC2V}, callback, asyncState);
        }
        
        /// <remarks/>
        public HaspBssStatus EndGetFingerprintByC2V(System.IAsyncResult asyncResult, out FingerprintDevice[] outFingerprint) {
            // Waits for the matching Begin call and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            // The fingerprint array is in slot 1.
            outFingerprint = ((FingerprintDevice[])(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public void GetFingerprintByC2VAsync(string inC2V) {
            // Null userState overload.
            this.GetFingerprintByC2VAsync(inC2V, null);
        }
        
        /// <remarks/>
        public void GetFingerprintByC2VAsync(string inC2V, object userState) {
            // Lazily creates the GetFingerprintByC2V callback.
            if ((this.GetFingerprintByC2VOperationCompleted == null)) {
                this.GetFingerprintByC2VOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFingerprintByC2VOperationCompleted);
            }
            // Only the C2V string is queued.
            this.InvokeAsync("GetFingerprintByC2V", new object[] {
                        inC2V}, this.GetFingerprintByC2VOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetFingerprintByC2VCompleted with typed arguments when a handler is attached.
        /// </summary>
        private void OnGetFingerprintByC2VOperationCompleted(object arg) {
            if ((this.GetFingerprintByC2VCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFingerprintByC2VCompleted(this, new GetFingerprintByC2VCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/GetFingerprintByKeyID", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus GetFingerprintByKeyID(string inKeyID, out FingerprintDevice[] outFingerprint) {
            // Same output shape as GetFingerprintByC2V, but the lookup input is a key ID string
            // instead of C2V text.
            object[] results = this.Invoke("GetFingerprintByKeyID", new object[] {
                        inKeyID});
            // If slot 1 is null, outFingerprint is null.
            outFingerprint = ((FingerprintDevice[])(results[1]));
            // The status is returned last.
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetFingerprintByKeyID(string inKeyID, System.AsyncCallback callback, object asyncState) {
            // Begin half of GetFingerprintByKeyID.
            return this.BeginInvoke("GetFingerprintByKeyID", new object[] {
                        inKeyID}, callback, asyncState);
        }
        
        /// <remarks/>
        public HaspBssStatus EndGetFingerprintByKeyID(System.IAsyncResult asyncResult, out FingerprintDevice[] outFingerprint) {
            // Blocks until the call from BeginGetFingerprintByKeyID ends and rethrows its failure.
            object[] results = this.EndInvoke(asyncResult);
            // The fingerprint array is read from slot 1.
            outFingerprint = ((FingerprintDevice[])(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public void GetFingerprintByKeyIDAsync(string inKeyID) {
            // Forwards with a null userState.
            this.GetFingerprintByKeyIDAsync(inKeyID, null);
        }
        
        /// <remarks/>
        public void GetFingerprintByKeyIDAsync(string inKeyID, object userState) {
            // The GetFingerprintByKeyID callback is built once and cached.
            if ((this.GetFingerprintByKeyIDOperationCompleted == null)) {
                this.GetFingerprintByKeyIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFingerprintByKeyIDOperationCompleted);
            }
            // Only the key ID is queued, and the devices return through
            // GetFingerprintByKeyIDCompleted.
            this.InvokeAsync("GetFingerprintByKeyID", new object[] {
                        inKeyID}, this.GetFingerprintByKeyIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Final completion handler. Like the others, it does nothing without a subscriber.
        /// </summary>
        private void OnGetFingerprintByKeyIDOperationCompleted(object arg) {
            if ((this.GetFingerprintByKeyIDCompleted != null)) {
                // The cast holds because the base class always supplies InvokeCompletedEventArgs
                // to these callbacks.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFingerprintByKeyIDCompleted(this, new GetFingerprintByKeyIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
