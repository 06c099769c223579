/*
 * Wraps a remote back-office SOAP service so a Windows Forms client can clear cloned keys, read
 * key history and orders, list an order's keys and key types, fetch products and customers, and
 * add a customer. Each remote operation comes in three shapes that share the inherited transport:
 * a blocking call that waits for the reply, a Begin/End pair for the IAsyncResult pattern, and an
 * ...Async method whose outcome arrives through a per-operation completed event. Every reply comes
 * back as an object array with the status in slot 0 and the out or ref value in slot 1, which each
 * method unpacks by position. The event-based path relies on per-operation SendOrPostCallback
 * fields, created on first use, that route completion through a private On...OperationCompleted
 * handler.
 */
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace HaspBssSample.www.aladdin.com {
public partial class HaspBss : System.Web.Services.Protocols.SoapHttpClientProtocol {
    /// <summary>
    /// The string passed to Invoke must equal this method's C# name, because the base class finds
    /// the operation's SOAP action, namespaces and wrapped literal style from this attribute by
    /// that name; renaming one without the other makes every call fail. Transport errors and SOAP
    /// faults arrive as exceptions, not as a returned status.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/ClearClonedHaspSLKey", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public HaspBssStatus ClearClonedHaspSLKey(string inC2V, out string outV2C) {
        object[] results = this.Invoke("ClearClonedHaspSLKey", new object[] {
                    inC2V});
        // The reply array is positional: for a reply carrying status S and text T, results is {S,
        // T}, so outV2C becomes T and S is returned. A null in slot 1 passes through the cast,
        // leaving outV2C null.
        outV2C = ((string)(results[1]));
        return ((HaspBssStatus)(results[0]));
    }
    
    /// <summary>
    /// Starts the same request without blocking and returns at once. The callback runs on a worker
    /// thread, not the UI thread, so form controls touched from it must be marshalled back. The
    /// returned IAsyncResult must later be handed to EndClearClonedHaspSLKey to obtain the status.
    /// </summary>
    public System.IAsyncResult BeginClearClonedHaspSLKey(string inC2V, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("ClearClonedHaspSLKey", new object[] {
                    inC2V}, callback, asyncState);
    }
    
    /// <summary>
    /// EndInvoke waits if the request is still running, then rethrows any failure from it, so
    /// exceptions from a Begin call surface here rather than in the callback. Unpacking matches the
    /// blocking version: slot 1 into outV2C, slot 0 as the result.
    /// </summary>
    public HaspBssStatus EndClearClonedHaspSLKey(System.IAsyncResult asyncResult, out string outV2C) {
        object[] results = this.EndInvoke(asyncResult);
        outV2C = ((string)(results[1]));
        return ((HaspBssStatus)(results[0]));
    }
    
    /// <summary>
    /// Passes a null userState. Null states may repeat, so several such calls can run at once, but
    /// their completions cannot be told apart by state.
    /// </summary>
    public void ClearClonedHaspSLKeyAsync(string inC2V) {
        this.ClearClonedHaspSLKeyAsync(inC2V, null);
    }
    
    /// <summary>
    /// The callback field is built on the first event-based call and reused afterwards. InvokeAsync
    /// captures the caller's synchronization context, so a call started on a form's UI thread
    /// raises its completion on that thread. A non-null userState that a pending call on this
    /// instance is still using makes InvokeAsync throw ArgumentException.
    /// </summary>
    public void ClearClonedHaspSLKeyAsync(string inC2V, object userState) {
        if ((this.ClearClonedHaspSLKeyOperationCompleted == null)) {
            this.ClearClonedHaspSLKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnClearClonedHaspSLKeyOperationCompleted);
        }
        this.InvokeAsync("ClearClonedHaspSLKey", new object[] {
                    inC2V}, this.ClearClonedHaspSLKeyOperationCompleted, userState);
    }
    
    /// <summary>
    /// Receives the base class's InvokeCompletedEventArgs when the request ends. With no handler
    /// attached, the outcome, including any Error, is dropped silently. Otherwise Results, Error,
    /// Cancelled and UserState are copied into the operation's own event args, and handlers should
    /// test Error and Cancelled before reading results.
    /// </summary>
    private void OnClearClonedHaspSLKeyOperationCompleted(object arg) {
        if ((this.ClearClonedHaspSLKeyCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.ClearClonedHaspSLKeyCompleted(this, new ClearClonedHaspSLKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Sends inKeyID then inOrderID. Array order must follow this method's parameter order because
    /// the base class serializes arguments by position: swapping them would send the order ID in
    /// the key ID element. The reply is {status, KeyInfo}.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/GetKeyHistoryByKeyID", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public HaspBssStatus GetKeyHistoryByKeyID(ulong inKeyID, int inOrderID, out KeyInfo outKeyInfo) {
        object[] results = this.Invoke("GetKeyHistoryByKeyID", new object[] {
                    inKeyID,
                    inOrderID});
        // Slot 1 is cast to KeyInfo. A reply without that element yields null here, so callers
        // check the status before reading outKeyInfo.
        outKeyInfo = ((KeyInfo)(results[1]));
        return ((HaspBssStatus)(results[0]));
    }
    
    /// <summary>
    /// Same two arguments as the blocking call, in the same order. The key history becomes
    /// available only through EndGetKeyHistoryByKeyID.
    /// </summary>
    public System.IAsyncResult BeginGetKeyHistoryByKeyID(ulong inKeyID, int inOrderID, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetKeyHistoryByKeyID", new object[] {
                    inKeyID,
                    inOrderID}, callback, asyncState);
    }
    
    /// <summary>
    /// Must receive the IAsyncResult returned by BeginGetKeyHistoryByKeyID. Any fault from the
    /// request is thrown here.
    /// </summary>
    public HaspBssStatus EndGetKeyHistoryByKeyID(System.IAsyncResult asyncResult, out KeyInfo outKeyInfo) {
        object[] results = this.EndInvoke(asyncResult);
        outKeyInfo = ((KeyInfo)(results[1]));
        return ((HaspBssStatus)(results[0]));
    }
    
    public void GetKeyHistoryByKeyIDAsync(ulong inKeyID, int inOrderID) {
        this.GetKeyHistoryByKeyIDAsync(inKeyID, inOrderID, null);
    }
    
    /// <summary>
    /// Shares the lazily created callback pattern. The KeyInfo reaches handlers only inside the
    /// completed event args, never through a return value.
    /// </summary>
    public void GetKeyHistoryByKeyIDAsync(ulong inKeyID, int inOrderID, object userState) {
        if ((this.GetKeyHistoryByKeyIDOperationCompleted == null)) {
            this.GetKeyHistoryByKeyIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetKeyHistoryByKeyIDOperationCompleted);
        }
        this.InvokeAsync("GetKeyHistoryByKeyID", new object[] {
                    inKeyID,
                    inOrderID}, this.GetKeyHistoryByKeyIDOperationCompleted, userState);
    }
    
    /// <summary>
    /// Raises GetKeyHistoryByKeyIDCompleted only when a handler is subscribed at the moment the
    /// request finishes. A handler attached afterwards misses that result.
    /// </summary>
    private void OnGetKeyHistoryByKeyIDOperationCompleted(object arg) {
        if ((this.GetKeyHistoryByKeyIDCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetKeyHistoryByKeyIDCompleted(this, new GetKeyHistoryByKeyIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Identifies the key by its inC2V string instead of a numeric ID. Otherwise it matches the
    /// key-ID lookup: inC2V and inOrderID are sent in that order, and the reply is read as {status,
    /// KeyInfo}.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/GetKeyHistoryByC2V", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public HaspBssStatus GetKeyHistoryByC2V(string inC2V, int inOrderID, out KeyInfo outKeyInfo) {
        object[] results = this.Invoke("GetKeyHistoryByC2V", new object[] {
                    inC2V,
                    inOrderID});
        outKeyInfo = ((KeyInfo)(results[1]));
        return ((HaspBssStatus)(results[0]));
    }
    
    /// <summary>
    /// The Begin form sends the same two arguments. Its reply is unpacked only by
    /// EndGetKeyHistoryByC2V.
    /// </summary>
    public System.IAsyncResult BeginGetKeyHistoryByC2V(string inC2V, int inOrderID, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetKeyHistoryByC2V", new object[] {
                    inC2V,
                    inOrderID}, callback, asyncState);
    }
    
    /// <summary>
    /// Blocks until completion when called early. Faults from the remote call are rethrown here.
    /// </summary>
    public HaspBssStatus EndGetKeyHistoryByC2V(System.IAsyncResult asyncResult, out KeyInfo outKeyInfo) {
        object[] results = this.EndInvoke(asyncResult);
        outKeyInfo = ((KeyInfo)(results[1]));
        return ((HaspBssStatus)(results[0]));
    }
    
    public void GetKeyHistoryByC2VAsync(string inC2V, int inOrderID) {
        this.GetKeyHistoryByC2VAsync(inC2V, inOrderID, null);
    }
    
    /// <summary>
    /// Callback setup and the userState rules are the same as for the other event-based calls on
    /// this instance.
    /// </summary>
    public void GetKeyHistoryByC2VAsync(string inC2V, int inOrderID, object userState) {
        if ((this.GetKeyHistoryByC2VOperationCompleted == null)) {
            this.GetKeyHistoryByC2VOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetKeyHistoryByC2VOperationCompleted);
        }
        this.InvokeAsync("GetKeyHistoryByC2V", new object[] {
                    inC2V,
                    inOrderID}, this.GetKeyHistoryByC2VOperationCompleted, userState);
    }
    
    /// <summary>
    /// Forwards the finished call to GetKeyHistoryByC2VCompleted subscribers, with results, error,
    /// cancellation flag and user state carried over unchanged.
    /// </summary>
    private void OnGetKeyHistoryByC2VOperationCompleted(object arg) {
        if ((this.GetKeyHistoryByC2VCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetKeyHistoryByC2VCompleted(this, new GetKeyHistoryByC2VCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Takes only the numeric key ID and returns the key's orders in slot 1 as a KeyOrders object.
    /// If the reply held another type, the cast would throw InvalidCastException.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/GetKeyOrdersByKeyID", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public HaspBssStatus GetKeyOrdersByKeyID(ulong inKeyID, out KeyOrders outKeyOrders) {
        object[] results = this.Invoke("GetKeyOrdersByKeyID", new object[] {
                    inKeyID});
        outKeyOrders = ((KeyOrders)(results[1]));
        return ((HaspBssStatus)(results[0]));
    }
    
    /// <summary>
    /// Begin form with the single key ID. Completion goes to the supplied callback on a worker
    /// thread.
    /// </summary>
    public System.IAsyncResult BeginGetKeyOrdersByKeyID(ulong inKeyID, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetKeyOrdersByKeyID", new object[] {
                    inKeyID}, callback, asyncState);
    }
    
    /// <summary>
    /// Reads KeyOrders from slot 1 of EndInvoke's results, after EndInvoke has rethrown any
    /// failure.
    /// </summary>
    public HaspBssStatus EndGetKeyOrdersByKeyID(System.IAsyncResult asyncResult, out KeyOrders outKeyOrders) {
        object[] results = this.EndInvoke(asyncResult);
        outKeyOrders = ((KeyOrders)(results[1]));
        return ((HaspBssStatus)(results[0]));
    }
    
    public void GetKeyOrdersByKeyIDAsync(ulong inKeyID) {
        this.GetKeyOrdersByKeyIDAsync(inKeyID, null);
    }
    
    /// <summary>
    /// A distinct non-null userState per pending call lets a handler match each order list to the
    /// key it asked about.
    /// </summary>
    public void GetKeyOrdersByKeyIDAsync(ulong inKeyID, object userState) {
        if ((this.GetKeyOrdersByKeyIDOperationCompleted == null)) {
            this.GetKeyOrdersByKeyIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetKeyOrdersByKeyIDOperationCompleted);
        }
        this.InvokeAsync("GetKeyOrdersByKeyID", new object[] {
                    inKeyID}, this.GetKeyOrdersByKeyIDOperationCompleted, userState);
    }
    
    /// <summary>
    /// Without a subscriber, both the order list and any error from this call are discarded.
    /// </summary>
    private void OnGetKeyOrdersByKeyIDOperationCompleted(object arg) {
        if ((this.GetKeyOrdersByKeyIDCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetKeyOrdersByKeyIDCompleted(this, new GetKeyOrdersByKeyIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Same result type as the key-ID lookup but driven by the inC2V text, so callers holding only
    /// that text can still list orders.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/GetKeyOrdersByC2V", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public HaspBssStatus GetKeyOrdersByC2V(string inC2V, out KeyOrders outKeyOrders) {
        object[] results = this.Invoke("GetKeyOrdersByC2V", new object[] {
                    inC2V});
        outKeyOrders = ((KeyOrders)(results[1]));
        return ((HaspBssStatus)(results[0]));
    }
    
    /// <summary>
    /// Sends inC2V as the only argument. The KeyOrders are read back by EndGetKeyOrdersByC2V.
    /// </summary>
    public System.IAsyncResult BeginGetKeyOrdersByC2V(string inC2V, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetKeyOrdersByC2V", new object[] {
                    inC2V}, callback, asyncState);
    }
    
    /// <summary>
    /// Slot layout is identical to GetKeyOrdersByKeyID: 0 is the status, 1 the orders.
    /// </summary>
    public HaspBssStatus EndGetKeyOrdersByC2V(System.IAsyncResult asyncResult, out KeyOrders outKeyOrders) {
        object[] results = this.EndInvoke(asyncResult);
        outKeyOrders = ((KeyOrders)(results[1]));
        return ((HaspBssStatus)(results[0]));
    }
    
    public void GetKeyOrdersByC2VAsync(string inC2V) {
        this.GetKeyOrdersByC2VAsync(inC2V, null);
    }
    
    /// <summary>
    /// Posts completion through the cached callback. A userState reused while still pending raises
    /// ArgumentException.
    /// </summary>
    public void GetKeyOrdersByC2VAsync(string inC2V, object userState) {
        if ((this.GetKeyOrdersByC2VOperationCompleted == null)) {
            this.GetKeyOrdersByC2VOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetKeyOrdersByC2VOperationCompleted);
        }
        this.InvokeAsync("GetKeyOrdersByC2V", new object[] {
                    inC2V}, this.GetKeyOrdersByC2VOperationCompleted, userState);
    }
    
    /// <summary>
    /// Wraps the raw completion data in the operation's event args before raising the event on the
    /// captured context.
    /// </summary>
    private void OnGetKeyOrdersByC2VOperationCompleted(object arg) {
        if ((this.GetKeyOrdersByC2VCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetKeyOrdersByC2VCompleted(this, new GetKeyOrdersByC2VCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Returns the order's keys as an array in slot 1. A null slot passes through the cast as a
    /// null array, so callers test for null as well as for zero length before iterating.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/GetKeysByOrderID", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public HaspBssStatus GetKeysByOrderID(int inOrderID, out Key[] outKeys) {
        object[] results = this.Invoke("GetKeysByOrderID", new object[] {
                    inOrderID});
        outKeys = ((Key[])(results[1]));
        return ((HaspBssStatus)(results[0]));
    }
    
    /// <summary>
    /// Begin form for the key list; the array is only reachable through EndGetKeysByOrderID.
    /// </summary>
    public System.IAsyncResult BeginGetKeysByOrderID(int inOrderID, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetKeysByOrderID", new object[] {
                    inOrderID}, callback, asyncState);
    }
    
    /// <summary>
    /// Casts slot 1 straight to Key[]. No copy or filtering is made, so callers get the
    /// deserialized array as is.
    /// </summary>
    public HaspBssStatus EndGetKeysByOrderID(System.IAsyncResult asyncResult, out Key[] outKeys) {
        object[] results = this.EndInvoke(asyncResult);
        outKeys = ((Key[])(results[1]));
        return ((HaspBssStatus)(results[0]));
    }
    
    public void GetKeysByOrderIDAsync(int inOrderID) {
        this.GetKeysByOrderIDAsync(inOrderID, null);
    }
    
    /// <summary>
    /// Same event-based pattern. The keys reach handlers inside the completed event args.
    /// </summary>
    public void GetKeysByOrderIDAsync(int inOrderID, object userState) {
        if ((this.GetKeysByOrderIDOperationCompleted == null)) {
            this.GetKeysByOrderIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetKeysByOrderIDOperationCompleted);
        }
        this.InvokeAsync("GetKeysByOrderID", new object[] {
                    inOrderID}, this.GetKeysByOrderIDOperationCompleted, userState);
    }
    
    /// <summary>
    /// Skips raising GetKeysByOrderIDCompleted when nobody listens. Results are not kept for later.
    /// </summary>
    private void OnGetKeysByOrderIDOperationCompleted(object arg) {
        if ((this.GetKeysByOrderIDCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetKeysByOrderIDCompleted(this, new GetKeysByOrderIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Lists an order's key type names as strings. As with the key array, a null slot 1 gives a
    /// null outKeyTypes rather than an empty array.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/GetAvailableKeyTypesByOrderID", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public HaspBssStatus GetAvailableKeyTypesByOrderID(int inOrderID, out string[] outKeyTypes) {
        object[] results = this.Invoke("GetAvailableKeyTypesByOrderID", new object[] {
                    inOrderID});
        outKeyTypes = ((string[])(results[1]));
        return ((HaspBssStatus)(results[0]));
    }
    
    /// <summary>
    /// Starts the key-type lookup for one order ID without waiting.
    /// </summary>
    public System.IAsyncResult BeginGetAvailableKeyTypesByOrderID(int inOrderID, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetAvailableKeyTypesByOrderID", new object[] {
                    inOrderID}, callback, asyncState);
    }
    
    /// <summary>
    /// Returns the status from slot 0 after setting outKeyTypes from slot 1.
    /// </summary>
    public HaspBssStatus EndGetAvailableKeyTypesByOrderID(System.IAsyncResult asyncResult, out string[] outKeyTypes) {
        object[] results = this.EndInvoke(asyncResult);
        outKeyTypes = ((string[])(results[1]));
        return ((HaspBssStatus)(results[0]));
    }
    
    public void GetAvailableKeyTypesByOrderIDAsync(int inOrderID) {
        this.GetAvailableKeyTypesByOrderIDAsync(inOrderID, null);
    }
    
    /// <summary>
    /// The first call creates the callback field; later calls reuse it, even with a different
    /// userState.
    /// </summary>
    public void GetAvailableKeyTypesByOrderIDAsync(int inOrderID, object userState) {
        if ((this.GetAvailableKeyTypesByOrderIDOperationCompleted == null)) {
            this.GetAvailableKeyTypesByOrderIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAvailableKeyTypesByOrderIDOperationCompleted);
        }
        this.InvokeAsync("GetAvailableKeyTypesByOrderID", new object[] {
                    inOrderID}, this.GetAvailableKeyTypesByOrderIDOperationCompleted, userState);
    }
    
    /// <summary>
    /// Hands completion data to GetAvailableKeyTypesByOrderIDCompleted handlers, which must check
    /// Error before touching results.
    /// </summary>
    private void OnGetAvailableKeyTypesByOrderIDOperationCompleted(object arg) {
        if ((this.GetAvailableKeyTypesByOrderIDCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetAvailableKeyTypesByOrderIDCompleted(this, new GetAvailableKeyTypesByOrderIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Looks up one product by numeric ID. The reply's Product sits in slot 1 and the status in
    /// slot 0.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/GetProductByID", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public HaspBssStatus GetProductByID(int inProductID, out Product outProduct) {
        object[] results = this.Invoke("GetProductByID", new object[] {
                    inProductID});
        outProduct = ((Product)(results[1]));
        return ((HaspBssStatus)(results[0]));
    }
    
    /// <summary>
    /// Begin form taking the product ID, callback and caller state.
    /// </summary>
    public System.IAsyncResult BeginGetProductByID(int inProductID, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetProductByID", new object[] {
                    inProductID}, callback, asyncState);
    }
    
    /// <summary>
    /// Rethrows failures from the request, then unpacks the Product.
    /// </summary>
    public HaspBssStatus EndGetProductByID(System.IAsyncResult asyncResult, out Product outProduct) {
        object[] results = this.EndInvoke(asyncResult);
        outProduct = ((Product)(results[1]));
        return ((HaspBssStatus)(results[0]));
    }
    
    public void GetProductByIDAsync(int inProductID) {
        this.GetProductByIDAsync(inProductID, null);
    }
    
    /// <summary>
    /// Event-based product lookup; its completion runs on the starting thread's synchronization
    /// context when one exists.
    /// </summary>
    public void GetProductByIDAsync(int inProductID, object userState) {
        if ((this.GetProductByIDOperationCompleted == null)) {
            this.GetProductByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProductByIDOperationCompleted);
        }
        this.InvokeAsync("GetProductByID", new object[] {
                    inProductID}, this.GetProductByIDOperationCompleted, userState);
    }
    
    /// <summary>
    /// Product results are dropped unless GetProductByIDCompleted has a subscriber when the call
    /// ends.
    /// </summary>
    private void OnGetProductByIDOperationCompleted(object arg) {
        if ((this.GetProductByIDCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetProductByIDCompleted(this, new GetProductByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Sends three elements in this exact order: inProductName, inBatchID, inBaseProductID. Because
    /// mapping is positional, a call such as GetProductByName(n, 7, 3) sends 7 as the batch and 3
    /// as the base product; swapping the two ints would not fail to compile but would query the
    /// wrong values.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/GetProductByName", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public HaspBssStatus GetProductByName(string inProductName, int inBatchID, int inBaseProductID, out Product outProduct) {
        object[] results = this.Invoke("GetProductByName", new object[] {
                    inProductName,
                    inBatchID,
                    inBaseProductID});
        outProduct = ((Product)(results[1]));
        return ((HaspBssStatus)(results[0]));
    }
    
    /// <summary>
    /// Keeps the same three-argument order as the blocking call.
    /// </summary>
    public System.IAsyncResult BeginGetProductByName(string inProductName, int inBatchID, int inBaseProductID, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetProductByName", new object[] {
                    inProductName,
                    inBatchID,
                    inBaseProductID}, callback, asyncState);
    }
    
    /// <summary>
    /// Unpacks the Product from slot 1, as the blocking call does.
    /// </summary>
    public HaspBssStatus EndGetProductByName(System.IAsyncResult asyncResult, out Product outProduct) {
        object[] results = this.EndInvoke(asyncResult);
        outProduct = ((Product)(results[1]));
        return ((HaspBssStatus)(results[0]));
    }
    
    public void GetProductByNameAsync(string inProductName, int inBatchID, int inBaseProductID) {
        this.GetProductByNameAsync(inProductName, inBatchID, inBaseProductID, null);
    }
    
    /// <summary>
    /// The three arguments and userState are captured when the call starts. Changing the caller's
    /// variables afterwards does not affect the request.
    /// </summary>
    public void GetProductByNameAsync(string inProductName, int inBatchID, int inBaseProductID, object userState) {
        if ((this.GetProductByNameOperationCompleted == null)) {
            this.GetProductByNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProductByNameOperationCompleted);
        }
        this.InvokeAsync("GetProductByName", new object[] {
                    inProductName,
                    inBatchID,
                    inBaseProductID}, this.GetProductByNameOperationCompleted, userState);
    }
    
    /// <summary>
    /// Forwards the finished product-by-name lookup to GetProductByNameCompleted subscribers.
    /// </summary>
    private void OnGetProductByNameOperationCompleted(object arg) {
        if ((this.GetProductByNameCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetProductByNameCompleted(this, new GetProductByNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Takes an inC2V string and returns the generated update as the outV2C string. It is shaped
    /// like the cloned-key clearing call: one string in, status plus one string out.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/GenerateFormatUpdateFile", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public HaspBssStatus GenerateFormatUpdateFile(string inC2V, out string outV2C) {
        object[] results = this.Invoke("GenerateFormatUpdateFile", new object[] {
                    inC2V});
        outV2C = ((string)(results[1]));
        return ((HaspBssStatus)(results[0]));
    }
    
    /// <summary>
    /// Begin form; the generated outV2C text is obtained only by ending the call.
    /// </summary>
    public System.IAsyncResult BeginGenerateFormatUpdateFile(string inC2V, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GenerateFormatUpdateFile", new object[] {
                    inC2V}, callback, asyncState);
    }
    
    /// <summary>
    /// outV2C comes from slot 1 and is null if the reply carries no element for it.
    /// </summary>
    public HaspBssStatus EndGenerateFormatUpdateFile(System.IAsyncResult asyncResult, out string outV2C) {
        object[] results = this.EndInvoke(asyncResult);
        outV2C = ((string)(results[1]));
        return ((HaspBssStatus)(results[0]));
    }
    
    public void GenerateFormatUpdateFileAsync(string inC2V) {
        this.GenerateFormatUpdateFileAsync(inC2V, null);
    }
    
    /// <summary>
    /// Same lazy callback creation and userState rules as the other event-based operations.
    /// </summary>
    public void GenerateFormatUpdateFileAsync(string inC2V, object userState) {
        if ((this.GenerateFormatUpdateFileOperationCompleted == null)) {
            this.GenerateFormatUpdateFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGenerateFormatUpdateFileOperationCompleted);
        }
        this.InvokeAsync("GenerateFormatUpdateFile", new object[] {
                    inC2V}, this.GenerateFormatUpdateFileOperationCompleted, userState);
    }
    
    /// <summary>
    /// Raises GenerateFormatUpdateFileCompleted with the raw results, which hold both the status
    /// and the update text.
    /// </summary>
    private void OnGenerateFormatUpdateFileOperationCompleted(object arg) {
        if ((this.GenerateFormatUpdateFileCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GenerateFormatUpdateFileCompleted(this, new GenerateFormatUpdateFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Sends inBatchID then inReference and reads back a Customer array. As with other array
    /// replies, a null slot 1 gives a null outCustomers.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/GetCustomers", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public HaspBssStatus GetCustomers(int inBatchID, string inReference, out Customer[] outCustomers) {
        object[] results = this.Invoke("GetCustomers", new object[] {
                    inBatchID,
                    inReference});
        outCustomers = ((Customer[])(results[1]));
        return ((HaspBssStatus)(results[0]));
    }
    
    /// <summary>
    /// Begin form with both filter arguments in the same order as the blocking call.
    /// </summary>
    public System.IAsyncResult BeginGetCustomers(int inBatchID, string inReference, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetCustomers", new object[] {
                    inBatchID,
                    inReference}, callback, asyncState);
    }
    
    /// <summary>
    /// Slot 1 becomes outCustomers and slot 0 the returned status.
    /// </summary>
    public HaspBssStatus EndGetCustomers(System.IAsyncResult asyncResult, out Customer[] outCustomers) {
        object[] results = this.EndInvoke(asyncResult);
        outCustomers = ((Customer[])(results[1]));
        return ((HaspBssStatus)(results[0]));
    }
    
    public void GetCustomersAsync(int inBatchID, string inReference) {
        this.GetCustomersAsync(inBatchID, inReference, null);
    }
    
    /// <summary>
    /// Event-based customer search; both arguments are packed before the callback field is used.
    /// </summary>
    public void GetCustomersAsync(int inBatchID, string inReference, object userState) {
        if ((this.GetCustomersOperationCompleted == null)) {
            this.GetCustomersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCustomersOperationCompleted);
        }
        this.InvokeAsync("GetCustomers", new object[] {
                    inBatchID,
                    inReference}, this.GetCustomersOperationCompleted, userState);
    }
    
    /// <summary>
    /// Delivers the customer search outcome to subscribers, or drops it silently when none are
    /// attached.
    /// </summary>
    private void OnGetCustomersOperationCompleted(object arg) {
        if ((this.GetCustomersCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetCustomersCompleted(this, new GetCustomersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Fetches a single customer by numeric ID into outCustomer from slot 1.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/GetCustomerByID", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public HaspBssStatus GetCustomerByID(int inCustomerID, out Customer outCustomer) {
        object[] results = this.Invoke("GetCustomerByID", new object[] {
                    inCustomerID});
        outCustomer = ((Customer)(results[1]));
        return ((HaspBssStatus)(results[0]));
    }
    
    /// <summary>
    /// Begin form for the single-customer lookup.
    /// </summary>
    public System.IAsyncResult BeginGetCustomerByID(int inCustomerID, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetCustomerByID", new object[] {
                    inCustomerID}, callback, asyncState);
    }
    
    /// <summary>
    /// Completes the lookup, rethrowing any request failure before reading slot 1.
    /// </summary>
    public HaspBssStatus EndGetCustomerByID(System.IAsyncResult asyncResult, out Customer outCustomer) {
        object[] results = this.EndInvoke(asyncResult);
        outCustomer = ((Customer)(results[1]));
        return ((HaspBssStatus)(results[0]));
    }
    
    public void GetCustomerByIDAsync(int inCustomerID) {
        this.GetCustomerByIDAsync(inCustomerID, null);
    }
    
    /// <summary>
    /// Same pattern: one cached callback per operation, and non-null user states unique among
    /// pending calls.
    /// </summary>
    public void GetCustomerByIDAsync(int inCustomerID, object userState) {
        if ((this.GetCustomerByIDOperationCompleted == null)) {
            this.GetCustomerByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCustomerByIDOperationCompleted);
        }
        this.InvokeAsync("GetCustomerByID", new object[] {
                    inCustomerID}, this.GetCustomerByIDOperationCompleted, userState);
    }
    
    /// <summary>
    /// Passes the lookup's results, error, cancellation flag and user state to
    /// GetCustomerByIDCompleted handlers.
    /// </summary>
    private void OnGetCustomerByIDOperationCompleted(object arg) {
        if ((this.GetCustomerByIDCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetCustomerByIDCompleted(this, new GetCustomerByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// inCustomer is a ref parameter: it is serialized into the request after inBatchID, and the
    /// reply's slot 1 holds the customer as the service returns it, while slot 0 holds the status.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/InsertCustomer", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public HaspBssStatus InsertCustomer(int inBatchID, ref Customer inCustomer) {
        object[] results = this.Invoke("InsertCustomer", new object[] {
                    inBatchID,
                    inCustomer});
        // Reassigns the caller's variable to the Customer deserialized from the reply, a different
        // object from the one sent. Other references to the original instance keep the pre-call
        // values.
        inCustomer = ((Customer)(results[1]));
        return ((HaspBssStatus)(results[0]));
    }
    
    /// <summary>
    /// Takes the customer by value because a Begin call cannot update the caller's variable. The
    /// service's version of the customer is available only from slot 1 of EndInvoke's results once
    /// the request completes.
    /// </summary>
    public System.IAsyncResult BeginInsertCustomer(int inBatchID, Customer inCustomer, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("InsertCustomer", new object[] {
                    inBatchID,
                    inCustomer}, callback, asyncState);
    }
}

}
